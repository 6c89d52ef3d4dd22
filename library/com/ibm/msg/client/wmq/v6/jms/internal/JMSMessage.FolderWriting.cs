/*
 * Copies provider messages into new JMSMessage objects and converts message state to and from the
 * tagged folder strings <jms>, <mcd>, <psc>, <usr> and <mqext>. _copyFromMessage picks a body-copy
 * strategy by message type, then copies a few headers and every property it can. The _get…Folder
 * methods read the shared instance fields (timestamp, expiration, priority, deliveryMode,
 * properties and the msDomain/messageClass fields) and write elements through formatElement.
 * _parseJmsFolder reverses _getJmsFolder, using deformatElement and the supplied MQSession to
 * rebuild header fields and group properties. Each method writes trace entry and exit records when
 * tracing is on.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
    public abstract partial class JMSMessage : global::java.lang.Object, global::com.ibm.msg.client.jms.JmsPropertyContext, global::com.ibm.msg.client.jms.JmsReadablePropertyContext, global::java.io.Serializable.__Interface, global::java.util.Map, global::com.ibm.msg.client.provider.ProviderMessage, ISerializable
    {
        /// <summary>
        /// Builds a new message of the same kind as inputMsg through the session, which must be an
        /// MQSession (the casts throw otherwise). Types are tested in order: text, bytes, map,
        /// stream, object; anything else becomes a plain message with no body. After the body, the
        /// method copies JMSType, correlation ID, reply-to and the properties. For bytes and stream
        /// messages it resets the input first, so the input's read position is moved and left at
        /// the end.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.@NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
        public static JMSMessage _copyFromMessage(global::com.ibm.msg.client.provider.ProviderSession session, global::com.ibm.msg.client.provider.ProviderMessage inputMsg)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_copyFromMessage(ProviderSession,ProviderMessage)", new object[] { session, inputMsg });
            JMSMessage result;
            if (inputMsg is global::com.ibm.msg.client.provider.ProviderTextMessage)
            {
                // The text body is copied by handing the string from getText straight to setText.
                global::com.ibm.msg.client.provider.ProviderTextMessage outputMsg = ((MQSession)session).createTextMessage();
                outputMsg.setText(((global::com.ibm.msg.client.provider.ProviderTextMessage)inputMsg).getText());
                result = (JMSMessage)outputMsg;
            }
            else
            {
                if (inputMsg is global::com.ibm.msg.client.provider.ProviderBytesMessage)
                {
                    global::com.ibm.msg.client.provider.ProviderBytesMessage outputMsg = ((MQSession)session).createBytesMessage();
                    ((JMSBytesMessage)inputMsg).reset();
                    // The bytes body is copied in chunks of up to 4000 bytes after reset rewinds
                    // the input to its start. For example, a 9000-byte body is written as 4000,
                    // 4000 and 1000 bytes, and the next read returns a negative count, which ends
                    // the loop.
                    byte[] buffer = new byte[4000];
                    for (; ; )
                    {
                        int count = ((JMSBytesMessage)inputMsg).readBytes(buffer);
                        if (count < 0)
                            break;
                        ((JMSBytesMessage)outputMsg).writeBytes(buffer, 0, count);
                    }
                    result = (JMSMessage)outputMsg;
                }
                else
                {
                    if (inputMsg is global::com.ibm.msg.client.provider.ProviderMapMessage)
                    {
                        global::com.ibm.msg.client.provider.ProviderMapMessage outputMsg = ((MQSession)session).createMapMessage();
                        // Every map entry is copied by name through getObject/setObject, so each
                        // value keeps the object type the input reports for it.
                        global::java.util.Enumeration names = ((global::com.ibm.msg.client.provider.ProviderMapMessage)inputMsg).getMapNames();
                        while (names.hasMoreElements())
                        {
                            string currentName = (string)names.nextElement();
                            outputMsg.setObject(currentName, ((global::com.ibm.msg.client.provider.ProviderMapMessage)inputMsg).getObject(currentName));
                        }
                        result = (JMSMessage)outputMsg;
                    }
                    else
                    {
                        if (inputMsg is global::com.ibm.msg.client.provider.ProviderStreamMessage)
                        {
                            // The stream body is copied one item at a time with
                            // readObject/writeObject after reset. The loop has no exit condition:
                            // reading past the last item throws MessageEOFException, and the catch
                            // below treats that as the normal end. Any other exception leaves the
                            // method.
                            global::com.ibm.msg.client.provider.ProviderStreamMessage outputMsg = ((MQSession)session).createStreamMessage();
                            ((global::com.ibm.msg.client.provider.ProviderStreamMessage)inputMsg).reset();
                            try
                            {
                                for (; ; )
                                {
                                    outputMsg.writeObject(((global::com.ibm.msg.client.provider.ProviderStreamMessage)inputMsg).readObject());
                                }
                            }
                            catch (global::javax.jms.MessageEOFException x)
                            {
                                // Reaching the end of the stream is expected here, so the
                                // exception is only traced and the copy carries on.
                                global::javax.jms.MessageEOFException tE_1 = global::IKVM.Runtime.ByteCodeHelper.MapException<global::javax.jms.MessageEOFException>(x, global::IKVM.Runtime.ByteCodeHelper.MapFlags.NoRemapping);
                                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                                {
                                    global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock("com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_copyFromMessage(ProviderSession,ProviderMessage)", tE_1, 1);
                                }
                            }
                            result = (JMSMessage)outputMsg;
                        }
                        else
                        {
                            if (inputMsg is global::com.ibm.msg.client.provider.ProviderObjectMessage)
                            {
                                JMSObjectMessage outputMsg = (JMSObjectMessage)((MQSession)session).createObjectMessage();
                                // The payload object returned by getObject is passed as-is to
                                // setObject on the new message.
                                global::java.io.Serializable payload = ((JMSObjectMessage)inputMsg).getObject();
                                outputMsg.setObject(payload);
                                result = outputMsg;
                            }
                            else
                            {
                                // Message types not matched above get a body-less message, so only
                                // the headers and properties below are carried over.
                                result = (JMSMessage)((MQSession)session).createMessage();
                            }
                        }
                    }
                }
            }
            // This method copies only JMSType, correlation ID and reply-to. Destination, priority,
            // delivery mode, expiration and timestamp are not set here. Reply-to is carried as its
            // string form.
            result.setJMSType(inputMsg.getJMSType());
            result.setJMSCorrelationID(inputMsg.getJMSCorrelationID());
            string replyTo = inputMsg.getJMSReplyToAsString();
            result.setJMSReplyToAsString(replyTo);
            {
                // Properties are copied one at a time so that a single bad property does not abort
                // the whole copy. A Java exception from get or set drops just that property, with
                // a warning when tracing is on.
                global::java.util.Enumeration names = inputMsg.getPropertyNames();
                while (names.hasMoreElements())
                {
                    string currentName = (string)names.nextElement();
                    try
                    {
                        result.setObjectProperty(currentName, inputMsg.getObjectProperty(currentName));
                    }
                    catch (global::System.Exception x)
                    {
                        // Exceptions that do not map to java.lang.Exception (a null result) are
                        // rethrown unchanged. Only mapped Java exceptions are swallowed.
                        global::java.lang.Exception xe = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(x, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                        if (xe == null)
                            throw;
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        {
                            global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock("com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_copyFromMessage(ProviderSession,ProviderMessage)", xe, 2);
                        }
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        {
                            global::com.ibm.msg.client.commonservices.trace.Trace.traceData("com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "warning: property " + currentName + " discarded", null);
                        }
                    }
                }
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_copyFromMessage(ProviderSession,ProviderMessage)", result);
            return result;
        }

        /// <summary>
        /// Builds the &lt;jms&gt; folder from header fields, writing elements in a fixed order:
        /// Dst, Rto, Tms, Exp, Cid, Pri, Dlv, Gid, Seq. Only Dst is required. The other elements
        /// are left out when they hold the value treated as the default or are absent.
        /// persistenceFromMD changes only the rule for Dlv.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.@NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
        public virtual string _getJmsFolder(bool persistenceFromMD)
        {
            // The flag is turned into 0/1 so that the Dlv condition below can test both of its
            // states explicitly.
            int tempPersistenceFromMD = persistenceFromMD ? 1 : 0;
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_getJmsFolder(boolean)", new object[] { global::java.lang.Boolean.valueOf(tempPersistenceFromMD != 0) });
            global::java.lang.StringBuffer sb = new global::java.lang.StringBuffer(100);
            sb.append("<jms>");
            global::System.String destName = getJMSDestinationAsString();
            // A destination is mandatory. Without one, error 1001 is thrown before anything is
            // returned.
            if (destName == null)
            {
                global::javax.jms.JMSException ex = newJMSException(1001);
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_getJmsFolder(boolean)", ex);
                throw ex;
            }
            formatElement("Dst", destName, sb);
            global::System.String replyTo = getJMSReplyToAsString();
            if (replyTo != null)
            {
                formatElement("Rto", replyTo, sb);
            }
            // Any timestamp of 0 or more is written. Only negative timestamps are left out.
            if (timestamp >= 0)
            {
                sb.append("<Tms>");
                sb.append(global::java.lang.String.valueOf(timestamp));
                sb.append("</Tms>");
            }
            // An expiration of 0 is left out, which matches the JMS convention that 0 means the
            // message does not expire.
            if (expiration != 0)
            {
                sb.append("<Exp>");
                sb.append(global::java.lang.String.valueOf(expiration));
                sb.append("</Exp>");
            }
            // Correlation IDs beginning with "ID:" are never written here. For example,
            // "ID:414243" is omitted, while "order-17" produces a Cid element.
            if (correlationId != null && !global::java.lang.String.instancehelper_startsWith(correlationId, "ID:"))
            {
                formatElement("Cid", correlationId, sb);
            }
            // Priority 4, the JMS default, is omitted. Priority 7 is written raw as
            // "<Pri>7</Pri>", with no formatElement encoding.
            if (priority != 4)
            {
                sb.append("<Pri>");
                sb.append(priority);
                sb.append("</Pri>");
            }
            // When persistenceFromMD is false, Dlv is written unless hideDeliveryMode is set. When
            // it is true, Dlv is written only if deliveryMode is not 2 (JMS PERSISTENT). For
            // example, with the flag true, mode 1 gives "<Dlv>1</Dlv>" and mode 2 gives nothing.
            if (tempPersistenceFromMD == 0 && !hideDeliveryMode || tempPersistenceFromMD == 1 && deliveryMode != 2)
            {
                sb.append("<Dlv>");
                sb.append(deliveryMode);
                sb.append("</Dlv>");
            }
            // A JMSXGroupID property is written only when it is a string. Values of any other type
            // are skipped without error.
            object groupID = getObjectProperty("JMSXGroupID");
            if (groupID is global::System.String)
            {
                formatElement("Gid", groupID, sb);
            }
            // A JMSXGroupSeq property is written only when it is an Integer. It goes through the
            // four-argument formatElement overload with an empty second argument and the number's
            // text.
            object groupSequence = getObjectProperty("JMSXGroupSeq");
            if (groupSequence is global::java.lang.Integer)
            {
                formatElement("Seq", "", global::java.lang.Object.instancehelper_toString(groupSequence), sb);
            }
            sb.append("</jms>");
            string result = sb.toString();
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_getJmsFolder(boolean)", result);
            return result;
        }

        /// <summary>
        /// Returns the &lt;mcd&gt; folder. When neither msDomain nor type is set, a prebuilt
        /// constant is chosen by messageClass. Otherwise the folder is assembled from msDomain
        /// (with Set, Type and Fmt) or from messageClass (with Type). A text message with a null
        /// body gets a nil msgbody element on both paths.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.@NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
        public virtual string _getMcdFolder()
        {
            // This local always holds true and shadows the field of the same name. Each test of
            // the form this.isNullMessage == isNullMessage therefore just checks whether the field
            // is true.
            bool isNullMessage = true;
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_getMcdFolder()");
            if (msDomain == null && type == null)
            {
                // This first test compares messageClass with CLASS_TEXT by reference. The later
                // tests compare by value with equals.
                if (messageClass == (object)CLASS_TEXT && this.isNullMessage == isNullMessage)
                {
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_getMcdFolder()", MCD_CLASS_TEXT_NULL_MSG, 1);
                    return MCD_CLASS_TEXT_NULL_MSG;
                }
                if (global::java.lang.String.instancehelper_equals(CLASS_TEXT, messageClass) && !this.isNullMessage)
                {
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_getMcdFolder()", MCD_CLASS_TEXT, 2);
                    return MCD_CLASS_TEXT;
                }
                if (global::java.lang.String.instancehelper_equals(CLASS_BYTES, messageClass))
                {
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_getMcdFolder()", MCD_CLASS_BYTES, 3);
                    return MCD_CLASS_BYTES;
                }
                if (global::java.lang.String.instancehelper_equals(CLASS_NONE, messageClass))
                {
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_getMcdFolder()", MCD_CLASS_NONE, 4);
                    return MCD_CLASS_NONE;
                }
                if (global::java.lang.String.instancehelper_equals(CLASS_OBJECT, messageClass))
                {
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_getMcdFolder()", MCD_CLASS_OBJECT, 5);
                    return MCD_CLASS_OBJECT;
                }
                if (global::java.lang.String.instancehelper_equals(CLASS_MAP, messageClass))
                {
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_getMcdFolder()", MCD_CLASS_MAP, 6);
                    return MCD_CLASS_MAP;
                }
                if (global::java.lang.String.instancehelper_equals(CLASS_STREAM, messageClass))
                {
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_getMcdFolder()", MCD_CLASS_STREAM, 7);
                    return MCD_CLASS_STREAM;
                }
                // A messageClass that matches none of the known classes is traced and rejected
                // with error 1001.
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Unhandled message class type in _getMcdFolder() - " + messageClass, null);
                global::javax.jms.JMSException ex = newJMSException(1001);
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_getMcdFolder()", ex);
                throw ex;
            }
            else
            {
                // On this path the Msd element holds msDomain when it is set, otherwise
                // messageClass.
                global::java.lang.StringBuffer sb = new global::java.lang.StringBuffer(40);
                sb.append("<mcd><Msd>");
                if (msDomain != null)
                {
                    sb.append(msDomain);
                    sb.append("</Msd>");
                    // Set, Type and Fmt are written only when they are non-null and non-empty. In
                    // the messageClass branch below, type is written whenever it is non-null.
                    if (msSet != null && global::java.lang.String.instancehelper_length(msSet) > 0)
                    {
                        formatElement("Set", msSet, sb);
                    }
                    if (msType != null && global::java.lang.String.instancehelper_length(msType) > 0)
                    {
                        formatElement("Type", msType, sb);
                    }
                    if (msFormat != null && global::java.lang.String.instancehelper_length(msFormat) > 0)
                    {
                        formatElement("Fmt", msFormat, sb);
                    }
                }
                else
                {
                    sb.append(messageClass);
                    sb.append("</Msd>");
                    if (type != null)
                    {
                        formatElement("Type", type, sb);
                    }
                }
                // This test compares by value. A text message whose field isNullMessage is true
                // gets an explicit nil msgbody element.
                if (global::java.lang.String.instancehelper_equals(CLASS_TEXT, messageClass) && this.isNullMessage == isNullMessage)
                {
                    sb.append("<msgbody xsi:nil=\"true\"></msgbody>");
                }
                sb.append("</mcd>");
                global::System.String result = sb.toString();
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_getMcdFolder()", result, 8);
                return result;
            }
        }

        /// <summary>
        /// Returns "&lt;psc&gt;&lt;/psc&gt;" unless both psTopic and psConnID are set. In that case
        /// it builds a Publish command with PubOpt None. The topic goes through backReference,
        /// while the connection ID is concatenated in directly.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.@NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
        public virtual string _getPscFolder()
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_getPscFolder()");
            if (psTopic == null || psConnID == null)
            {
                string result = "<psc></psc>";
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_getPscFolder()", result, 1);
                return result;
            }
            global::java.lang.StringBuffer sb = new global::java.lang.StringBuffer(128);
            sb.append("<psc><Command>Publish</Command><PubOpt>None</PubOpt>");
            sb.append("<Topic>");
            backReference(sb, psTopic);
            sb.append("</Topic>");
            sb.append("<UNIQUE_CONNECTION_ID>" + psConnID + "</UNIQUE_CONNECTION_ID></psc>");
            string result_1 = sb.toString();
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_getPscFolder()", result_1, 2);
            return result_1;
        }

        /// <summary>
        /// Returns the timeToLive field unchanged, with trace records around it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.@NoInlining)]
        public virtual long _getTimeToLive()
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_getTimeToLive()");
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_getTimeToLive()", global::java.lang.Long.valueOf(timeToLive));
            return timeToLive;
        }

        /// <summary>
        /// Builds the &lt;usr&gt; folder from every property whose key does not begin with "JMS",
        /// so JMS, JMSX and JMS_ prefixed entries are left out. Values are fetched through
        /// getObjectProperty rather than read from the map directly. Elements follow the map's key
        /// iteration order, and no qualifying properties yields "&lt;usr&gt;&lt;/usr&gt;".
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.@NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
        public virtual string _getUsrFolder()
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_getUsrFolder()");
            global::java.lang.StringBuffer sb = new global::java.lang.StringBuffer(40);
            global::java.util.Iterator iterator = properties.keySet().iterator();
            sb.append("<usr>");
            while (iterator.hasNext())
            {
                string key = (string)iterator.next();
                if (!global::java.lang.String.instancehelper_startsWith(key, "JMS"))
                {
                    object value = getObjectProperty(key);
                    formatElement(key, value, sb);
                }
            }
            sb.append("</usr>");
            string result = sb.toString();
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_getUsrFolder()", result);
            return result;
        }

        /// <summary>
        /// Returns null, not an empty folder, when neither the Arm nor the Wrm correlator is set.
        /// Otherwise it returns an &lt;mqext&gt; folder holding whichever of the two are present.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.@NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
        public virtual string _getMQExtFolder()
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_getMQExtFolder()");
            global::java.lang.StringBuffer sb = null;
            string armCorrelator = _getJMSIBMArmCorrelator();
            string wrmCorrelator = _getJMSIBMWrmCorrelator();
            if (armCorrelator != null || wrmCorrelator != null)
            {
                sb = new global::java.lang.StringBuffer(40);
                sb.append("<mqext>");
                if (armCorrelator != null)
                {
                    formatElement("Arm", armCorrelator, sb);
                }
                if (wrmCorrelator != null)
                {
                    formatElement("Wrm", wrmCorrelator, sb);
                }
                sb.append("</mqext>");
            }
            global::System.String result = sb == null ? null : sb.toString();
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_getMQExtFolder()", result);
            return result;
        }

        /// <summary>
        /// Parses a &lt;jms&gt; folder back into this message's fields. Destination and reply-to
        /// are resolved through destFactory. Cid, Gid and Seq go through deformatElement, while
        /// Tms, Exp and Dlv are parsed as plain numbers. Names are matched by prefix with
        /// startsWith. Unrecognised elements such as Pri are read past and ignored, but each still
        /// needs a closing tag.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.@NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
        public virtual void _parseJmsFolder(MQSession destFactory, string s, bool persistenceFromMD)
        {
            int tempPersistenceFromMD = persistenceFromMD ? 1 : 0;
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_parseJmsFolder(MQSession,String,boolean)", new object[] { destFactory, s, global::java.lang.Boolean.valueOf(tempPersistenceFromMD != 0) });
            // deliveryMode is preset to -2 and keeps that value unless a Dlv element is parsed.
            // That never happens when persistenceFromMD is true.
            this.deliveryMode = -2;
            // With "<>" as delimiters, the first token must be exactly "jms". Any leading text,
            // such as whitespace before "<jms>", makes the check fail with error 1001.
            global::java.util.StringTokenizer tokens = new global::java.util.StringTokenizer(s, "<>");
            if (!global::java.lang.String.instancehelper_equals(tokens.nextToken(), "jms"))
            {
                global::javax.jms.JMSException ex = newJMSException(1001);
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_parseJmsFolder(MQSession,String,boolean)", ex, 1);
                throw ex;
            }
            // Trace for "<jms><Dst>q</Dst></jms>": nextToken("<") returns the leftover ">", and
            // the next call returns "Dst>q", so name becomes "Dst" and the value "q".
            // nextToken(">") then returns "</Dst". In the second pass the same steps give "/jms>",
            // so name becomes "/jms" and the loop stops.
            for (string name = ""; ; )
            {
                if (global::java.lang.String.instancehelper_equals(name, "/jms"))
                    break;
                // This call switches the delimiters to "<" only and discards the ">" left over
                // from the previous tag.
                tokens.nextToken("<");
                string element = tokens.nextToken("<");
                int index = global::java.lang.String.instancehelper_indexOf(element, ">");
                name = global::java.lang.String.instancehelper_substring(element, 0, index);
                element = global::java.lang.String.instancehelper_substring(element, index + 1);
                // Names starting with '/' are closing tags. Here that can only be the final
                // "/jms", which ends the loop on its next check.
                if (global::java.lang.String.instancehelper_charAt(name, 0) != '/')
                {
                    if (global::java.lang.String.instancehelper_startsWith(name, "Cid"))
                    {
                        global::System.String _correlationId = (global::System.String)deformatElement("'string'", element);
                        setJMSCorrelationID(_correlationId);
                    }
                    else
                    {
                        if (global::java.lang.String.instancehelper_startsWith(name, "Tms"))
                        {
                            // Tms and Exp are parsed directly with Long.parseLong. Non-numeric
                            // text throws NumberFormatException rather than a JMS exception.
                            global::System.Int64 _timestamp = global::java.lang.Long.parseLong(element);
                            timestamp = _timestamp;
                        }
                        else
                        {
                            if (global::java.lang.String.instancehelper_startsWith(name, "Exp"))
                            {
                                global::System.Int64 _expiration = global::java.lang.Long.parseLong(element);
                                expiration = _expiration;
                            }
                            else
                            {
                                if (global::java.lang.String.instancehelper_startsWith(name, "Rto"))
                                {
                                    global::System.String replyTo = (global::System.String)deformatElement("'string'", element);
                                    // Reply-to and destination strings are turned into destination
                                    // objects by the set methods, using destFactory.
                                    _setJMSReplyToAsString(destFactory, replyTo);
                                }
                                else
                                {
                                    if (global::java.lang.String.instancehelper_startsWith(name, "Dst"))
                                    {
                                        global::System.String className = (global::System.String)deformatElement("'string'", element);
                                        _setJMSDestinationAsString(destFactory, className);
                                    }
                                    else
                                    {
                                        // A Dlv element is applied only when persistenceFromMD is
                                        // false. Otherwise it is skipped, like any other unhandled
                                        // element.
                                        if (tempPersistenceFromMD == 0 && global::java.lang.String.instancehelper_startsWith(name, "Dlv"))
                                        {
                                            global::System.Int32 _deliveryMode = global::java.lang.Integer.parseInt(element);
                                            deliveryMode = _deliveryMode;
                                        }
                                        else
                                        {
                                            if (global::java.lang.String.instancehelper_startsWith(name, "Gid"))
                                            {
                                                object value = deformatElement("'string'", element);
                                                // The group ID and group sequence are restored as
                                                // the JMSXGroupID and JMSXGroupSeq properties, with
                                                // the sequence decoded using the "'i4'" type.
                                                setObjectProperty("JMSXGroupID", value);
                                            }
                                            else
                                            {
                                                if (global::java.lang.String.instancehelper_startsWith(name, "Seq"))
                                                {
                                                    object value = deformatElement("'i4'", element);
                                                    setObjectProperty("JMSXGroupSeq", value);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // After each value, the text up to the next '>' must be a closing tag such as
                    // "</Dst". Nested markup, or a value followed by another opening tag, fails
                    // with MessageFormatException 1012.
                    element = tokens.nextToken(">");
                    if (global::java.lang.String.instancehelper_charAt(element, 1) != '/')
                    {
                        global::javax.jms.JMSException ex = newMessageFormatException(1012);
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_parseJmsFolder(MQSession,String,boolean)", ex, 2);
                        throw ex;
                    }
                }
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_parseJmsFolder(MQSession,String,boolean)");
        }
    }
}
