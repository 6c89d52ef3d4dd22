/*
 * Defines a JMS message-not-readable exception that also carries an explanation, a suggested user
 * action and a map of named inserts, all read back through the JmsExceptionDetail getters. The
 * constructor hands the message and id to the base exception and stores the other three values as
 * given; the read methods return null wherever a value was not supplied. setLinkedException also
 * makes the linked exception the Java cause. toString appends the explanation and user action to
 * the base text, and Java serialization writes a JmsExceptionFactory in place of the instance.
 * Most methods write trace records only while Trace.isOn is set.
 */
namespace com.ibm.msg.client.jms {
    [System.Serializable]
    [IKVM.Attributes.ImplementsAttribute(new string[] {
            "com.ibm.msg.client.jms.JmsExceptionDetail"}
    )]
    public class DetailedMessageNotReadableException : javax.jms.MessageNotReadableException, JmsExceptionDetail {
        private const long serialVersionUID = 6596607013862909944L;

        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

        // Explanation text, possibly null; a null value is returned as is by getExplanation and
        // left out of toString.
        private string explanation;

        // Suggested user action, possibly null; when present toString places it after the
        // explanation.
        private string useraction;

        // Insert values keyed by name, kept as the same map object the caller passed, so later
        // changes to that map show through getValue and getKeys; null means no inserts.
        [IKVM.Attributes.SignatureAttribute("Ljava/util/Map<Ljava/lang/String;+Ljava/lang/Object;>;")]
        private java.util.Map inserts;

        // Empty static method; calling it makes sure the static constructor below has run, and
        // that constructor writes the trace identification record.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public static void runStaticInitializer() {
        }

