/*
 * Formats values for trace and diagnostic text: it converts byte arrays to and from hex, lays out
 * multi-line hex dumps, and picks a formatter for any object by its runtime class. One shared
 * instance, built by the static constructor, holds a class-to-adapter map and a fallback adapter.
 * formatObject and formatObjectDetailed look up the input's class in that map and delegate. The
 * byte[] adapter routes to bytesToHex or getFormattedHexBytes; the generic adapter uses ToString,
 * cut to maxLength. Overloads without maxLength pass -1, meaning no limit, and every method
 * brackets its work with Trace entry and exit calls when tracing is on.
 */
using System.Runtime.CompilerServices;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.msg.client.commonservices
{
    public class Utils : java.lang.Object
    {
        /// <summary>
        /// Identification string written to trace once, from the static constructor, and only when
        /// tracing is on.
        /// </summary>
        internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices/src/com/ibm/msg/client/commonservices/Utils.java";

        /// <summary>
        /// Shared instance holding the adapter table; the static methods read its fields, so they
        /// depend on the static constructor having assigned it.
        /// </summary>
        private static com.ibm.msg.client.commonservices.Utils utils;

        /// <summary>
        /// Keys are runtime classes and values are adapters. The constructor registers only byte[],
        /// so lookup is by exact class and every other type falls through to genericAdapter.
        /// </summary>
        private java.util.HashMap objectAdapters;

        /// <summary>
        /// Fallback used whenever objectAdapters has no entry for the input's class.
        /// </summary>
        private ObjectFormatAdapter genericAdapter;

        /// <summary>
        /// Short-form formatting: the adapter for input's exact class, or else the generic one,
        /// produces the text, and maxLength -1 means unlimited. For example, a byte[] {0x0A, 0xFF}
        /// with maxLength 1 goes to bytesToHex, which writes only the first byte, giving "0A".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static java.lang.StringBuffer formatObject(object input, int maxLength)
        {
            if (Trace.isOn)
            {
                Trace.entry(
                    "com.ibm.msg.client.commonservices.Utils",
                    "formatObject(Object,int)",
                    new object[]
                    {
                        input,
                        java.lang.Integer.valueOf(maxLength)
                    });
            }
            ObjectFormatAdapter objectFormatAdapter = 
                Utils.utils.objectAdapters.get(java.lang.Object.instancehelper_getClass(input)) as ObjectFormatAdapter;
            // A null from the map means no adapter was registered for this class.
            if (objectFormatAdapter == null)
            {
                objectFormatAdapter = Utils.utils.genericAdapter;
            }
            java.lang.StringBuffer result = objectFormatAdapter.formatObject(input, maxLength);
            if (Trace.isOn)
            {
                Trace.exit(
                    "com.ibm.msg.client.commonservices.Utils",
                    "formatObject(Object,int)",
                    result);
            }
            return result;
        }

        /// <summary>
        /// Detailed formatting uses the same lookup as formatObject but calls the adapter's
        /// detailed form. For byte[] that is the multi-line hex dump; the generic adapter inherits
        /// the base behaviour, which returns the short form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static java.lang.StringBuffer formatObjectDetailed(object input, int maxLength)
        {
            if (Trace.isOn)
            {
                Trace.entry(
                    "com.ibm.msg.client.commonservices.Utils",
                    "formatObjectDetailed(Object,int)",
                    new object[]
                    {
                        input,
                        java.lang.Integer.valueOf(maxLength)
                    });
            }
            ObjectFormatAdapter objectFormatAdapter = 
                Utils.utils.objectAdapters.get(java.lang.Object.instancehelper_getClass(input)) as ObjectFormatAdapter;
            if (objectFormatAdapter == null)
            {
                objectFormatAdapter = Utils.utils.genericAdapter;
            }
            java.lang.StringBuffer result = objectFormatAdapter.formatObjectDetailed(input, maxLength);
            if (Trace.isOn)
            {
                Trace.exit(
                    "com.ibm.msg.client.commonservices.Utils",
                    "formatObjectDetailed(Object,int)",
                    result);
            }
            return result;
        }

        /// <summary>
        /// Writes each byte as two upper-case hex digits with no separators, so {0x05, 0xC3} gives
        /// "05C3". A null array gives "&lt;null&gt;". maxLength counts bytes, not characters, so
        /// the output is at most twice that long.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static java.lang.StringBuffer bytesToHex(byte[] bArray, int maxLength)
        {
            if (Trace.isOn)
            {
                Trace.entry(
                    "com.ibm.msg.client.commonservices.Utils",
                    "bytesToHex(byte [ ],int)",
                    new object[]
                    {
                        bArray,
                        java.lang.Integer.valueOf(maxLength)
                    });
            }
            java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
            if (bArray == null)
            {
                stringBuffer.append("<null>");
                if (Trace.isOn)
                {
                    Trace.exit(
                        "com.ibm.msg.client.commonservices.Utils",
                        "bytesToHex(byte [ ],int)",
                        stringBuffer,
                        1);
                }
                return stringBuffer;
            }
            int length = bArray.Length;
            // -1 keeps the whole array, and a maxLength above the array length changes nothing. 0,
            // or any other negative value, leaves length at or below zero, so the loop writes
            // nothing.
            if (maxLength != -1 && maxLength < length)
            {
                length = maxLength;
            }
            for (int i = 0; i < length; i++)
            {
                // The byte is read as signed, so adding 256 to negatives restores 0..255; 0xC3
                // reads as -61 and becomes 195, which prints as "C3".
                int num = (sbyte)bArray[i];
                if (num < 0)
                {
                    num += 256;
                }
                // toHexString drops leading zeros, so values under 16 get an explicit '0' to keep
                // exactly two digits per byte; 5 becomes "05".
                if (num < 16)
                {
                    stringBuffer.append('0');
                }
                stringBuffer.append(
                    java.lang.String.instancehelper_toUpperCase(java.lang.Integer.toHexString(num)));
            }
            if (Trace.isOn)
            {
                Trace.exit(
                    "com.ibm.msg.client.commonservices.Utils",
                    "bytesToHex(byte [ ],int)",
                    stringBuffer,
                    2);
            }
            return stringBuffer;
        }

        /// <summary>
        /// Builds the adapter table and fallback. It is private and called only from the static
        /// constructor. Each adapter receives this instance as its owner.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Utils()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.commonservices.Utils", "<init>()");
            }
            java.util.HashMap hashMap = new java.util.HashMap();
            // byte[] is the only class given a dedicated adapter.
            hashMap.put(ikvm.@internal.ClassLiteral<byte[]>.Value, new ByteArrayFormatAdapter(this));
            objectAdapters = hashMap;
            genericAdapter = new GenericFormatAdapter(this);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.commonservices.Utils", "<init>()");
            }
        }

        /// <summary>
        /// Convenience overload that passes -1, so the whole formatted value is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static java.lang.StringBuffer formatObject(object input)
        {
            if (Trace.isOn)
            {
                Trace.entry(
                    "com.ibm.msg.client.commonservices.Utils",
                    "formatObject(Object)",
                    new object[]
                    {
                        input
                    });
            }
            java.lang.StringBuffer stringBuffer = Utils.formatObject(input, -1);
            if (Trace.isOn)
            {
                Trace.exit(
                    "com.ibm.msg.client.commonservices.Utils",
                    "formatObject(Object)",
                    stringBuffer);
            }
            return stringBuffer;
        }

        /// <summary>
        /// Convenience overload that passes -1, so byte arrays are dumped in full and other objects
        /// are not truncated.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static java.lang.StringBuffer formatObjectDetailed(object input)
        {
            if (Trace.isOn)
            {
                Trace.entry(
                    "com.ibm.msg.client.commonservices.Utils",
                    "formatObjectDetailed(Object)",
                    new object[]
                    {
                        input
                    });
            }
            java.lang.StringBuffer stringBuffer = Utils.formatObjectDetailed(input, -1);
            if (Trace.isOn)
            {
                Trace.exit(
                    "com.ibm.msg.client.commonservices.Utils",
                    "formatObjectDetailed(Object)",
                    stringBuffer);
            }
            return stringBuffer;
        }

        /// <summary>
        /// Convenience overload that passes -1, so every byte is converted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static java.lang.StringBuffer bytesToHex(byte[] bArray)
        {
            if (Trace.isOn)
            {
                Trace.entry(
                    "com.ibm.msg.client.commonservices.Utils",
                    "bytesToHex(byte [ ])",
                    new object[]
                    {
                        bArray
                    });
            }
            java.lang.StringBuffer stringBuffer = Utils.bytesToHex(bArray, -1);
            if (Trace.isOn)
            {
                Trace.exit(
                    "com.ibm.msg.client.commonservices.Utils",
                    "bytesToHex(byte [ ])",
                    stringBuffer);
            }
            return stringBuffer;
        }

        /// <summary>
        /// Parses consecutive pairs of hex digits, in either case, into bytes, so "0aFF" gives
        /// {0x0A, 0xFF}. A null string returns null and an empty string returns an empty array. An
        /// odd length, or any character that Character.digit rejects for radix 16, throws
        /// CSIException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] hexToBytes(string hex)
        {
            if (Trace.isOn)
            {
                Trace.entry(
                    "com.ibm.msg.client.commonservices.Utils",
                    "hexToBytes(String)",
                    new object[]
                    {
                        hex
                    });
            }
            byte[] array = null;
            if (hex != null)
            {
                int num = java.lang.String.instancehelper_length(hex);
                // An odd count cannot form whole bytes, so it is rejected before any allocation.
                if (num % 2 != 0)
                {
                    CSIException ex = new CSIException("Invalid Hex String");
                    if (Trace.isOn)
                    {
                        Trace.throwing(
                            "com.ibm.msg.client.commonservices.Utils",
                            "hexToBytes(String)",
                            ex,
                            1);
                    }
                    throw ex;
                }
                num /= 2;
                array = new byte[num];
                for (int i = 0; i < num; i++)
                {
                    int num2 = java.lang.Character.digit(hex[2 * i], 16);
                    int num3 = java.lang.Character.digit(hex[2 * i + 1], 16);
                    // Character.digit returns -1 for a non-hex character; either nibble failing
                    // aborts the whole parse, and no partial array is returned.
                    if (num2 == -1 || num3 == -1)
                    {
                        CSIException ex2 = new CSIException("Invalid Hex String");
                        if (Trace.isOn)
                        {
                            Trace.throwing(
                                "com.ibm.msg.client.commonservices.Utils",
                                "hexToBytes(String)",
                                ex2,
                                2);
                        }
                        throw ex2;
                    }
                    // High nibble times 16 plus low nibble: "FF" gives 15*16+15 = 255, stored as
                    // byte 0xFF.
                    array[i] = (byte)(sbyte)(num2 * 16 + num3);
                }
            }
            if (Trace.isOn)
            {
                Trace.exit(
                    "com.ibm.msg.client.commonservices.Utils",
                    "hexToBytes(String)",
                    array);
            }
            return array;
        }

        /// <summary>
        /// Equality by content: the same reference, including both null, counts as equal; otherwise
        /// lengths are compared first, then bytes in order, stopping at the first difference.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool byteArraysEqual(byte[] a, byte[] b)
        {
            if (Trace.isOn)
            {
                Trace.entry(
                    "com.ibm.msg.client.commonservices.Utils",
                    "byteArraysEqual(byte [ ],byte [ ])",
                    new object[]
                    {
                        a,
                        b
                    });
            }
            bool result;
            if (a == b)
            {
                result = true;
            }
            else
            {
                if (a.Length != b.Length)
                {
                    result = false;
                }
                else
                {
                    result = true;
                    int length = a.Length;
                    for (int i = 0; i < length; i++)
                    {
                        if ((sbyte)a[i] != (sbyte)b[i])
                        {
                            result = false;
                            break;
                        }
                    }
                }
            }
            if (Trace.isOn)
            {
                Trace.exit(
                    "com.ibm.msg.client.commonservices.Utils",
                    "byteArraysEqual(byte [ ],byte [ ])",
                    java.lang.Boolean.valueOf(result));
            }
            return result;
        }

        /// <summary>
        /// Builds a hex dump with one line per 16 bytes. Each line holds a 4-digit lower-case hex
        /// offset, ":  ", lower-case hex digits with a space after every second byte, padding, the
        /// printable-ASCII view and a newline. For example, bytes 0x41 0x42 give "0000:  4142 "
        /// followed by padding, then "AB". maxLength 0 returns empty; -1, or a value at least the
        /// array length, dumps everything.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal static java.lang.StringBuffer getFormattedHexBytes(byte[] toDump, int maxLength)
        {
            if (Trace.isOn)
            {
                Trace.entry(
                    "com.ibm.msg.client.commonservices.Utils",
                    "getFormattedHexBytes(byte [ ],int)",
                    new object[]
                    {
                        toDump,
                        java.lang.Integer.valueOf(maxLength)
                    });
            }
            java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
            if (maxLength == 0)
            {
                if (Trace.isOn)
                {
                    Trace.exit(
                        "com.ibm.msg.client.commonservices.Utils",
                        "getFormattedHexBytes(byte [ ],int)",
                        stringBuffer,
                        1);
                }
                return stringBuffer;
            }
            int length = toDump.Length;
            // Same length rule as bytesToHex: only a limit below the array length, other than -1,
            // shortens the dump.
            if (maxLength != -1 && maxLength < length)
            {
                length = maxLength;
            }
            int i = 0;
            while (i < length)
            {
                // Exclusive end of this line's bytes; only the last line can hold fewer than 16.
                int num = java.lang.Math.min(i + 16, length);
                // stringBuffer2 collects the hex column and stringBuffer3 the character column for
                // the current line.
                java.lang.StringBuffer stringBuffer2 = new java.lang.StringBuffer();
                java.lang.StringBuffer stringBuffer3 = new java.lang.StringBuffer();
                for (int j = i; j < num; j++)
                {
                    int num2 = (sbyte)toDump[j];
                    // Maps the signed value -128..127 onto 0..255 without a branch: -61 becomes
                    // 195.
                    num2 = (num2 + 256) % 256;
                    int num3 = num2 / 16;
                    int num4 = num2 % 16;
                    // Each nibble's digit is built from character codes: 48 is '0' and 97 is 'a',
                    // so 0xC3 yields 'c' then '3'.
                    stringBuffer2.append((char)((num3 >= 10) ? (97 + num3 - 10) : (48 + num3)));
                    stringBuffer2.append((char)((num4 >= 10) ? (97 + num4 - 10) : (48 + num4)));
                    // A space follows every odd index. Because each line starts at a multiple of
                    // 16, bytes group into 4-digit pairs, and a full line's hex part is 32 digits
                    // plus 8 spaces, 40 characters.
                    if (j % 2 != 0)
                    {
                        stringBuffer2.append(' ');
                    }
                    // Only printable ASCII (32..126) is shown as itself; anything else appears as
                    // '.'.
                    if (num2 >= 32 && num2 <= 126)
                    {
                        stringBuffer3.append((char)num2);
                    }
                    else
                    {
                        stringBuffer3.append('.');
                    }
                }
                // Pads a short last line so its character column lines up with full lines. Each
                // missing byte stands for 2 digits plus half a space. With 3 bytes present, 13 are
                // missing: (65+1)/2 = 33 pad characters are added to the 7 already written, making
                // 40. Three more spaces then separate the columns on every line.
                int missing = 16 - (num - i);
                int value = (missing * 5 + missing % 2) / 2;
                int num5 = value + 3;
                for (int j = 0; j < num5; j++)
                {
                    stringBuffer2.append(' ');
                }
                // The line offset in hex, left-filled with zeros and cut to the last four digits,
                // so i = 32 gives "0020". Offsets above 0xFFFF keep only their low four digits.
                string text = "0000" + java.lang.Integer.toHexString(i);
                text = text.Substring(text.Length - 4);
                stringBuffer.append(text);
                stringBuffer.append(":  ");
                stringBuffer.append(stringBuffer2.ToString());
                stringBuffer.append(stringBuffer3.ToString());
                stringBuffer.append('\n');
                // Steps by a full line; the loop stops once i reaches the capped length.
                i += 16;
            }
            if (Trace.isOn)
            {
                Trace.exit(
                    "com.ibm.msg.client.commonservices.Utils",
                    "getFormattedHexBytes(byte [ ],int)",
                    stringBuffer,
                    2);
            }
            return stringBuffer;
        }

        /// <summary>
        /// Runs before any static member is used and creates the shared instance that all
        /// formatting methods read. The sccsid is traced first when tracing is on.
        /// </summary>
        static Utils()
        {
            if (Trace.isOn)
            {
                Trace.data(
                    "com.ibm.msg.client.commonservices.Utils",
                    "static",
                    "SCCS id",
                    Utils.sccsid);
            }
            Utils.utils = null;
            if (Trace.isOn)
            {
                Trace.entry("com.ibm.msg.client.commonservices.Utils", "static()");
            }
            Utils.utils = new com.ibm.msg.client.commonservices.Utils();
            if (Trace.isOn)
            {
                Trace.exit("com.ibm.msg.client.commonservices.Utils", "static()");
            }
        }

        /// <summary>
        /// Used only as the type of the extra constructor parameter on ObjectFormatAdapter; both
        /// adapters pass null for it.
        /// </summary>
        internal sealed class ConstructorMarker : java.lang.Object
        {
            internal ConstructorMarker()
            {
            }
        }

        /// <summary>
        /// Adapter registered for byte[]: the short form is a continuous hex string and the
        /// detailed form is the multi-line dump.
        /// </summary>
        internal sealed class ByteArrayFormatAdapter : com.ibm.msg.client.commonservices.Utils.ObjectFormatAdapter
        {
            internal global::com.ibm.msg.client.commonservices.Utils Owner2;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ByteArrayFormatAdapter(global::com.ibm.msg.client.commonservices.Utils that)
                          : base(that, null)
            {
                Owner2 = that;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override java.lang.StringBuffer formatObject(object a, int b)
            {
                if (Trace.isOn)
                {
                    Trace.entry(this, "com.ibm.msg.client.commonservices.ByteArrayFormatAdapter", "formatObject(Object,int)", new object[]
                    {
                        a,
                        java.lang.Integer.valueOf(b)
                    });
                }
                // The cast holds because the adapter map routes only byte[] inputs here; maxLength
                // b is passed straight through.
                byte[] array = (byte[])a;
                java.lang.StringBuffer stringBuffer = Utils.bytesToHex(array, b);
                if (Trace.isOn)
                {
                    Trace.exit(this, "com.ibm.msg.client.commonservices.ByteArrayFormatAdapter", "formatObject(Object,int)", stringBuffer);
                }
                return stringBuffer;

            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override java.lang.StringBuffer formatObjectDetailed(object a, int b)
            {
                if (Trace.isOn)
                {
                    Trace.entry(this, "com.ibm.msg.client.commonservices.ByteArrayFormatAdapter", "formatObjectDetailed(Object,int)", new object[]
                    {
                        a,
                        java.lang.Integer.valueOf(b)
                    });
                }
                byte[] array = (byte[])a;
                // maxLength keeps getFormattedHexBytes' meaning: 0 gives empty text and -1 dumps
                // everything.
                java.lang.StringBuffer stringBuffer = Utils.getFormattedHexBytes(array, b);
                if (Trace.isOn)
                {
                    Trace.exit(this, "com.ibm.msg.client.commonservices.ByteArrayFormatAdapter", "formatObjectDetailed(Object,int)", stringBuffer);
                }
                return stringBuffer;
            }
        }

        /// <summary>
        /// Fallback for every class without a registered adapter. It does not override
        /// formatObjectDetailed, so its detailed output equals its short output.
        /// </summary>
        internal sealed class GenericFormatAdapter : com.ibm.msg.client.commonservices.Utils.ObjectFormatAdapter
        {
            internal global::com.ibm.msg.client.commonservices.Utils Owner3;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal GenericFormatAdapter(global::com.ibm.msg.client.commonservices.Utils that)
                          : base(that, null)
            {
                Owner3 = that;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override java.lang.StringBuffer formatObject(object a, int b)
            {
                if (Trace.isOn)
                {
                    Trace.entry(this, "com.ibm.msg.client.commonservices.GenericFormatAdapter", "formatObject(Object,int)", new object[]
                    {
                        a,
                        java.lang.Integer.valueOf(b)
                    });
                }
                java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
                // A limit of 0 returns empty text without calling ToString on the input.
                if (b == 0)
                {
                    if (Trace.isOn)
                    {
                        Trace.exit(this, "com.ibm.msg.client.commonservices.GenericFormatAdapter", "formatObject(Object,int)", stringBuffer, 1);
                    }
                    return stringBuffer;
                }
                stringBuffer.append(a.ToString());
                // Any negative b means no limit. Otherwise text longer than b is cut to its first
                // b characters, so "hello" with b = 3 becomes "hel".
                if (b < 0 || stringBuffer.length() <= b)
                {
                    if (Trace.isOn)
                    {
                        Trace.exit(this, "com.ibm.msg.client.commonservices.GenericFormatAdapter", "formatObject(Object,int)", stringBuffer, 2);
                    }
                    return stringBuffer;
                }
                string text = stringBuffer.ToString();
                text = text.Substring(0, b);
                
                stringBuffer = new java.lang.StringBuffer(text);
                if (Trace.isOn)
                {
                    Trace.exit(this, "com.ibm.msg.client.commonservices.GenericFormatAdapter", "formatObject(Object,int)", stringBuffer, 3);
                }
                return stringBuffer;

            }
        }

        /// <summary>
        /// Base for per-class formatters. Subclasses must supply formatObject, and the detailed
        /// form falls back to it unless overridden.
        /// </summary>
        internal abstract class ObjectFormatAdapter : java.lang.Object
        {
            internal global::com.ibm.msg.client.commonservices.Utils Owner;

            [MethodImpl(MethodImplOptions.NoInlining)]
            private ObjectFormatAdapter(global::com.ibm.msg.client.commonservices.Utils utils)
            {
                Owner = utils;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ObjectFormatAdapter(global::com.ibm.msg.client.commonservices.Utils utils, ConstructorMarker unused)
                : this(utils)
            {
            }

            internal abstract java.lang.StringBuffer formatObject(object p0, int p1);

            /// <summary>
            /// Default detailed form: a virtual call back into the subclass's formatObject, so the
            /// maxLength rules are those of the subclass.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal virtual java.lang.StringBuffer formatObjectDetailed(object a, int b)
            {
                if (Trace.isOn)
                {
                    Trace.entry(this, "com.ibm.msg.client.commonservices.ObjectFormatAdapter", "formatObjectDetailed(Object,int)", new object[]
                    {
                        a,
                        java.lang.Integer.valueOf(b)
                    });
                }
                java.lang.StringBuffer stringBuffer = this.formatObject(a, b);
                if (Trace.isOn)
                {
                    Trace.exit(this, "com.ibm.msg.client.commonservices.ObjectFormatAdapter", "formatObjectDetailed(Object,int)", stringBuffer);
                }
                return stringBuffer;

            }
        }
    }
}
