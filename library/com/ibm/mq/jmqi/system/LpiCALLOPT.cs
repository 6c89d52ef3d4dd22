/*
 * Holds a fixed 68-byte call-options record and moves it to and from byte buffers: two 32-bit
 * integers, a 20-byte user id field and a 40-byte security id. The static getSize, the instance
 * getSize and getRequiredBufferSize all give 68, the size a caller needs before writeToBuffer.
 * readFromBuffer fills the fields back from the same layout, in the same order. Both buffer
 * methods start at the given offset, move a running position forward field by field and return the
 * position just past the record. The fields start as zero, an empty string and a private copy of
 * MQSID_NONE, and the setters replace them without checks.
 */
namespace com.ibm.mq.jmqi.system
{
    using System;
    using System.Runtime.CompilerServices;
    using com.ibm.mq.jmqi.@internal;
    using com.ibm.msg.client.commonservices.trace;
    using IKVM.Attributes;
    using IKVM.Runtime;
    
    
    /// <summary>
    /// The env used throughout is inherited from AbstractMqiStructure and is set by passing the
    /// constructor's argument to the base class.
    /// </summary>
    public class LpiCALLOPT : com.ibm.mq.jmqi.@internal.AbstractMqiStructure
    {
        
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) " +
            "Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricte" +
            "d Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract" +
            " with IBM Corp.";
        
        public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/i" +
            "bm/mq/jmqi/system/LpiCALLOPT.java";
        
        public const int lpiSPICALL_NONE = 0;
        
        public const int lpiSPICALL_ALTERNATE_USER = 1;
        
        public const int lpiSPICALL_FAIL_IF_QUIESCING = 2;
        
        /// <summary>
        /// Field widths in bytes. The size and buffer methods repeat these values as literals, so a
        /// change to the layout has to be made in those methods as well as here.
        /// </summary>
        private const int SIZEOF_LENGTH = 4;
        
        private const int SIZEOF_COMMAND_INFO = 4;
        
        private const int SIZEOF_ALTERNATE_USER_ID = 20;
        
        private const int SIZEOF_ALTERNATE_SECURITY_ID = 40;
        
        /// <summary>
        /// Stored and written exactly as given. It is not computed from getSize, so it stays 0
        /// unless setLength or readFromBuffer changes it.
        /// </summary>
        private int length;
        
        private int commandInfo;
        
        /// <summary>
        /// Goes into a fixed 20-byte field through the codepage, and readFromBuffer replaces it
        /// with whatever that field decodes to.
        /// </summary>
        private string alternateUserId;
        
        /// <summary>
        /// Copied byte for byte, exactly 40 bytes in each direction, so it must hold at least 40.
        /// The setter keeps the caller's array reference, so a later readFromBuffer writes into
        /// that caller's array.
        /// </summary>
        private byte[] alternateSecurityId;
        
