/*
 * Abstract base for the message types: it holds the standard JMS header fields, a property map,
 * selected properties kept in dedicated fields, and the body-class names and mcd XML fragments,
 * and leaves body import, export and clearing to subclasses. Property reads such as the correlator
 * getters first check whether the map holds the HELD_INTERNAL marker for a name; if it does, the
 * value comes from a field, and otherwise it goes through getStringProperty. Raw header bytes
 * become strings through convertBytesToString, which uses the ccsid fields to choose UTF-8 or a
 * codepage charset and caches the resolved charset name. Errors are built by newJMSException from
 * keys looked up in jmsStrings, so that field must be set before any failing path runs. setJMSType
 * and setJMSCorrelationID each keep a string form alongside a parsed or native form, and
 * setJMSReplyToAsString discards the destination object whenever its string form changes.
 */
using ikvm.runtime;

namespace com.ibm.msg.client.wmq.v6.jms.@internal {
    
    [global::System.Serializable()]
    [global::IKVM.Attributes.Implements(new string[] {
        "com.ibm.msg.client.jms.JmsPropertyContext", "com.ibm.msg.client.provider.ProviderMessage", "java.io.Serializable"})]
    public abstract partial class JMSMessage : global::java.lang.Object, global::com.ibm.msg.client.jms.JmsPropertyContext, global::com.ibm.msg.client.jms.JmsReadablePropertyContext, global::java.io.Serializable.__Interface, global::java.util.Map, global::com.ibm.msg.client.provider.ProviderMessage, global::System.Runtime.Serialization.ISerializable {
        
        // Serialization version stamp for the java.io serialization contract; changing it makes
        // previously serialized messages fail to deserialize against this class.
        internal const long serialVersionUID = -4436266789041169376L;
        
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) " +
            "Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricte" +
            "d Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract" +
            " with IBM Corp.";
        
        private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/" +
            "src/com/ibm/msg/client/wmq/v6/jms/internal/JMSMessage.java";
        
        public const string trimJMSXUserID = "com.ibm.mq.jms.trimJMSXUserID";
        
        // Not carried across serialization, so a deserialized message starts with no acknowledge
        // point here.
        [global::System.NonSerialized()]
        private JMSAcknowledgePoint session;
        
        internal string messageClass;
        
        private bool gotByConsume;
        
        [global::System.NonSerialized()]
        internal JMSStringResources jmsStrings;
        
        private string jmsStringResourcesClassName;
        
        private bool propertiesReadOnly;
        
        // Property name to value map; a value identical to HELD_INTERNAL means the real value
        // lives in a dedicated field, as the correlator getters show.
        protected internal global::java.util.Map properties;
        
        // String form of the correlation ID; nativeCorrelId holds the byte form only when this
        // string starts with "ID:", and is null otherwise.
        private string correlationId;
        
        private byte[] nativeCorrelId;
        
        private int deliveryMode;
        
        private bool hideDeliveryMode;
        
        private long expiration;
        
        private long timeToLive;
        
        private int priority;
        
        private bool redelivered;
        
        private long timestamp;
        
        private string type;
        
        // Not serialized, unlike the destination object below, so after deserialization this is
        // unset while destination keeps its value.
        [global::System.NonSerialized()]
        private MQSession destinationFactory;
        
        private global::com.ibm.msg.client.provider.ProviderDestination destination;
        
        [global::System.NonSerialized()]
        private string destinationString;
        
        // Destination object form of JMSReplyTo; setJMSReplyToAsString nulls it whenever
        // replyToString changes so the two cannot disagree.
        private global::com.ibm.msg.client.provider.ProviderDestination replyTo;
        
        [global::System.NonSerialized()]
        private string replyToString;
        
        private string messageId;
        
        private byte[] nativeMessageId;
        
        // Body-class names; each one also appears inside the matching MCD_CLASS_* fragment below.
        public const string CLASS_NONE = "jms_none";
        
        public const string CLASS_TEXT = "jms_text";
        
        public const string CLASS_OBJECT = "jms_object";
        
        public const string CLASS_MAP = "jms_map";
        
        public const string CLASS_STREAM = "jms_stream";
        
        public const string CLASS_BYTES = "jms_bytes";
        
        [global::System.NonSerialized()]
        private byte[] userIDAsBytes;
        
        // Fixed mcd XML fragments, one per body class, each wrapping the class name in Msd
        // elements.
        private const string MCD_CLASS_NONE = "<mcd><Msd>jms_none</Msd></mcd>";
        
