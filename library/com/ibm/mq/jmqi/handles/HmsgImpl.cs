/*
 * Holds a 64-bit message handle for one environment. The constructor stores the value, getValue
 * and getLongHandle read it, setValue replaces it, and ToString renders it for display. The
 * constructor, getters and setter report to trace only when tracing is on.
 */
namespace com.ibm.mq.jmqi.handles {
    using System.Runtime.CompilerServices;
    using com.ibm.msg.client.commonservices.trace;
    /// <summary>
    /// Message handle held as a 64-bit value, with readable text for the two special values.
    /// </summary>
    public class HmsgImpl : JmqiObject, Hmsg {
        internal const string copyright_notice = "Licensed Materials - Property of Example Corp 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright Example Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with Example Corp.";
        
        public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/handles/HmsgImpl.java";
        
        /// <summary>
        /// This is the only state. setValue can change it after construction, and nothing here
        /// limits its range.
        /// </summary>
        private long value;
        
        public HmsgImpl(JmqiEnvironment env, long value)
            : base(env) {
            if (Trace.isOn) {
                Trace.entry(this, "com.ibm.mq.jmqi.handles.HmsgImpl", "<init>(JmqiEnvironment,long)", new object[] {
                            env,
                            value});
            }
            // The value is stored as given, so 0 and -1 are accepted here and later shown by name
            // in ToString.
            this.value = value;
            if (Trace.isOn) {
                Trace
                        .exit(this, "com.ibm.mq.jmqi.handles.HmsgImpl", "<init>(JmqiEnvironment,long)");
            }
        }
        
        /// <summary>
        /// Returns the same field as getValue.
        /// </summary>
        public virtual long getLongHandle() {
            if (Trace.isOn) {
                Trace.data(this, "com.ibm.mq.jmqi.handles.HmsgImpl", "getLongHandle()", "getter", value);
            }
            return value;
        }
        
        public virtual long getValue() {
            if (Trace.isOn) {
                Trace.data(this, "com.ibm.mq.jmqi.handles.HmsgImpl", "getValue()", "getter", value);
            }
            return value;
        }
        
        public virtual void setValue(long newValue) {
            if (Trace.isOn) {
                // The incoming value is traced, not the one it replaces.
                Trace.data(this, "com.ibm.mq.jmqi.handles.HmsgImpl", "setValue(long)", "setter", newValue);
            }
            this.value = newValue;
        }
        
        /// <summary>
        /// 0 is shown as MQHM_NONE and -1 as MQHM_UNUSABLE_HMSG. Any other value is shown as
        /// unsigned hex, so a negative handle appears in two's-complement form; for example, -2
        /// gives 0xfffffffffffffffe.
        /// </summary>
        public override string ToString() {
            if (this.value == 0L) {
                return "MQHM_NONE";
            }
            else if (this.value == -1) {
                return "MQHM_UNUSABLE_HMSG";
            }
            else {
                // Leading zeros are dropped, so 255 gives 0xff rather than a padded 16-digit form.
                return "0x" + java.lang.Long.toHexString(this.value);
            }
        }
        
        /// <summary>
        /// Runs once, before the type is first used, and logs the id only if tracing is already on
        /// by then.
        /// </summary>
        static HmsgImpl() {
            if (Trace.isOn) {
                Trace.data("com.ibm.mq.jmqi.handles.HmsgImpl", "static", "SCCS id", sccsid);
            }
        }
    }
}
