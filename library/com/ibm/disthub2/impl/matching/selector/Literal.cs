/*
 * Holds a constant operand of a selector expression and converts it to and from a compact byte
 * form. A leading one-byte type code picks the value's kind: -5 string, -6 boolean, and -4, -3,
 * -2, -1 for numeric values read as int, long, float and double. The byte constructor reads what
 * encode writes, and length gives the byte count encode will use, so a caller can size the buffer
 * first. The object constructor derives the code through objectType.
 */
using System.Runtime.CompilerServices;
using com.ibm.disthub2.impl.util;
using ikvm.@internal;
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;
using java.lang;
using java.util;

namespace com.ibm.disthub2.impl.matching.selector
{
public sealed class Literal : com.ibm.disthub2.impl.matching.selector.Selector
{
    /// <summary>
    /// The constant itself: a string, a BooleanValue or a NumericValue, matching the type code.
    /// </summary>
    public object value;

    [LineNumberTable(new byte[]
    {
        30, 104, 105, 159, 12, 123, 129, 123, 129, 116, 
        129, 117, 129, 106, 104, 110, 111, 129, 118, 129, 
        103
    })]
    [ThrowsAttribute(new string[]
    {
        "java.io.UTFDataFormatException"
    })]
    internal Literal(byte[] b, int pos)
        : base()
    {
        // The first byte is the type code; the payload starts at pos + 1.
        type = (sbyte) b[pos];
        switch (type)
        {
        case -2: 
        {
            FloatConverter floatConverter = default;
            value = new com.ibm.disthub2.impl.matching.selector.NumericValue(FloatConverter.ToFloat(com.ibm.disthub2.impl.util.ArrayUtil.readInt(b, pos + 1), ref floatConverter));
            break;
        }
        case -1: 
        {
            DoubleConverter doubleConverter = default;
            value = new com.ibm.disthub2.impl.matching.selector.NumericValue(DoubleConverter.ToDouble(ArrayUtil.readLong(b, pos + 1), ref doubleConverter));
            break;
        }
        case -4: 
            value = new com.ibm.disthub2.impl.matching.selector.NumericValue(ArrayUtil.readInt(b, pos + 1));
            break;
        case -3: 
            value = new com.ibm.disthub2.impl.matching.selector.NumericValue(ArrayUtil.readLong(b, pos + 1), true);
            break;
        case -5: 
        {
            // Strings carry a two-byte length of the encoded bytes, then the bytes from pos + 3.
            // The char array is sized by that byte count, and the string is cut to the number of
            // chars UTFToChars reports.
            int num1 = ArrayUtil.readShort(b, pos + 1);
            char[] dst = new char[num1];
            int index = UTF.UTFToChars(b, pos + 3, dst, 0, num1);
            value = String.newhelper(dst, 0, index);
            break;
        }
        case -6: 
            value = b[pos + 1] != 0 ? com.ibm.disthub2.impl.matching.selector.BooleanValue.valueOf(true) : com.ibm.disthub2.impl.matching.selector.BooleanValue.valueOf(false);
            break;
        default: 
            // An unknown code leaves value unset and marks the literal with type 2.
            type = 2;
            break;
        }
    }

    [LineNumberTable(new byte[] { 21, 104, 103, 108 })]
    public Literal(object o)
        : base()
    {
        this.value = o;
        type = objectType(o);
    }

    [LineNumberTable(new byte[] { 3, 104, 99, 104, 99, 168, 143 })]
    internal static int objectType(object o)
    {
        if (o is string)
            return -5;
        if (o is com.ibm.disthub2.impl.matching.selector.BooleanValue)
            return -6;
        if (o is com.ibm.disthub2.impl.matching.selector.NumericValue)
            return ((com.ibm.disthub2.impl.matching.selector.NumericValue) o).type + -4;
        return 2;
    }

