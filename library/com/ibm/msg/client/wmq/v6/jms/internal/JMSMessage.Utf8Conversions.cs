/*
 * Turns raw message bytes into strings and numbers, and records some header values on the message.
 * unsafeUTF8ToString decodes a UTF-8 field in one of two ways. Input with no byte above 127 goes
 * byte by byte through safeUTF8ToString, which expands character references as it goes. Any other
 * input gets a full UTF-8 decode followed by expandRefs, and both paths throw message-format
 * exceptions on an unknown reference. utf8ToInt and utf8ToLong parse decimal fields with a
 * digit-only fast path, while the setters keep destination and correlator values in fields the
 * rest of the class reads.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.ibm.msg.client.commonservices.trace;
using IKVM.Attributes;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
    public abstract partial class JMSMessage : java.lang.Object, com.ibm.msg.client.jms.JmsPropertyContext, com.ibm.msg.client.jms.JmsReadablePropertyContext, java.io.Serializable.__Interface, java.util.Map, com.ibm.msg.client.provider.ProviderMessage, ISerializable
    {
        /// <summary>
        /// Stores the destination only as a name bound to a session, clearing any destination
        /// object. A null name clears the destination. A non-null name needs a session that matches
        /// any factory already recorded, else reason 1001 is thrown.
        /// </summary>
        [Throws(new string[] { "javax.jms.JMSException" })]
        private void _setJMSDestinationAsString(MQSession session, string destinationName)
        {
            /* trace:method_entry */ if (Trace.isOn) { Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_setJMSDestinationAsString(MQSession,String)", new object[] { session, destinationName }); }
            if (destinationName == null)
            {
                this.destination = null;
                this.destinationString = null;
                // The factory is dropped unless replyToString is set while replyTo is null; in
                // that case it is kept.
                if (this.replyTo != null || this.replyToString == null)
                {
                    this.destinationFactory = null;
                }
            }
            else
            {
                // A message binds to one factory: a missing session is refused, and so is a
                // session that differs from the recorded one.
                if (session == null || (this.destinationFactory != null && session != this.destinationFactory))
                {
                    /* trace:data */ if (Trace.isOn) { Trace.traceData(this, "Internal error: Invalid destination factory, or did not match existing df", null); }
                    javax.jms.JMSException ex = this.newJMSException(1001);
                    /* trace:throwing */ if (Trace.isOn) { Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_setJMSDestinationAsString(MQSession,String)", ex); }
                    throw ex;
                }
                // The cached destination object is cleared so that only the new string describes
                // the destination.
                this.destination = null;
                this.destinationString = destinationName;
                this.destinationFactory = session;
            }
            /* trace:method_exit */ if (Trace.isOn) { Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_setJMSDestinationAsString(MQSession,String)"); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual javax.jms.JMSException newMessageFormatException(int reason)
        {
            /* trace:method_entry */ if (Trace.isOn) { Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "newMessageFormatException(int)", new object[] { java.lang.Integer.valueOf(reason) }); }
            // The error text and the native key are both looked up by the same reason code, so the
            // exception carries both.
            string message = this.jmsStrings.getErrorMessage(reason);
            LinkedMessageFormatReasonException exception = new LinkedMessageFormatReasonException(this, message, this.jmsStrings.getNativeKey(reason));
            /* trace:method_exit */ if (Trace.isOn) { Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "newMessageFormatException(int)", exception); }
            return exception;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "javax.jms.JMSException" })]
        private string safeUTF8ToString(byte[] bytes, int offset, int length)
        {
            /* trace:method_entry */ if (Trace.isOn) { Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "safeUTF8ToString(byte [ ],int,int)", new object[] { bytes, java.lang.Integer.valueOf(offset), java.lang.Integer.valueOf(length) }); }
            // The output never needs more chars than there are input bytes, because each byte
            // yields at most one char and a whole reference collapses to one.
            char[] chars = new char[length];
            int index = offset;
            int count = 0;
            bool inReference = false;
            int reference = 0;
            // Works as a small state machine. Outside a reference each byte becomes one char, and
            // byte 38 enters reference mode. Inside a reference, bytes are packed into reference
            // until byte 59 closes it.
            while (index - offset < length)
            {
                int current = (sbyte)bytes[index];
                if (inReference)
                {
                    if (current == 59)
                    {
                        inReference = false;
                        char expanded;
                        switch (reference)
                        {
                            // Each case is the packed value of one accepted reference name; any
                            // other packed value throws reason 1012 and stops decoding.
                            case 26484:
                                expanded = '>';
                                break;
                            case 27764:
                                expanded = '<';
                                break;
                            case 6385008:
                                expanded = '&';
                                break;
                            case 1634758515:
                                expanded = '\'';
                                break;
                            case 1903521652:
                                expanded = '"';
                                break;
                            default:
                                javax.jms.JMSException ex = this.newMessageFormatException(1012);
                                /* trace:throwing */ if (Trace.isOn) { Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "safeUTF8ToString(byte [ ],int,int)", ex); }
                                throw ex;
                        }
                        chars[count] = expanded;
                        count++;
                    }
                    else
                    {
                        // Sign-extended bytes are brought back to 0..255 before packing, so no
                        // stray high bits are added.
                        if (current < 0)
                        {
                            current += 256;
                        }
                        // Packs one byte at a time: bytes 0x01 then 0x02 give (1 << 8) + 2 = 258.
                        // A name longer than four bytes loses its earliest bytes to the int's 32
                        // bits.
                        reference <<= 8;
                        reference += current;
                    }
                }
                else if (current == 38)
                {
                    inReference = true;
                    reference = 0;
                }
                else
                {
                    // Because of the sbyte cast, only bytes 0..127 map to the same char value;
                    // unsafeUTF8ToString calls this method only when no byte is negative.
                    chars[count] = (char)(sbyte)bytes[index];
                    count++;
                }
                index++;
            }
            // Only the first count chars are used, which drops the space left over by collapsed
            // references.
            string text = java.lang.String.newhelper(chars, 0, count);
            /* trace:method_exit */ if (Trace.isOn) { Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "safeUTF8ToString(byte [ ],int,int)", text); }
            return text;
        }

        /// <summary>
        /// Parses a decimal field: bytes for "407" run as 0*10+4=4, then 4*10+0=40, then
        /// 40*10+7=407. An empty field yields 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private long utf8ToLong(byte[] bytes, int offset, int length)
        {
            /* trace:method_entry */ if (Trace.isOn) { Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "utf8ToLong(byte [ ],int,int)", new object[] { bytes, java.lang.Integer.valueOf(offset), java.lang.Integer.valueOf(length) }); }
            int end = length + offset;
            long result = 0L;
            for (int index = offset; index < end; index++)
            {
                // Subtracting 48 maps digit bytes to 0..9. Any other byte, such as a leading minus
                // sign, sends the whole field to Long.parseLong, which handles signs and throws
                // NumberFormatException on text it rejects.
                int digit = (sbyte)bytes[index] - 48;
                if (digit >= 0 && digit < 10)
                {
                    result = result * 10L + digit;
                }
                else
                {
                    char[] chars = new char[length];
                    for (int i = 0; i < length; i++)
                    {
                        chars[i] = (char)(sbyte)bytes[offset + i];
                    }
                    // The fallback rebuilds the whole field as chars and parses it from the start,
                    // discarding the partial result.
                    long parsed = java.lang.Long.parseLong(java.lang.String.newhelper(chars));
                    /* trace:method_exit */ if (Trace.isOn) { Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "utf8ToLong(byte [ ],int,int)", java.lang.Long.valueOf(parsed), 1); }
                    return parsed;
                }
            }
            /* trace:method_exit */ if (Trace.isOn) { Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "utf8ToLong(byte [ ],int,int)", java.lang.Long.valueOf(result), 2); }
            return result;
        }

        /// <summary>
        /// Same algorithm as utf8ToLong but in int arithmetic: "-5" fails the digit test on its
        /// first byte and is parsed by Integer.parseInt as -5.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int utf8ToInt(byte[] bytes, int offset, int length)
        {
            /* trace:method_entry */ if (Trace.isOn) { Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "utf8ToInt(byte [ ],int,int)", new object[] { bytes, java.lang.Integer.valueOf(offset), java.lang.Integer.valueOf(length) }); }
            int end = length + offset;
            int result = 0;
            for (int index = offset; index < end; index++)
            {
                int digit = (sbyte)bytes[index] - 48;
                if (digit >= 0 && digit < 10)
                {
                    result = result * 10 + digit;
                }
                else
                {
                    char[] chars = new char[length];
                    for (int i = 0; i < length; i++)
                    {
                        chars[i] = (char)(sbyte)bytes[offset + i];
                    }
                    int parsed = java.lang.Integer.parseInt(java.lang.String.newhelper(chars));
                    /* trace:method_exit */ if (Trace.isOn) { Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "utf8ToInt(byte [ ],int,int)", java.lang.Integer.valueOf(parsed), 1); }
                    return parsed;
                }
            }
            /* trace:method_exit */ if (Trace.isOn) { Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "utf8ToInt(byte [ ],int,int)", java.lang.Integer.valueOf(result), 2); }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "javax.jms.JMSException" })]
        private string unsafeUTF8ToString(byte[] bytes, int offset, int length)
        {
            /* trace:method_entry */ if (Trace.isOn) { Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "unsafeUTF8ToString(byte [ ],int,int)", new object[] { bytes, java.lang.Integer.valueOf(offset), java.lang.Integer.valueOf(length) }); }
            // Picks a decoder by scanning for a byte with the high bit set. Finding one means
            // multi-byte UTF-8, so the whole field is decoded with the UTF8 charset and then
            // passed to expandRefs. Otherwise the byte-wise safeUTF8ToString is used.
            try
            {
                for (int i = 0; i < length; i++)
                {
                    if ((sbyte)bytes[i + offset] < 0)
                    {
                        string text = this.expandRefs(java.lang.String.newhelper(bytes, offset, length, "UTF8"));
                        /* trace:method_exit */ if (Trace.isOn) { Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "unsafeUTF8ToString(byte [ ],int,int)", text, 1); }
                        return text;
                    }
                }
                string text2 = this.safeUTF8ToString(bytes, offset, length);
                /* trace:method_exit */ if (Trace.isOn) { Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "unsafeUTF8ToString(byte [ ],int,int)", text2, 2); }
                return text2;
            }
            catch (javax.jms.JMSException e)
            {
                /* trace:catch */ if (Trace.isOn) { Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "unsafeUTF8ToString(byte [ ],int,int)", e, 1); }
                /* trace:throwing */ if (Trace.isOn) { Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "unsafeUTF8ToString(byte [ ],int,int)", e, 1); }
                // A JMSException from reference expansion passes through unchanged and is only
                // traced.
                throw;
            }
            catch (java.io.UnsupportedEncodingException e2)
            {
                /* trace:catch */ if (Trace.isOn) { Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "unsafeUTF8ToString(byte [ ],int,int)", e2, 2); }
                // A missing UTF8 charset is reported with reason 1012, the same reason the
                // byte-wise path uses for an unknown reference.
                javax.jms.JMSException ex = this.newMessageFormatException(1012);
                /* trace:throwing */ if (Trace.isOn) { Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "unsafeUTF8ToString(byte [ ],int,int)", ex, 2); }
                throw ex;
            }
        }

        /// <summary>
        /// The correlator value lives in armCorrelator. The properties map only gets the
        /// HELD_INTERNAL marker under the property name, so the map records that the property
        /// exists while its value is held in the field.
        /// </summary>
        public virtual void _setJMSIBMArmCorrelator(string correlator)
        {
            /* trace:method_entry */ if (Trace.isOn) { Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_setJMSIBMArmCorrelator(String)", new object[] { correlator }); }
            this.armCorrelator = correlator;
            this.properties.put("JMS_IBM_ArmCorrelator", JMSMessage.HELD_INTERNAL);
            /* trace:method_exit */ if (Trace.isOn) { Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_setJMSIBMArmCorrelator(String)"); }
        }

        /// <summary>
        /// Same pattern as the Arm correlator: the value goes in wrmCorrelator and the marker under
        /// JMS_IBM_RMCorrelator.
        /// </summary>
        public virtual void _setJMSIBMWrmCorrelator(string correlator)
        {
            /* trace:method_entry */ if (Trace.isOn) { Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_setJMSIBMWrmCorrelator(String)", new object[] { correlator }); }
            this.wrmCorrelator = correlator;
            this.properties.put("JMS_IBM_RMCorrelator", JMSMessage.HELD_INTERNAL);
            /* trace:method_exit */ if (Trace.isOn) { Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_setJMSIBMWrmCorrelator(String)"); }
        }

        /// <summary>
        /// Replaces character references in already decoded text, so "a&amp;lt;b" becomes "a&lt;b";
        /// all other chars are copied unchanged. An unknown reference throws reason 1016.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "javax.jms.JMSException" })]
        internal virtual string expandRefs(string value)
        {
            /* trace:method_entry */ if (Trace.isOn) { Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "expandRefs(String)", new object[] { value }); }
            if (java.lang.String.instancehelper_length(value) == 0)
            {
                string text = "";
                /* trace:method_exit */ if (Trace.isOn) { Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "expandRefs(String)", text, 1); }
                return text;
            }
            // The result is never longer than the input, so the buffer is sized to the input
            // length.
            java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer(java.lang.String.instancehelper_length(value));
            for (int i = 0; i < java.lang.String.instancehelper_length(value); i++)
            {
                int current = java.lang.String.instancehelper_charAt(value, i);
                if (38 == current)
                {
                    // Each name is tested by comparing a fixed-length substring after character
                    // 38: three chars for lt and gt, four for amp, five for apos and quot. The
                    // index then skips the name, so the loop's i++ lands just past the semicolon.
                    string text2 = java.lang.String.instancehelper_substring(value, i + 1, i + 4);
                    if (java.lang.String.instancehelper_equals(text2, "lt;"))
                    {
                        stringBuffer.append('<');
                        i += 3;
                    }
                    else if (java.lang.String.instancehelper_equals(text2, "gt;"))
                    {
                        stringBuffer.append('>');
                        i += 3;
                    }
                    else if (java.lang.String.instancehelper_equals(java.lang.String.instancehelper_substring(value, i + 1, i + 5), "amp;"))
                    {
                        stringBuffer.append("&");
                        i += 4;
                    }
                    else if (java.lang.String.instancehelper_equals(java.lang.String.instancehelper_substring(value, i + 1, i + 6), "apos;"))
                    {
                        stringBuffer.append("'");
                        i += 5;
                    }
                    else if (java.lang.String.instancehelper_equals(java.lang.String.instancehelper_substring(value, i + 1, i + 6), "quot;"))
                    {
                        stringBuffer.append('"');
                        i += 5;
                    }
                    else if (java.lang.String.instancehelper_equals(java.lang.String.instancehelper_substring(value, i + 1, i + 3), "#x"))
                    {
                        // A hexadecimal character reference, as backReference writes for a
                        // surrogate pair.
                        int end = java.lang.String.instancehelper_indexOf(value, ';', i);
                        // Parses the hex digits between "#x" and the semicolon as a code point.
                        // toChars returns two chars for values above 0xFFFF, so &#x1F600; gives a
                        // surrogate pair. Setting i to the semicolon lets i++ move past it.
                        stringBuffer.append(java.lang.Character.toChars(java.lang.Integer.parseInt(java.lang.String.instancehelper_substring(value, i + 3, end), 16)));
                        i = end;
                    }
                    else
                    {
                        // The message detail is the ampersand plus the three chars that were
                        // compared, not necessarily the full reference name.
                        javax.jms.JMSException ex = this.newMessageFormatException(1016, "&" + text2);
                        /* trace:throwing */ if (Trace.isOn) { Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "expandRefs(String)", ex); }
                        throw ex;
                    }
                }
                else
                {
                    stringBuffer.append((char)current);
                }
            }
            string text3 = stringBuffer.toString();
            /* trace:method_exit */ if (Trace.isOn) { Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "expandRefs(String)", text3, 2); }
            return text3;
        }
    }
}