        // Sends message and id to the JMS base exception as its reason and error code, then stores
        // explanation, user action and inserts without checks, so any of them may be null.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.SignatureAttribute("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/Map" +
            "<Ljava/lang/String;+Ljava/lang/Object;>;)V")]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                41,
                106,
                103,
                223,
                13,
                103,
                104,
                104,
                103,
                178}
        )]
        public DetailedMessageNotReadableException(string message, string id, string explanation, string useraction, java.util.Map inserts)
            : base(message, id) {
            // Testing isOn first means the five-element argument array is only built when tracing
            // is on.
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.DetailedMessageNotReadableException", "<init>(String,String,String,String,Map<String , ? extends Object>)", new object[] {
                message,
                id,
                explanation,
                useraction,
                inserts});

            }
            this.explanation = explanation;
            this.useraction = useraction;
            this.inserts = inserts;
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.DetailedMessageNotReadableException", "<init>(String,String,String,String,Map<String , ? extends Object>)");

            }
        }

        // Returns the stored explanation unchanged and logs it as getter data when tracing is on.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                65,
                103,
                187}
        )]
        public virtual string getExplanation() {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.DetailedMessageNotReadableException", "getExplanation()", "getter", explanation);

            }
            return explanation;
        }

        // Returns the stored user action unchanged and logs it as getter data when tracing is on.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                80,
                103,
                187}
        )]
        public virtual string getUserAction() {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.DetailedMessageNotReadableException", "getUserAction()", "getter", useraction);

            }
            return useraction;
        }

        // Looks up a single insert by key and returns null both when no insert map was given and
        // when the map's get finds nothing for that key.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                99,
                103,
                186,
                105,
                103,
                178,
                130,
                114,
                103,
                178}
        )]
        public virtual string getValue(string insertKey) {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.DetailedMessageNotReadableException", "getValue(String)", new object[] {
                insertKey});

            }
            // Without an insert map every key answers null, so callers cannot tell this case from
            // an absent key.
            if (null == inserts) {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.DetailedMessageNotReadableException", "getValue(String)", null, 1);

                }
                return null;
            }
            // The result is cast to string, so an insert read this way must hold a string even
            // though the map type allows any object; for example inserts {"A" -> "B"} with key "A"
            // return "B".
            string value = (string)inserts.@get(insertKey);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.DetailedMessageNotReadableException", "getValue(String)", value, 2);

            }
            return value;
        }

        // Returns an iterator over the insert names, or null rather than an empty iterator when no
        // map was given, so a caller must check for null before looping.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.SignatureAttribute("()Ljava/util/Iterator<Ljava/lang/String;>;")]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                160,
                64,
                103,
                176,
                105,
                103,
                178,
                130,
                113,
                103,
                178}
        )]
        public virtual java.util.Iterator getKeys() {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.DetailedMessageNotReadableException", "getKeys()");

            }
            if (null == inserts) {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.DetailedMessageNotReadableException", "getKeys()", null, 1);

                }
                return null;
            }
            // The iterator is taken straight from the stored map's key set, so removing through it
            // removes the entry from that map, and the map's own rules apply if it changes during
            // iteration.
            java.util.Iterator keys = inserts.keySet().iterator();
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.DetailedMessageNotReadableException", "getKeys()", keys, 2);

            }
            return keys;
        }

        // Records ex as the JMS linked exception and also tries to make it the Java cause, so
        // getCause and printed stack traces show it too.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                160,
                90,
                103,
                186,
                135,
                255,
                0,
                72,
                226,
                58,
                97,
                103,
                241,
                69,
                103,
                176}
        )]
        public override void setLinkedException(java.lang.Exception ex) {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.DetailedMessageNotReadableException", "setLinkedException(Exception)", new object[] {
                ex});

            }
            // The link is set before the cause, so it is kept even if setting the cause fails
            // below.
            base.setLinkedException(ex);
            try {
                // Java's initCause throws if a cause is already set or if ex is this exception; a
                // second call therefore updates the link but leaves the cause at its first value.
                java.lang.Throwable.instancehelper_initCause(this, ex);
            } catch(System.Exception caught) {
                java.lang.Exception mapped = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(caught, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                // A null mapping means the caught exception is not a java.lang.Exception (for
                // example a Java Error), and it is rethrown rather than swallowed.
                if (mapped == null) {
                    throw;
                }
                // A mapped exception is only traced; the method then ends normally with the link
                // set and the cause unchanged.
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.jms.DetailedMessageNotReadableException", "setLinkedException(Exception)", mapped);

                }
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.DetailedMessageNotReadableException", "setLinkedException(Exception)");

            }
        }

        // Builds its text from the base toString, then adds a space and the explanation, then a
        // space and the user action, skipping each that is null.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                160,
                118,
                135,
                104,
                191,
                7,
                104,
                191,
                7}
        )]
        public override string toString() {
            // Example: base text "E1: bad", explanation "X" and a null user action give "E1: bad
            // X".
            string result = base.toString();
            if (explanation != null) {
                result = new java.lang.StringBuilder().append(result).append(" ").append(explanation).toString();
            }
            if (useraction != null) {
                result = new java.lang.StringBuilder().append(result).append(" ").append(useraction).toString();
            }
            return result;
        }

        // Java serialization hook: the object written to the stream is the factory returned here,
        // not this exception.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ThrowsAttribute(new string[] {
                "java.io.ObjectStreamException"}
        )]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                160,
                140,
                103,
                176,
                103,
                103,
                177}
        )]
        private object writeReplace() {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.DetailedMessageNotReadableException", "writeReplace()");

            }
            // The factory is built from this instance, so it is created only at the point of
            // writing.
            JmsExceptionFactory exceptionFactory = new JmsExceptionFactory(this);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.DetailedMessageNotReadableException", "writeReplace()", exceptionFactory);

            }
            return exceptionFactory;
        }

        // Static constructor that writes one trace data record with the class name and a fixed
        // identification string, only if tracing is already on when the type is initialised.
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                159,
                188,
                103,
                187}
        )]
        static DetailedMessageNotReadableException() {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.jms.DetailedMessageNotReadableException", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms/src/com/ibm/msg/client/jms/DetailedMessageNotReadableException.java");

            }
        }

        // .NET serialization constructor that passes info and context to the base and sets none of
        // this class's own fields.
        [IKVM.Attributes.HideFromJavaAttribute]
        protected DetailedMessageNotReadableException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context) {
        }
    }
}