        private const string MCD_CLASS_TEXT = "<mcd><Msd>jms_text</Msd></mcd>";
        
        private const string MCD_CLASS_OBJECT = "<mcd><Msd>jms_object</Msd></mcd>";
        
        private const string MCD_CLASS_MAP = "<mcd><Msd>jms_map</Msd></mcd>";
        
        private const string MCD_CLASS_STREAM = "<mcd><Msd>jms_stream</Msd></mcd>";
        
        private const string MCD_CLASS_BYTES = "<mcd><Msd>jms_bytes</Msd></mcd>";
        
        // Variant of the text fragment that also carries a msgbody element marked xsi:nil, for a
        // text message whose body is null.
        private const string MCD_CLASS_TEXT_NULL_MSG = "<mcd><Msd>jms_text</Msd><msgbody xsi:nil=\"true\"></msgbody></mcd>";
        
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
        private static byte[] OPEN_MCDMSD;
        
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
        private static byte[] CLOSE_MSDMCD;
        
        // Property names for the body encoding and character set of the message.
        public const string ENCODING_PROPERTY = "JMS_IBM_Encoding";
        
        public const string CHARSET_PROPERTY = "JMS_IBM_Character_Set";
        
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
        private static char[] BIN2HEX;
        
        [global::System.NonSerialized()]
        private byte[] putApplNameAsBytes;
        
        [global::System.NonSerialized()]
        private byte[] putDateAsBytes;
        
        [global::System.NonSerialized()]
        private byte[] putTimeAsBytes;
        
        [global::System.NonSerialized()]
        private int deliveryCountAsInt;
        
        [global::System.NonSerialized()]
        private int msgTypeAsInt;
        
        [global::System.NonSerialized()]
        private int reportExceptionAsInt;
        
        [global::System.NonSerialized()]
        private bool lastMsgInGroupAsBool;
        
        // Coded character set ID that convertBytesToString uses for strings when
        // stringsNeedCcsidConversion is set.
        private int ccsidForStrings;
        
        // When true, convertBytesToString may skip codepage conversion and decode as UTF-8,
        // depending on its trim argument or on whether all bytes are below 0x80.
        private bool ccsidForStringsIsAscii;
        
        // When false, convertBytesToString always decodes as UTF-8 and ignores the two ccsid
        // fields around it.
        private bool stringsNeedCcsidConversion;
        
        // Lazily resolved charset name for ccsidForStrings; convertBytesToString resets it to null
        // after an unsupported-encoding failure so that the next call looks it up again.
        private string cachedCcsidAsStr;
        
        // Dedicated storage for JMS_IBM_ArmCorrelator and JMS_IBM_RMCorrelator, read only when the
        // property map holds HELD_INTERNAL under those names.
        private string armCorrelator;
        
        private string wrmCorrelator;
        
        [global::System.NonSerialized()]
        private int feedbackAsInt;
        
        [global::System.NonSerialized()]
        private int reportExpirationAsInt;
        
        [global::System.NonSerialized()]
        private int reportCOAAsInt;
        
        [global::System.NonSerialized()]
        private int reportCODAsInt;
        
        [global::System.NonSerialized()]
        private int reportPANAsInt;
        
        [global::System.NonSerialized()]
        private int reportNANAsInt;
        
        [global::System.NonSerialized()]
        private int passCorrelIDAsInt;
        
        [global::System.NonSerialized()]
        private int reportMsgIDAsInt;
        
        [global::System.NonSerialized()]
        private int reportDiscardAsInt;
        
        [global::System.NonSerialized()]
        private int groupSeqAsInt;
        
        [global::System.NonSerialized()]
        private int putApplTypeAsInt;
        
        private string msDomain;
        
        private string msFormat;
        
        private string msSet;
        
        private string msType;
        
        private string psTopic;
        
        private string psConnID;
        
        internal bool isNullMessage;
        
        // Marker value placed in the property map to mean "held in a field"; it is compared by
        // reference, so only this exact instance counts.
        private static object HELD_INTERNAL;
        
        [global::System.Runtime.CompilerServices.SpecialName()]
        private static ikvm.@internal.CallerID callerID;
        
        // Subclasses supply body serialization through these three members; the base class does
        // not touch the body itself.
        [global::IKVM.Attributes.Throws(new string[] {
            "javax.jms.JMSException"})]
        public abstract byte[] _exportBody(int i, string str);
        
