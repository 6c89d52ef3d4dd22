/*
 * Holds a replaceable reference to a java.nio ByteBuffer together with an integer high-water mark,
 * so callers can share one buffer through this object and swap it out. The mark starts at 0 in
 * both constructors and returns to 0 whenever setBuffer installs a buffer. A recorded mark
 * therefore applies only to the buffer held at the time it was set.
 */
namespace com.ibm.mq.jmqi.handles {
    using java.nio;
    using System.Runtime.CompilerServices;
    using com.ibm.msg.client.commonservices.trace;
    public class PbyteBuffer : JmqiObject {
        internal const string copyright_notice = "Licensed Materials - Property of Example Corp 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright Example Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with Example Corp.";
        
        public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/handles/PbyteBuffer.java";
        
        /// <summary>
        /// May be null: the single-argument constructor leaves it null, and setBuffer stores any
        /// value it is given.
        /// </summary>
        private java.nio.ByteBuffer buffer;
        
        /// <summary>
        /// Only stored and returned here. Nothing in this class compares it with the buffer's
        /// capacity or limit, so keeping it in range is up to the callers.
        /// </summary>
        private int highWaterMark;
        
        public virtual java.nio.ByteBuffer getBuffer() {
            if (Trace.isOn) {
                Trace.data(this, "com.ibm.mq.jmqi.handles.PbyteBuffer", "getBuffer()", "getter", buffer);
            }
            return buffer;
        }
        
        public virtual void setBuffer(java.nio.ByteBuffer buffer) {
            if (Trace.isOn) {
                Trace.data(this, "com.ibm.mq.jmqi.handles.PbyteBuffer", "setBuffer(ByteBuffer)", "setter", buffer);
            }
            // Resetting the mark along with the buffer stops a mark recorded for the previous
            // buffer from carrying over.
            this.buffer = buffer;
            this.highWaterMark = 0;
        }
        
        public PbyteBuffer(JmqiEnvironment env)
            : base(env) {
            this.highWaterMark = 0;
            if (Trace.isOn) {
                Trace.entry(this, "com.ibm.mq.jmqi.handles.PbyteBuffer", "<init>(JmqiEnvironment)", new object[] {
                            env});
            }
            this.buffer = null;
            if (Trace.isOn) {
                Trace.exit(this, "com.ibm.mq.jmqi.handles.PbyteBuffer", "<init>(JmqiEnvironment)");
            }
        }
        
        public PbyteBuffer(JmqiEnvironment env, java.nio.ByteBuffer buffer)
            : base(env) {
            this.highWaterMark = 0;
            if (Trace.isOn) {
                Trace.entry(this, "com.ibm.mq.jmqi.handles.PbyteBuffer", "<init>(JmqiEnvironment,ByteBuffer)", new object[] {
                            env,
                            buffer});
            }
            this.buffer = buffer;
            if (Trace.isOn) {
                Trace
                        .exit(
                                this,
                                "com.ibm.mq.jmqi.handles.PbyteBuffer",
                                "<init>(JmqiEnvironment,ByteBuffer)");
            }
        }
        
        /// <summary>
        /// Stores any int, including negative values, without checking, and leaves the buffer
        /// untouched.
        /// </summary>
        public virtual void setHighWaterMark(int highWaterMark) {
            if (Trace.isOn) {
                Trace.data(this, "com.ibm.mq.jmqi.handles.PbyteBuffer", "setHighWaterMark(int)", "setter", highWaterMark);
            }
            this.highWaterMark = highWaterMark;
        }
        
        public virtual int getHighWaterMark() {
            if (Trace.isOn) {
                Trace.data(this, "com.ibm.mq.jmqi.handles.PbyteBuffer", "getHighWaterMark()", "getter", highWaterMark);
            }
            return highWaterMark;
        }
        
        /// <summary>
        /// The SCCS id is traced once at class initialization, and only when tracing is on.
        /// </summary>
        static PbyteBuffer() {
            if (Trace.isOn) {
                Trace.data("com.ibm.mq.jmqi.handles.PbyteBuffer", "static", "SCCS id", sccsid);
            }
        }
    }
}