        [LineNumberTable(new byte[] {
                160, 70, 103, 191, 4, 141, 103, 182})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {
                "com.ibm.mq.jmqi.JmqiException"})]
        public override int getRequiredBufferSize(int ptrSize, JmqiCodepage cp)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.system.LpiCALLOPT", "getRequiredBufferSize(int,JmqiCodepage)", new object[] {
                            java.lang.Integer.valueOf(ptrSize),
                            cp});
            }
            int result = getSize(env, ptrSize);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.system.LpiCALLOPT", "getRequiredBufferSize(int,JmqiCodepage)", java.lang.Integer.valueOf(result));
            }
            return result;
        }
        
        [LineNumberTable(new byte[] {
                159, 70, 99, 103, 223, 32, 113, 130, 111, 132,
                111, 132, 116, 133, 112, 165, 103, 182})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {
                "com.ibm.mq.jmqi.JmqiException"})]
        public override int writeToBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
        {
            // The bool is held as an int and turned back with != 0 at each use, so every write
            // receives the same value as swap.
            int swapFlag = swap ? 1 : 0;
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.system.LpiCALLOPT", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new object[] {
                            buffer,
                            java.lang.Integer.valueOf(offset),
                            java.lang.Integer.valueOf(ptrSize),
                            java.lang.Boolean.valueOf(swapFlag != 0),
                            cp,
                            tls});
            }
            // The cast requires env to be a JmqiSystemEnvironment. Any other environment makes the
            // cast throw before a byte is written.
            com.ibm.mq.jmqi.@internal.JmqiDC dc = ((JmqiSystemEnvironment)env).getDC();
            // The buffer must hold at least offset + 68 bytes. Example: offset 100 puts the fields
            // at 100, 104, 108 and 128, and the method returns 168.
            int pos = offset;
            dc.writeI32(length, buffer, pos, swapFlag != 0);
            pos += 4;
            dc.writeI32(commandInfo, buffer, pos, swapFlag != 0);
            pos += 4;
            // Encodes the string into a fixed 20-byte slot using cp, so the position moves by 20
            // whatever the text length.
            dc.writeField(alternateUserId, buffer, pos, 20, cp, tls);
            pos += 20;
            // Copies the first 40 bytes of alternateSecurityId. Bytes beyond 40 in a longer array
            // are not written.
            ByteCodeHelper.arraycopy_primitive_1(alternateSecurityId, 0, buffer, pos, 40);
            pos += 40;
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.system.LpiCALLOPT", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", java.lang.Integer.valueOf(pos));
            }
            // Returns the end position, not a byte count, so a caller writing several structures
            // in a row can start the next one from this value.
            return pos;
        }
        
        [LineNumberTable(new byte[] {
                159, 62, 99, 103, 223, 32, 113, 130, 111, 132,
                111, 132, 116, 133, 112, 165, 103, 182})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {
                "com.ibm.mq.jmqi.JmqiException"})]
        public override int readFromBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
        {
            int swapFlag = swap ? 1 : 0;
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.system.LpiCALLOPT", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new object[] {
                            buffer,
                            java.lang.Integer.valueOf(offset),
                            java.lang.Integer.valueOf(ptrSize),
                            java.lang.Boolean.valueOf(swapFlag != 0),
                            cp,
                            tls});
            }
            // Same cast and offset rules as writeToBuffer. Fields are read in the order they were
            // written, and reordering either method alone would misplace every later field.
            com.ibm.mq.jmqi.@internal.JmqiDC dc = ((JmqiSystemEnvironment)env).getDC();
            int pos = offset;
            // Overwrites length with the buffer's value, so anything set earlier through setLength
            // is lost.
            length = dc.readI32(buffer, pos, swapFlag != 0);
            pos += 4;
            commandInfo = dc.readI32(buffer, pos, swapFlag != 0);
            pos += 4;
            // Reads the fixed 20-byte field decoded with cp and replaces the string object.
            alternateUserId = dc.readField(buffer, pos, 20, cp, tls);
            pos += 20;
            // Copies into the existing alternateSecurityId array rather than replacing it, so the
            // array must already hold at least 40 bytes. After construction it is this instance's
            // own copy of MQSID_NONE, so the shared constant is never written.
            ByteCodeHelper.arraycopy_primitive_1(buffer, pos, alternateSecurityId, 0, 40);
            pos += 40;
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.system.LpiCALLOPT", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", java.lang.Integer.valueOf(pos));
            }
            // Example: offset 0 returns 68, which is where whatever follows in the buffer begins.
            return pos;
        }
        
        [LineNumberTable(new byte[] {
                70, 233, 53, 103, 103, 107, 235, 73, 103, 186,
                103, 146})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal LpiCALLOPT(JmqiEnvironment env) : 
                base(env)
        {
            // With these defaults the record writes as two zero integers, a user field encoded
            // from the empty string and the MQSID_NONE bytes.
            this.length = 0;
            this.commandInfo = 0;
            this.alternateUserId = "";
            // A copy of the shared MQSID_NONE array, since readFromBuffer writes into it.
            this.alternateSecurityId = (byte[]) com.ibm.mq.constants.CMQC.MQSID_NONE.Clone();
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.system.LpiCALLOPT", "<init>(JmqiEnvironment)", new object[] {
                            env});
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.system.LpiCALLOPT", "<init>(JmqiEnvironment)");
            }
        }
        
        [LineNumberTable(new byte[] {
                110, 103, 191, 3, 98, 100, 100, 101, 133, 103,
                181})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {
                "com.ibm.mq.jmqi.JmqiException"})]
        public static int getSize(JmqiEnvironment env, int ptrSize)
        {
            if (Trace.isOn)
            {
                Trace.entry("com.ibm.mq.jmqi.system.LpiCALLOPT", "getSize(JmqiEnvironment,int)", new object[] {
                            env,
                            java.lang.Integer.valueOf(ptrSize)});
            }
            int size = 0;
            size += 4;
            size += 4;
            size += 20;
            size += 40;
            if (Trace.isOn)
            {
                Trace.exit("com.ibm.mq.jmqi.system.LpiCALLOPT", "getSize(JmqiEnvironment,int)", java.lang.Integer.valueOf(size));
            }
            return size;
        }
        
        [LineNumberTable(new byte[] {
                89, 103, 191, 0, 141, 103, 182})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {
                "com.ibm.mq.jmqi.JmqiException"})]
        public override int getSize(int ptrSize)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.system.LpiCALLOPT", "getSize(int)", new object[] {
                            java.lang.Integer.valueOf(ptrSize)});
            }
            int result = getSize(env, ptrSize);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.system.LpiCALLOPT", "getSize(int)", java.lang.Integer.valueOf(result));
            }
            return result;
        }
        
        [LineNumberTable(new byte[] {
                160, 87, 103, 191, 1})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int getLength()
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.system.LpiCALLOPT", "getLength()", "getter", java.lang.Integer.valueOf(length));
            }
            return length;
        }
        
        [LineNumberTable(new byte[] {
                160, 98, 103, 187, 103})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setLength(int length)
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.system.LpiCALLOPT", "setLength(int)", "setter", java.lang.Integer.valueOf(length));
            }
            this.length = length;
        }
        
        [LineNumberTable(new byte[] {
                160, 109, 103, 191, 1})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int getCommandInfo()
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.system.LpiCALLOPT", "getCommandInfo()", "getter", java.lang.Integer.valueOf(commandInfo));
            }
            return commandInfo;
        }
        
        [LineNumberTable(new byte[] {
                160, 120, 103, 187, 103})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setCommandInfo(int commandInfo)
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.system.LpiCALLOPT", "setCommandInfo(int)", "setter", java.lang.Integer.valueOf(commandInfo));
            }
            this.commandInfo = commandInfo;
        }
        
        [LineNumberTable(new byte[] {
                160, 131, 103, 187})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string getAlternateUserId()
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.system.LpiCALLOPT", "getAlternateUserId()", "getter", alternateUserId);
            }
            return alternateUserId;
        }
        
        [LineNumberTable(new byte[] {
                160, 142, 103, 182, 103})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setAlternateUserId(string alternateUserId)
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.system.LpiCALLOPT", "setAlternateUserId(String)", "setter", alternateUserId);
            }
            this.alternateUserId = alternateUserId;
        }
        
        [LineNumberTable(new byte[] {
                160, 153, 103, 187})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual byte[] getAlternateSecurityId()
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.system.LpiCALLOPT", "getAlternateSecurityId()", "getter", alternateSecurityId);
            }
            return alternateSecurityId;
        }
        
        [LineNumberTable(new byte[] {
                160, 164, 103, 182, 103})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setAlternateSecurityId(byte[] alternateSecurityId)
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.system.LpiCALLOPT", "setAlternateSecurityId(byte [ ])", "setter", alternateSecurityId);
            }
            // No length check happens here. The array's size only matters when writeToBuffer or
            // readFromBuffer copies its 40 bytes.
            this.alternateSecurityId = alternateSecurityId;
        }
        
        [LineNumberTable(new byte[] {
                160, 243, 113, 113, 113, 115})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void addFieldsToFormatter(com.ibm.mq.jmqi.@internal.JmqiStructureFormatter fmt)
        {
            // Adds the four fields to the formatter in the same order they sit in the buffer.
            fmt.@add("length", length);
            fmt.@add("commandInfo", commandInfo);
            fmt.@add("alternateUserId", alternateUserId);
            fmt.@add("alternateSecurityId", alternateSecurityId);
        }
        
        [LineNumberTable(new byte[] {
                159, 128, 165, 103, 187})]
        static LpiCALLOPT()
        {
            AbstractMqiStructure.xk();
            if (Trace.isOn)
            {
                Trace.data("com.ibm.mq.jmqi.system.LpiCALLOPT", "static", "SCCS id", sccsid);
            }
        }
    }
}
