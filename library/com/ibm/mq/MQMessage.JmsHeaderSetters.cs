/*
 * Maps JMS-style header values onto this message's descriptor fields and its property table. Two
 * byte-array setters copy an identifier into a fixed 24-byte field. The object setters check the
 * value's type, translate it through setMQMDProperty and, for most headers, also keep the original
 * value as a one-element Vector in the properties map under a "jms." or "mcd." key. Bad input is
 * reported as an MQException with MQCC_FAILED and a reason number, and several setters wrap their
 * body so that any mapped Java exception becomes one reason. The non-URI branch of setJMSType
 * reads the format field, so the domain it records depends on format's value at call time.
 */
namespace com.ibm.mq
{
    using System;
    using com.ibm.msg.client.commonservices.trace;
    using java.io;
    using java.util;
    using IKVM.Runtime;

    public partial class MQMessage : MQMD, java.io.DataInput, java.io.DataOutput
    {
        /// <summary>
        /// Builds a new 24-byte array, copies at most the first 24 bytes of b and leaves the rest
        /// zero. A 5-byte input gives those 5 bytes followed by 19 zeros, and a 30-byte input keeps
        /// only its first 24 bytes.
        /// </summary>
        private void setMessageId(byte[] b)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.MQMessage", "setMessageId(byte [ ])", new object[] { b });
            }
            byte[] padded = new byte[24];
            int length = b.Length;
            if (length > 24)
            {
                length = 24;
            }
            int i;
            for (i = 0; i < length; i++)
            {
                padded[i] = b[i];
            }
            for (i = length; i < 24; i++)
            {
                padded[i] = 0;
            }
            // messageId gets the new array, not b itself, so later writes to the caller's array
            // don't reach this field.
            messageId = padded;
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.MQMessage", "setMessageId(byte [ ])");
            }
        }

        /// <summary>
        /// Applies the same 24-byte copy, truncate and zero-fill rule as setMessageId, but stores
        /// the result in correlationId.
        /// </summary>
        private void setCorrelationId(byte[] b)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.MQMessage", "setCorrelationId(byte [ ])", new object[] { b });
            }
            byte[] padded = new byte[24];
            int length = b.Length;
            if (length > 24)
            {
                length = 24;
            }
            int i;
            for (i = 0; i < length; i++)
            {
                padded[i] = b[i];
            }
            for (i = length; i < 24; i++)
            {
                padded[i] = 0;
            }
            correlationId = padded;
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.MQMessage", "setCorrelationId(byte [ ])");
            }
        }

        /// <summary>
        /// Passes the value straight to the UserIdentifier descriptor property with no type check
        /// and adds no properties entry; only a trace data record is written, not entry and exit.
        /// </summary>
        private void setJMSXUserID(object b)
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.MQMessage", "setJMSXUserID(Object)", "setter", b);
            }
            setMQMDProperty("UserIdentifier", b);
        }

        /// <summary>
        /// Accepts a string or a byte array. A string starting with "id:" in any letter case is
        /// read as hex, any other string is encoded as UTF-8 and also kept under jms.Cid, and a
        /// byte array is passed through unchanged.
        /// </summary>
        private void setJMSCorrelationID(object b)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.MQMessage", "setJMSCorrelationID(Object)", new object[] { b });
            }
            // The catch below covers every branch, so an exception that maps to a
            // java.lang.Exception leaves this method as reason 2473 rather than in its original
            // form.
            try
            {
                if (b is string)
                {
                    string text = b.ToString();
                    // The length test keeps Substring(0, 3) in range for strings shorter than
                    // three characters. "ID:414243" passes and sends "414243" to hexToBin.
                    if (text.Length >= 3 && java.lang.String.instancehelper_equalsIgnoreCase(text.Substring(0, 3), "id:"))
                    {
                        text = text.Substring(3, text.Length - 3);
                        setMQMDProperty("correlId", hexToBin(text, 0));
                    }
                    else
                    {
                        try
                        {
                            // Only this plain-string branch records the original value under
                            // jms.Cid; the hex and byte-array branches set correlId alone.
                            setMQMDProperty("correlId", java.lang.String.instancehelper_getBytes(text, "UTF-8"));
                            Vector values = new Vector();
                            values.addElement(b);
                            properties.put("jms.Cid", values);
                        }
                        catch (UnsupportedEncodingException encodingError)
                        {
                            if (Trace.isOn)
                            {
                                Trace.catchBlock(this, "com.ibm.mq.MQMessage", "setJMSCorrelationID(Object)", encodingError, 1);
                            }
                            MQException encodingFailure = new MQException(MQException.MQCC_FAILED, 6106, this);
                            if (Trace.isOn)
                            {
                                Trace.throwing(this, "com.ibm.mq.MQMessage", "setJMSCorrelationID(Object)", encodingFailure, 1);
                            }
                            throw encodingFailure;
                        }
                    }
                }
                else if (b is byte[])
                {
                    // Gives a byte array to the descriptor property as is; no length is checked in
                    // this method.
                    setMQMDProperty("correlId", b);
                }
                else
                {
                    // A value that is neither a string nor a byte array is rejected with reason
                    // 2207 before anything is written.
                    MQException badType = new MQException(MQException.MQCC_FAILED, 2207, this);
                    if (Trace.isOn)
                    {
                        Trace.throwing(this, "com.ibm.mq.MQMessage", "setJMSCorrelationID(Object)", badType, 2);
                    }
                    throw badType;
                }
            }
            catch (System.Exception thrown)
            {
                // MapException gives null for exceptions that don't map to java.lang.Exception;
                // those are rethrown unchanged by the bare throw.
                java.lang.Exception cause = ByteCodeHelper.MapException<java.lang.Exception>(thrown, ByteCodeHelper.MapFlags.None);
                if (cause == null)
                {
                    throw;
                }
                if (Trace.isOn)
                {
                    Trace.catchBlock(this, "com.ibm.mq.MQMessage", "setJMSCorrelationID(Object)", cause, 2);
                }
                MQException failure = new MQException(MQException.MQCC_FAILED, 2473, this);
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.mq.MQMessage", "setJMSCorrelationID(Object)", failure, 3);
                }
                throw failure;
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.MQMessage", "setJMSCorrelationID(Object)");
            }
        }

        /// <summary>
        /// Accepts only a boxed Java Integer. Mode 1 sets persistence to 0 and mode 2 sets it to 1,
        /// and the mode is then kept under jms.Dlv.
        /// </summary>
        private void setJMSDeliveryMode(object b)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.MQMessage", "setJMSDeliveryMode(Object)", new object[] { b });
            }
            if (b is global::java.lang.Integer)
            {
                global::java.lang.Integer integer = (global::java.lang.Integer)b;
                // Only 1 and 2 are accepted. Any other integer throws before jms.Dlv is written,
                // so the table never records a rejected mode.
                if (integer.intValue() == 1)
                {
                    setMQMDProperty("persistence", global::java.lang.Integer.valueOf(0));
                }
                else if (integer.intValue() == 2)
                {
                    setMQMDProperty("persistence", global::java.lang.Integer.valueOf(1));
                }
                else
                {
                    MQException badMode = new MQException(MQException.MQCC_FAILED, 2047, this);
                    if (Trace.isOn)
                    {
                        Trace.throwing(this, "com.ibm.mq.MQMessage", "setJMSDeliveryMode(Object)", badMode, 1);
                    }
                    throw badMode;
                }
                // jms.Dlv keeps the caller's JMS mode, 1 or 2, not the translated persistence
                // value.
                global::java.util.Vector v = new Vector();
                v.addElement(b);
                properties.put("jms.Dlv", v);
            }
            else
            {
                // A value of any type other than Integer, a Long included, is rejected with reason
                // 2473 and changes nothing.
                MQException badType = new MQException(MQException.MQCC_FAILED, 2473, this);
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.mq.MQMessage", "setJMSDeliveryMode(Object)", badType, 2);
                }
                throw badType;
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.MQMessage", "setJMSDeliveryMode(Object)");
            }
        }

        /// <summary>
        /// Stores the value under jms.Dst with no type check and sets no descriptor field.
        /// </summary>
        private void setJMSDestination(object b)
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.MQMessage", "setJMSDestination(Object)", "setter", b);
            }
            Vector vector = new Vector();
            vector.addElement(b);
            properties.put("jms.Dst", vector);
        }

        /// <summary>
        /// Takes an absolute time in milliseconds as a Java Long and turns it into a relative
        /// expiry in tenths of a second.
        /// </summary>
        private void setJMSExpiration(object b)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.MQMessage", "setJMSExpiration(Object)", new object[] { b });
            }
            try
            {
                long expiration;
                if (b is global::java.lang.Long)
                {
                    expiration = ((global::java.lang.Long)b).longValue();
                }
                else
                {
                    MQException badType = new MQException(MQException.MQCC_FAILED, 2473, this);
                    if (Trace.isOn)
                    {
                        Trace.throwing(this, "com.ibm.mq.MQMessage", "setJMSExpiration(Object)", badType, 1);
                    }
                    throw badType;
                }
                // Zero is read as "never expires"; this branch sets unlimited expiry and writes no
                // jms.Exp entry.
                if (expiration == 0L)
                {
                    setMQMDProperty("expiry", UNLIMITED_EXPIRY);
                }
                else
                {
                    // Subtracts the current time, so a time already passed gives a negative
                    // remainder and falls back to unlimited expiry, as does a remainder above
                    // 214748364700 ms.
                    long remaining = expiration - global::java.lang.System.currentTimeMillis();
                    if (remaining < 0L || remaining > 214748364700L)
                    {
                        setMQMDProperty("expiry", UNLIMITED_EXPIRY);
                    }
                    else
                    {
                        // Adds 100 before dividing to round up to whole tenths: 1,250 ms gives
                        // 1350 / 100 = 13, and 0 ms gives 1. The int result is boxed as a Long.
                        setMQMDProperty("expiry", global::java.lang.Long.valueOf((int)((remaining + 100L) / 100L)));
                    }
                    // Every non-zero expiration is kept under jms.Exp, including the ones that
                    // fell back to unlimited expiry.
                    global::java.util.Vector v = new Vector();
                    v.addElement(b);
                    properties.put("jms.Exp", v);
                }
            }
            catch (System.Exception thrown)
            {
                java.lang.Exception cause = ByteCodeHelper.MapException<java.lang.Exception>(thrown, ByteCodeHelper.MapFlags.None);
                if (cause == null)
                {
                    throw;
                }
                if (Trace.isOn)
                {
                    Trace.catchBlock(this, "com.ibm.mq.MQMessage", "setJMSExpiration(Object)", cause);
                }
                MQException failure = new MQException(MQException.MQCC_FAILED, 2473, this);
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.mq.MQMessage", "setJMSExpiration(Object)", failure, 2);
                }
                throw failure;
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.MQMessage", "setJMSExpiration(Object)");
            }
        }

        /// <summary>
        /// Sets the message id from a string with an "ID:" prefix in any letter case, read as hex,
        /// or from a byte array. A string without that prefix leaves MsgId and the properties
        /// unchanged.
        /// </summary>
        private void setJMSMessageID(object b)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.MQMessage", "setJMSMessageID(Object)", new object[] { b });
            }
            try
            {
                if (b is string)
                {
                    string s = b.ToString();
                    // The length test keeps Substring(0, 3) in range; "ID:0A1B" sends "0A1B" to
                    // hexToBin.
                    if (s.Length >= 3 && java.lang.String.instancehelper_equalsIgnoreCase(s.Substring(0, 3), "ID:"))
                    {
                        s = s.Substring(3, s.Length - 3);
                        setMQMDProperty("MsgId", hexToBin(s, 0));
                    }
                }
                else if (b is byte[])
                {
                    setMQMDProperty("MsgId", b);
                }
                else
                {
                    MQException badType = new MQException(MQException.MQCC_FAILED, 2473, this);
                    if (Trace.isOn)
                    {
                        Trace.throwing(this, "com.ibm.mq.MQMessage", "setJMSMessageID(Object)", badType, 1);
                    }
                    throw badType;
                }
            }
            catch (System.Exception thrown)
            {
                java.lang.Exception cause = ByteCodeHelper.MapException<java.lang.Exception>(thrown, ByteCodeHelper.MapFlags.None);
                if (cause == null)
                {
                    throw;
                }
                if (Trace.isOn)
                {
                    Trace.catchBlock(this, "com.ibm.mq.MQMessage", "setJMSMessageID(Object)", cause);
                }
                // Exceptions that map to java.lang.Exception, the type rejection above included if
                // it maps, leave as reason 2206 rather than 2473.
                MQException failure = new MQException(MQException.MQCC_FAILED, 2206, this);
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.mq.MQMessage", "setJMSMessageID(Object)", failure, 2);
                }
                throw failure;
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.MQMessage", "setJMSMessageID(Object)");
            }
        }

        /// <summary>
        /// Requires a boxed Integer and passes it to the priority property; no range check is made
        /// here.
        /// </summary>
        private void setJMSPriority(object b)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.MQMessage", "setJMSPriority(Object)", new object[] { b });
            }
            if (b is global::java.lang.Integer)
            {
                setMQMDProperty("priority", b);
                // A priority of 4 sets only the descriptor field and adds no jms.Pri entry. A
                // priority of 7, for example, sets both.
                if (((global::java.lang.Integer)b).intValue() != 4)
                {
                    global::java.util.Vector v = new Vector();
                    v.addElement(b);
                    properties.put("jms.Pri", v);
                }
            }
            else
            {
                MQException badType = new MQException(MQException.MQCC_FAILED, 2473, this);
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.mq.MQMessage", "setJMSPriority(Object)", badType);
                }
                throw badType;
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.MQMessage", "setJMSPriority(Object)");
            }
        }

        /// <summary>
        /// Splits a reply-to URI into queue-manager and queue names, or takes the whole trimmed
        /// string as the queue name.
        /// </summary>
        private void setJMSReplyTo(object b)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.MQMessage", "setJMSReplyTo(Object)", new object[] { b });
            }
            // ToString runs before the try, so an exception from it leaves the method without the
            // reason-2473 conversion below.
            string value = b.ToString();
            try
            {
                if (value.StartsWith(replyToURI, StringComparison.Ordinal))
                {
                    string[] parts = java.lang.String.instancehelper_split(java.lang.String.instancehelper_trim(value), "/");
                    if (parts[2].Length != 0)
                    {
                        setMQMDProperty("ReplyToQMgr", parts[2]);
                    }
                    setMQMDProperty("ReplyToQ", parts[3]);
                }
                else
                {
                    // Whitespace is trimmed only from the descriptor copy; jms.Rto keeps the
                    // original object.
                    setMQMDProperty("ReplyToQ", java.lang.String.instancehelper_trim(value));
                }
                Vector vector = new Vector();
                vector.addElement(b);
                properties.put("jms.Rto", vector);
            }
            catch (System.Exception thrown)
            {
                java.lang.Exception cause = ByteCodeHelper.MapException<java.lang.Exception>(thrown, ByteCodeHelper.MapFlags.None);
                if (cause == null)
                {
                    throw;
                }
                if (Trace.isOn)
                {
                    Trace.catchBlock(this, "com.ibm.mq.MQMessage", "setJMSReplyTo(Object)", cause);
                }
                MQException failure = new MQException(MQException.MQCC_FAILED, 2473, this);
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.mq.MQMessage", "setJMSReplyTo(Object)", failure);
                }
                throw failure;
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.MQMessage", "setJMSReplyTo(Object)");
            }
        }

        /// <summary>
        /// Stores a message type either as a plain name or as a URI that is split into message
        /// domain, set, type and format entries under "mcd." keys.
        /// </summary>
        private void setJMSType(object b)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.MQMessage", "setJMSType(Object)", new object[] { b });
            }
            string value = b.ToString();
            // For a plain name, only mcd.Type and mcd.Msd are written; mcd.Set and mcd.Fmt are
            // left as they were.
            if (!value.StartsWith(mcdURI, StringComparison.Ordinal))
            {
                Vector vector = new Vector();
                vector.addElement(b);
                Vector vector2 = new Vector();
                properties.put("mcd.Type", vector);
                string messageDomain;
                // The comparison uses the eight-character form with trailing spaces, so "MQSTR"
                // without the padding selects jms_bytes.
                if ("MQSTR   ".Equals(format))
                {
                    messageDomain = "jms_text";
                }
                else
                {
                    messageDomain = "jms_bytes";
                }
                vector2.addElement(messageDomain);
                properties.put("mcd.Msd", vector2);
            }
            else
            {
                try
                {
                    string[] parts = java.lang.String.instancehelper_split(value, "[/?=]");
                    string messageDomain = parts[2];
                    string messageSet = parts[3];
                    string messageType = parts[4];
                    // If element 5 is not the word "format" in any letter case, the format is
                    // null, and mcd.Fmt then holds a null element.
                    string messageFormat = java.lang.String.instancehelper_equalsIgnoreCase(parts[5], "format") ? parts[6] : null;
                    // An empty domain is chosen from the URI's own format, not from the message's
                    // format field as in the plain-name branch.
                    if (messageDomain.Length == 0)
                    {
                        if ("MQSTR   ".Equals(messageFormat))
                        {
                            messageDomain = "jms_text";
                        }
                        else
                        {
                            messageDomain = "jms_bytes";
                        }
                    }
                    Vector vector3 = new Vector();
                    vector3.addElement(messageType);
                    properties.put("mcd.Type", vector3);
                    Vector vector4 = new Vector();
                    vector4.addElement(messageSet);
                    properties.put("mcd.Set", vector4);
                    Vector vector5 = new Vector();
                    vector5.addElement(messageFormat);
                    properties.put("mcd.Fmt", vector5);
                    Vector vector6 = new Vector();
                    vector6.addElement(messageDomain);
                    properties.put("mcd.Msd", vector6);
                }
                catch (System.Exception thrown)
                {
                    java.lang.Exception cause = ByteCodeHelper.MapException<java.lang.Exception>(thrown, ByteCodeHelper.MapFlags.None);
                    if (cause == null)
                    {
                        throw;
                    }
                    if (Trace.isOn)
                    {
                        Trace.catchBlock(this, "com.ibm.mq.MQMessage", "setJMSType(Object)", cause);
                    }
                    MQException failure = new MQException(MQException.MQCC_FAILED, 2473, this);
                    if (Trace.isOn)
                    {
                        Trace.throwing(this, "com.ibm.mq.MQMessage", "setJMSType(Object)", failure);
                    }
                    throw failure;
                }
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.MQMessage", "setJMSType(Object)");
            }
        }

        /// <summary>
        /// Accepts only a boxed Java Long and keeps it under jms.Tms; no descriptor field is set,
        /// and any other type is rejected with reason 2473.
        /// </summary>
        private void setJMSTimeStamp(object b)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.MQMessage", "setJMSTimeStamp(Object)", new object[] { b });
            }
            if (b is global::java.lang.Long)
            {
                global::java.util.Vector v = new Vector();
                v.addElement(b);
                properties.put("jms.Tms", v);
            }
            else
            {
                MQException badType = new MQException(MQException.MQCC_FAILED, 2473, this);
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.mq.MQMessage", "setJMSTimeStamp(Object)", badType);
                }
                throw badType;
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.MQMessage", "setJMSTimeStamp(Object)");
            }
        }
    }
}