        [global::IKVM.Attributes.Throws(new string[] {
            "javax.jms.JMSException"})]
        public abstract void _importBody(byte[] barr, int i1, int i2, string str);
        
        [global::IKVM.Attributes.Throws(new string[] {
            "javax.jms.JMSException"})]
        public abstract void clearBody();
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        public static void alh() {
        }
        
        // Builds, but does not throw, a JMSException whose message and native key both come from
        // jmsStrings for the given key; callers trace and throw it.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
            181, 36, 103, 191, 0, 109, 244, 79, 103, 177})]
        internal virtual global::javax.jms.JMSException newJMSException(int key) {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "newJMSException(int)", new object[] {
                            global::java.lang.Integer.valueOf(key)});
            }
            // jmsStrings must already be set here, because both the message text and the native
            // key are looked up through it.
            string message = jmsStrings.getErrorMessage(key);
            global::javax.jms.JMSException jmse = new LinkedJMSException(this, message, jmsStrings.getNativeKey(key));
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "newJMSException(int)", jmse);
            }
            return jmse;
        }
        
        // Decodes header bytes into a string, choosing UTF-8 whenever the ccsid settings allow it
        // and the configured codepage charset otherwise.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
            158, 245, 130, 103, 191, 4, 98, 130, 104, 104, 99, 98, 162, 98, 106, 42, 198, 162, 
            162, 163, 255, 1, 72, 229, 58, 98, 103, 179, 130, 165, 104, 123, 104, 209, 255, 2, 
            78, 226, 52, 98, 103, 179, 103, 109, 103, 178, 200, 103, 177})]
        [global::IKVM.Attributes.Throws(new string[] {
            "javax.jms.JMSException"})]
        private string convertBytesToString(byte[] barr, bool trim) {
            // The bool is carried as an int flag only so that it can be boxed for trace output.
            int trim__1 = trim ? 1 : 0;
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "convertBytesToString(byte [ ],boolean)", new object[] {
                            barr, global::java.lang.Boolean.valueOf((trim__1 != 0))});
            }
            // Set to 1 when UTF-8 decoding is chosen, and left at 0 when the codepage charset must
            // be used.
            int utf8_UNUSED_saves_conversion_expense = 0;
            if (this.stringsNeedCcsidConversion) {
                // For an ASCII ccsid, UTF-8 gives the same result as the codepage for 7-bit bytes,
                // so the cheaper UTF-8 decoder can be used when that holds.
                if (this.ccsidForStringsIsAscii) {
                    // With trim set, UTF-8 is chosen without scanning the bytes at all.
                    if ((trim__1 != 0)) {
                        utf8_UNUSED_saves_conversion_expense = 1;
                    }
                    else {
                        // Starts out true and is cleared by the first byte at 0x80 or above; for
                        // example {0x41, 0xC3} stops at index 1 and falls through to the codepage
                        // decoder, while an empty array stays on UTF-8 and yields "".
                        utf8_UNUSED_saves_conversion_expense = 1;
                        for (int i = 0; ((i < barr.Length) 
                                    && (utf8_UNUSED_saves_conversion_expense != 0)); i++) {
                            // Casting to sbyte makes bytes 0x80 to 0xFF negative, so ">= 0" tests
                            // for a 7-bit value.
                            utf8_UNUSED_saves_conversion_expense = (((sbyte)(barr[i])) >= 0) ? 1 : 0;
                        }
                    }
                }
            }
            else {
                // No conversion is configured, so strings are taken to be UTF-8 whatever the ccsid
                // fields hold.
                utf8_UNUSED_saves_conversion_expense = 1;
            }
            string retString;
            if ((utf8_UNUSED_saves_conversion_expense != 0)) {
                try {
                    retString = global::java.lang.String.newhelper(barr, "UTF-8");
                }
                catch (global::java.io.UnsupportedEncodingException x1) {
                    global::java.io.UnsupportedEncodingException uee = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.io.UnsupportedEncodingException>(x1, global::IKVM.Runtime.ByteCodeHelper.MapFlags.NoRemapping);
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                        global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "convertBytesToString(byte [ ],boolean)", uee, 1);
                    }
                    // UTF-8 is a charset every Java platform must support, so this path returns
                    // null instead of raising an error.
                    retString = null;
                }
            }
            else {
                // Resolves the charset once and reuses it on later calls, until a failed decode
                // clears it.
                if ((this.cachedCcsidAsStr == null)) {
                    this.cachedCcsidAsStr = global::com.ibm.mq.jmqi.system.JmqiCodepage.getJmqiCodepage(global::com.ibm.msg.client.wmq.v6.@base.@internal.MQSESSION.getJmqiEnv(), this.ccsidForStrings).charsetId;
                    // With no charset ID known for the ccsid, the decimal ccsid itself is used as
                    // the charset name; for example, a ccsid of 37 becomes "37", which then must
                    // be recognised by the decoder.
                    if ((this.cachedCcsidAsStr == null)) {
                        this.cachedCcsidAsStr = global::java.lang.String.valueOf(this.ccsidForStrings);
                    }
                }
                try {
                    retString = global::java.lang.String.newhelper(barr, this.cachedCcsidAsStr);
                }
                catch (global::java.io.UnsupportedEncodingException x2) {
                    global::java.io.UnsupportedEncodingException uee = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.io.UnsupportedEncodingException>(x2, global::IKVM.Runtime.ByteCodeHelper.MapFlags.NoRemapping);
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                        global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "convertBytesToString(byte [ ],boolean)", uee, 2);
                    }
                    // Clearing the cache makes the next call repeat the lookup instead of reusing
                    // a name that just failed.
                    this.cachedCcsidAsStr = null;
                    // Unlike the UTF-8 path, a failure here surfaces to the caller as a
                    // JMSException built from key 1001.
                    global::javax.jms.JMSException jmse = this.newJMSException(1001);
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                        global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "convertBytesToString(byte [ ],boolean)", jmse);
                    }
                    throw jmse;
                }
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "convertBytesToString(byte [ ],boolean)", retString);
            }
            return retString;
        }
        
        /// <summary>
        ///<pre>
        ///     Gets the value of the 'JMS_IBM_ArmCorrelator' property if
        ///     this message has one.
        ///
        ///     @return Value of the 'JMS_IBM_ArmCorrelator' property (if present),
        ///     otherwise null
        ///</pre>
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
            191, 20, 103, 176, 98, 119, 103, 162, 254, 72, 226, 58, 97, 103, 241, 71, 103, 177})]
        public virtual string _getJMSIBMArmCorrelator() {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_getJMSIBMArmCorrelator()");
            }
            string result = null;
            // Reference comparison with the marker decides where the value lives: the dedicated
            // field or the ordinary property path.
            if ((this.properties.get("JMS_IBM_ArmCorrelator") == HELD_INTERNAL)) {
                result = this.armCorrelator;
            }
            else {
                // A JMSException from the property read is traced and swallowed, so the caller
                // gets null just as it would for a missing property.
                try {
                    result = this.getStringProperty("JMS_IBM_ArmCorrelator");
                }
                catch (global::javax.jms.JMSException jmse) {
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                        global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_getJMSIBMArmCorrelator()", jmse);
                    }
                }
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_getJMSIBMArmCorrelator()", result);
            }
            return result;
        }
        
        /// <summary>
        ///<pre>
        ///     Gets the value of the 'JMS_IBM_RMCorrelator' property if
        ///     this message has one.
        ///
        ///     @return Value of the 'JMS_IBM_RMCorrelator' property (if present),
        ///     otherwise null
        ///</pre>
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
            191, 54, 103, 176, 98, 119, 103, 162, 254, 72, 226, 58, 97, 103, 241, 71, 103, 177})]
        public virtual string _getJMSIBMWrmCorrelator() {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_getJMSIBMWrmCorrelator()");
            }
            string result = null;
            // Same lookup as for the ArmCorrelator, but under the name JMS_IBM_RMCorrelator and
            // backed by wrmCorrelator.
            if ((this.properties.get("JMS_IBM_RMCorrelator") == HELD_INTERNAL)) {
                result = this.wrmCorrelator;
            }
            else {
                // Any JMSException here is traced and discarded, leaving the result null.
                try {
                    result = this.getStringProperty("JMS_IBM_RMCorrelator");
                }
                catch (global::javax.jms.JMSException jmse) {
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                        global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_getJMSIBMWrmCorrelator()", jmse);
                    }
                }
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_getJMSIBMWrmCorrelator()", result);
            }
            return result;
        }
        
        /// <summary>
        ///<pre>
        ///Return the value of an integer Message property.
        ///
        ///@param name The name of the integer property.
        ///
        ///@return int The integer value of the property.
        ///
        ///@exception JMSException If the property name is null or the value cannot be converted.
        ///</pre>
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
            178, 98, 103, 218, 99, 109, 103, 177, 135, 110, 103, 182})]
        [global::IKVM.Attributes.Throws(new string[] {
            "javax.jms.JMSException"})]
        public virtual int getIntProperty(string name) {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "getIntProperty(String)", new object[] {
                            name});
            }
            // A null name is rejected before any map access, using the same error key as
            // getBooleanProperty.
            if ((name == null)) {
                global::javax.jms.JMSException jmse = this.newJMSException(1003, null);
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "getIntProperty(String)", jmse);
                }
                throw jmse;
            }
            else {
                // The raw value from _getProperty is converted by toInt, so the rules for strings,
                // missing values and wrong types live in those two methods.
                int result = this.toInt(this._getProperty(name));
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "getIntProperty(String)", global::java.lang.Integer.valueOf(result));
                }
                return result;
            }
        }
        
        /// <summary>
        ///<pre>
        ///Return the value of a Boolean Message property.
        ///
        ///@param name The name of the Boolean property.
        ///
        ///@return boolean The Boolean value of the property.
        ///
        ///@exception JMSException If a JMS error occurs whilst retrieving the value of the Boolean property.
        ///</pre>
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
            177, 125, 103, 218, 99, 109, 103, 177, 135, 110, 103, 182})]
        [global::IKVM.Attributes.Throws(new string[] {
            "javax.jms.JMSException"})]
        public virtual bool getBooleanProperty(string name) {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "getBooleanProperty(String)", new object[] {
                            name});
            }
            if ((name == null)) {
                global::javax.jms.JMSException jmse = this.newJMSException(1003, null);
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "getBooleanProperty(String)", jmse);
                }
                throw jmse;
            }
            else {
                // The value is read through _getProperty and converted by toBoolean; the int round
                // trip only serves the trace call.
                int result = (this.toBoolean(this._getProperty(name))) ? 1 : 0;
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "getBooleanProperty(String)", global::java.lang.Boolean.valueOf((result != 0)));
                }
                return (result != 0);
            }
        }
        
        /// <summary>
        ///<pre>
        ///Sets the message type identifier supplied by the client.
        ///
        ///@param type The message type identifier supplied by the client.
        ///
        ///@exception JMSException If an "mcd://" type is malformed or the message is neither a text nor a bytes message.
        ///</pre>
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
            185, 208, 103, 250, 69, 112, 103, 103, 103, 103, 103, 103, 179, 225, 81, 127, 5, 
            114, 103, 178, 199, 98, 98, 98, 162, 227, 75, 140, 101, 99, 130, 235, 69, 141, 197, 
            106, 115, 103, 179, 136, 107, 229, 69, 102, 115, 103, 179, 168, 109, 166, 141, 101, 
            106, 130, 108, 102, 234, 69, 168, 114, 139, 107, 115, 103, 179, 200, 115, 103, 179, 
            232, 69, 103, 104, 103, 103, 135, 103, 179})]
        [global::IKVM.Attributes.Throws(new string[] {
            "javax.jms.JMSException"})]
        public virtual void setJMSType(string type) {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setJMSType(String)", new object[] {
                            type});
            }
            if (((type == null) 
                        || !type.StartsWith("mcd://", global::System.StringComparison.Ordinal))) {
                this.type = type;
                this.msDomain = null;
                this.msSet = null;
                this.msType = null;
                this.msFormat = null;
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setJMSType(String)", 1);
                }
                return ;
            }
            if (!((CLASS_TEXT.Equals(this.messageClass) 
                        || CLASS_BYTES.Equals(this.messageClass)))) {
                global::javax.jms.JMSException jmse = newJMSException(1028, "JMSType", type);
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setJMSType(String)", jmse, 1);
                }
                throw jmse;
            }
            string set = null;
            string eventType = null;
            string format = null;
            int index = 6;
            // Everything before the first '?' at or after index 6 is the domain/set/type path, and
            // the rest holds the query.
            int slash1 = type.IndexOf('?', index);
            string domainSetAndType;
            if ((slash1 == -1)) {
                domainSetAndType = type;
            }
            else {
                domainSetAndType = type.Substring(0, slash1);
            }
            int slash2 = domainSetAndType.IndexOf('/', index);
            string domain;
            if ((slash2 == -1)) {
                if ((domainSetAndType.Length <= 6)) {
                    global::javax.jms.JMSException jmse = newJMSException(1028, "JMSType", type);
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                        global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setJMSType(String)", jmse, 2);
                    }
                    throw jmse;
                }
                else {
                    domain = domainSetAndType.Substring(index);
                }
            }
            else {
                if ((slash2 == index)) {
                    global::javax.jms.JMSException jmse = newJMSException(1028, "JMSType", type);
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                        global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setJMSType(String)", jmse, 3);
                    }
                    throw jmse;
                }
                else {
                    // In the example this takes 3 characters from 6 to give "dom", then moves to
                    // 10 and finds the next '/' at 13.
                    domain = domainSetAndType.Substring(index, (slash2 - index));
                    index = (slash2 + 1);
                    slash2 = domainSetAndType.IndexOf('/', index);
                    if ((slash2 == -1)) {
                        // With only one further segment, that segment is the set and the type
                        // stays null.
                        set = domainSetAndType.Substring(index);
                    }
                    else {
                        set = domainSetAndType.Substring(index, (slash2 - index));
                        index = (slash2 + 1);
                        eventType = domainSetAndType.Substring(index);
                    }
                }
            }
            // slash1 is either -1 or at least 6, so this test means "a query is present".
            if ((0 < slash1)) {
                // The query must start with "?format=" matched without regard to case; in the
                // example the format is the text from 26, "fmt".
                if (global::java.lang.String.instancehelper_regionMatches(type, true, slash1, "?format=", 0, 8)) {
                    format = type.Substring((slash1 + 8));
                    // Only a single format parameter is accepted, so any '&' rejects the whole
                    // type.
                    if ((format.IndexOf('&') != -1)) {
                        global::javax.jms.JMSException jmse = newJMSException(1028, "JMSType", type);
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                            global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setJMSType(String)", jmse, 4);
                        }
                        throw jmse;
                    }
                }
                else {
                    // A query that does not start with "?format=" is rejected.
                    global::javax.jms.JMSException jmse = newJMSException(1028, "JMSType", type);
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                        global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setJMSType(String)", jmse, 5);
                    }
                    throw jmse;
                }
            }
            // Fields are assigned only after every check passes, so a rejected type leaves the
            // previous type and parts untouched.
            this.type = type;
            this.msDomain = domain;
            this.msSet = set;
            this.msType = eventType;
            this.msFormat = format;
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setJMSType(String)", 2);
            }
        }
        
        /// <summary>
        ///<pre>
        ///Sets the correlation ID as a String - Implementation of JMS Message.setJMSCorrelationID.
        ///
        ///Sets the correlation ID for the message.
        ///
        ///Set the correlation ID as an application-specific string.
        ///
        ///@param  correlationID  The correlation ID as a a string.
        ///</pre>
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
            184, 157, 103, 250, 75, 99, 103, 226, 71, 141, 141, 226, 70, 231, 69, 231, 81, 103, 
            178})]
        [global::IKVM.Attributes.Throws(new string[] {
            "javax.jms.JMSException"})]
        public virtual void setJMSCorrelationID(string correlationID) {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setJMSCorrelationID(String)", new object[] {
                            correlationID});
            }
            // A null ID clears both forms, since the string form below is set to null too.
            if ((correlationID == null)) {
                this.nativeCorrelId = null;
            }
            else {
                // Only an "ID:" prefix marks an ID that _stringToId turns into native bytes; the
                // string form is kept as given either way.
                if (correlationID.StartsWith("ID:", global::System.StringComparison.Ordinal)) {
                    this.nativeCorrelId = this._stringToId(correlationID);
                }
                else {
                    // Any other string is treated as application text and has no native byte form.
                    this.nativeCorrelId = null;
                }
            }
            this.correlationId = correlationID;
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setJMSCorrelationID(String)");
            }
        }
        
        /// <summary>
        ///<pre>
        /// Response to a change of the JMSReplyTo string. This deletes the currently stored JMSReplyTo ProviderDestination.
        ///
        /// @param New JMSReplyTo String.
        ///
        /// @exception JMSException Error converting Destination to a String of acceptable format.
        ///</pre>
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
            191, 198, 103, 214, 103, 103})]
        [global::IKVM.Attributes.Throws(new string[] {
            "javax.jms.JMSException"})]
        public virtual void setJMSReplyToAsString(string newReplyTo) {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setJMSReplyToAsString(String)", "setter", newReplyTo);
            }
            // Only the string form is stored here; no destination is built from it in this method.
            this.replyToString = newReplyTo;
            // Discarding the old destination object keeps it from standing for a reply-to that no
            // longer matches replyToString.
            this.replyTo = null;
        }
    }
}
