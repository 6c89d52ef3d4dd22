/*
 * Carries an XA transaction identifier for the javax.transaction.xa Xid contract: a format number
 * plus a global transaction id array and a branch qualifier array. The constructor stores the
 * three values as given, and the getters hand them back. toString renders both arrays through
 * byteToHex, which uses the digit table filled in the static constructor. equals accepts any Xid
 * implementation and compares the format, then each array length and byte in turn.
 */
using IKVM.Attributes;
using javax.transaction.xa;

using java.lang;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi;

namespace com.ibm.mq
{
    [Implements(new[] { "javax.transaction.xa.Xid" })]
    public class MQXid : JmqiObject, Xid
    {
        [LineNumberTable(new byte[] { 159, 175, 149, 103, 249, 160, 165 })]
        static MQXid()
		{
            // Set once for the class from its desired assertion status; the flag is read in
            // hashCode.
            assertionsDisabled = !ikvm.runtime.Util.getClassFromTypeHandle(typeof(MQXid).TypeHandle).desiredAssertionStatus();

            if (Trace.isOn)
            {
                Trace.data("com.ibm.mq.MQXid", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/MQXid.java");
            }

            // Index i holds the uppercase hex digit for value i, so any 4-bit value from 0 to 15
            // maps to exactly one character.
            Hex = new[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F' };
		}

        private int formatId;

        private byte[] gtrid;

        private byte[] bqual;

        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

        [Modifiers(Modifiers.Static | Modifiers.Final)]
        internal static char[] Hex;

        [Modifiers(Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
        internal static bool assertionsDisabled;

        [LineNumberTable(new byte[] { 160, 90, 103, 153, 107, 99, 103, 117,
                19, 230, 69, 103, 103, 144 })]
        internal static string byteToHex(byte[] b)
        {
            if (Trace.isOn)
            {
                Trace.entry("com.ibm.mq.MQXid", "byteToHex(byte [ ])", new object[] { b });
            }

            // Null input gives an empty string instead of an exception. Each byte adds two
            // characters, high nibble first, so a 3-byte array gives 6 characters; 128 is only the
            // starting capacity, and the buffer grows for longer arrays.
            var stringBuffer = new StringBuffer(128);
            if (b != null)
            {
                for (var i = 0; i < b.Length; i++)
                {
                    // The cast to sbyte makes the shift sign-extending, so the mask with 15 is
                    // what keeps the index in range. For example, 0xAB becomes -85, -85 >> 4 is
                    // -6, and -6 & 15 is 10, giving 'A'; the next line gives -85 & 15 = 11, giving
                    // 'B', so 0xAB prints as AB.
                    stringBuffer.append(Hex[((sbyte)b[i] >> 4) & 15]);
                    stringBuffer.append(Hex[((sbyte)b[i]) & 15]);
                }
            }
            
            var text = stringBuffer.toString();
            if (Trace.isOn)
            {
                Trace.exit("com.ibm.mq.MQXid", "byteToHex(byte [ ])", text);
            }

            return text;
        }

        [LineNumberTable(new byte[] { 10, 109, 103, 191, 8, 103, 103, 199,
                103, 146 })]
        public MQXid(int formatId, byte[] gtrid, byte[] bqual)
            : base(MQSESSION.getJmqiEnv())
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.MQXid", "<init>(int,byte [ ],byte [ ])",
                    new object[] { Integer.valueOf(formatId), gtrid, bqual });
            }

            // The arrays are stored by reference, not copied, so later changes by the caller show
            // up in the getters, toString and equals.
            this.formatId = formatId;
            this.gtrid = gtrid;
            this.bqual = bqual;

            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.MQXid", "<init>(int,byte [ ],byte [ ])");
            }
        }

        [LineNumberTable(new byte[] { 36, 103, 144, 103, 155 })]
        public virtual int getFormatId()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.MQXid", "getFormatId()");
            }

            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.MQXid", "getFormatId()",
                    Integer.valueOf(formatId));
            }

            return formatId;
        }

        [LineNumberTable(new byte[] { 52, 103, 155 })]
        public virtual byte[] getGlobalTransactionId()
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.MQXid", "getGlobalTransactionId()",
                    "getter", gtrid);
            }

            // The stored array itself is returned, so writes by the caller change this identifier.
            return gtrid;
        }

        [LineNumberTable(new byte[] { 65, 103, 155 })]
        public virtual byte[] getBranchQualifier()
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.MQXid", "getBranchQualifier()",
                    "getter", bqual);
            }

            return bqual;
        }

        [LineNumberTable(new byte[] { 82, 102, 127, 7, 127, 12, 127, 12,
		135 })]
        public override string toString()
        {
            var stringBuffer = new StringBuffer();
            // For example, format 1 with gtrid {0x0A, 0xFF} and an empty bqual gives "format: 1,
            // gtrid: 0AFF, bqual: ".
            stringBuffer.append("format: " + formatId);
            stringBuffer.append(", gtrid: " + byteToHex(gtrid));
            stringBuffer.append(", bqual: " + byteToHex(bqual));

            var result = stringBuffer.toString();
            return result;
        }

        [LineNumberTable(new byte[] { 102, 98, 136, 162, 167, 110, 162, 103,
		107, 130, 108, 109, 2, 230, 70, 103, 107, 130,
		110, 111, 2, 232, 70 })]
        public override bool equals(object obj)
        {
            // Any Xid implementation can compare equal, not only this class; a null obj fails the
            // type test and gives false.
            if (!(obj is Xid))
            {
                return false;
            }

            var xid = (Xid)obj;

            if (this.formatId != xid.getFormatId())
            {
                return false;
            }

            var globalTransactionId = xid.getGlobalTransactionId();

            // Both sides' arrays must be non-null here, because Length is read directly; a length
            // mismatch means not equal before any byte is compared.
            if (gtrid.Length != globalTransactionId.Length)
            {
                return false;
            }

            for (var i = 0; i < gtrid.Length; i++)
            {
                // Bytes are compared by value at the same index, so two distinct arrays with the
                // same contents count as equal.
                if (gtrid[i] != globalTransactionId[i])
                {
                    return false;
                }
            }

            var branchQualifier = xid.getBranchQualifier();
            // The branch qualifier is checked only after the whole global id has matched, using
            // the same length-then-bytes order and the same non-null requirement.
            if (bqual.Length != branchQualifier.Length)
            {
                return false;
            }

            for (var i = 0; i < bqual.Length; i++)
            {
                if (bqual[i] != branchQualifier[i])
                {
                    return false;
                }
            }

            return true;
        }

        [LineNumberTable(new byte[] { 160, 80, 119 })]
        public override int hashCode()
        {
            if (!assertionsDisabled)
            {
                throw new AssertionError("hashCode not designed yet");
            }

            return -1;
        }
    }
}