    [LineNumberTable(new byte[]
    {
        66, 159, 9, 113, 172, 131, 162
    })]
    internal override int length()
    {
        switch (type)
        {
        case -5: 
        {
            char[] chrArray = String.instancehelper_toCharArray((string) value);
            int k = UTF.lengthUTF(chrArray, 0, chrArray.Length);
            return k + 3;
        }
        case -3: 
        case -1: 
            return 9;
        case -6: 
            return 2;
        default: 
            return 5;
        }
    }

    [LineNumberTable(new byte[]
    {
        85, 106, 159, 12, 113, 106, 107, 109, 132, 121, 
        131, 158, 131, 121, 130, 158, 130, 124, 130
    })]
    internal override int encode(byte[] buf, int pos)
    {
        // Writes the type byte first, then the payload; each case returns the same count that
        // length gives for that code.
        buf[pos] = (byte) type;
        switch (type)
        {
        case -6: 
            buf[pos + 1] = !((com.ibm.disthub2.impl.matching.selector.BooleanValue) value).booleanValue() ? (byte) 0 : (byte) 1;
            return 2;
        case -4: 
            ArrayUtil.writeInt(buf, pos + 1, ((com.ibm.disthub2.impl.matching.selector.NumericValue) value).intValue());
            return 5;
        case -2: 
            // Floats and doubles are stored as their raw bit patterns, which the byte constructor
            // turns back into numbers.
            ArrayUtil.writeInt(buf, pos + 1, Float.floatToIntBits(((com.ibm.disthub2.impl.matching.selector.NumericValue) value).floatValue()));
            return 5;
        case -5: 
        {
            char[] chrArray = String.instancehelper_toCharArray((string) value);
            int num = UTF.lengthUTF(chrArray, 0, chrArray.Length);
            // The length prefix is the encoded byte count, not the char count, cast to a short.
            ArrayUtil.writeShort(buf, pos + 1, (short) num);
            UTF.charsToUTF(chrArray, 0, buf, pos + 3, chrArray.Length);
            return num + 3;
        }
        case -3: 
            ArrayUtil.writeLong(buf, pos + 1, ((NumericValue) value).longValue());
            return 9;
        case -1: 
            ArrayUtil.writeLong(buf, pos + 1, Double.doubleToLongBits(((com.ibm.disthub2.impl.matching.selector.NumericValue) value).doubleValue()));
            return 9;
        default: 
            // A literal with a code outside the six known ones cannot be encoded.
            throw new IllegalStateException();
        }
    }

    [LineNumberTable(new byte[] { 119, 113, 153 })]
    public override bool equals(object o)
    {
        // Two literals are equal only if the base comparison holds and their values are equal.
        return o is com.ibm.disthub2.impl.matching.selector.Literal && base.equals(o) && Object.instancehelper_equals(((com.ibm.disthub2.impl.matching.selector.Literal) o).value, value);
    }

    [LineNumberTable(176)]
    public override int hashCode()
    {
        // Only value feeds the hash, so equal literals hash alike.
        return Object.instancehelper_hashCode(value);
    }

    [LineNumberTable(new byte[]
    {
        160, 66, 141, 108, 177, 139, 139, 127, 16, 228, 
        59, 230, 72, 223, 8, 223, 13
    })]
    public override string toString()
    {
        // Strings are printed in single quotes with each embedded quote doubled, so it's becomes
        // 'it''s'.
        if (type == -5)
        {
            string str = (string) value;
            if (String.instancehelper_indexOf(str, "'") >= 0)
            {
                for (int index = 0; index < String.instancehelper_length(str); ++index)
                {
                    if (String.instancehelper_charAt(str, index) == 39)
                    {
                        str = new StringBuffer().append(String.instancehelper_substring(str, 0, index + 1)).append('\'').append(String.instancehelper_substring(str, index + 1)).toString();
                        // Skips the quote just inserted so it is not doubled again.
                        ++index;
                    }
                }
                return new StringBuffer().append("'").append(str).append("'").toString();
            }
            return new StringBuffer().append("'").append(value).append("'").toString();
        }
        return Object.instancehelper_toString(value);
    }
}
}
