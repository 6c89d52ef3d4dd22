/*
 * Builds provider connections that can join XA transactions, relying on WMQConnectionFactory for
 * property handling and JMQI lookups and overriding only how each kind of connection is built.
 * createProviderXAConnection passes its properties to the inherited createProviderConnection and
 * casts whatever comes back. The V7 builder turns the connection mode and four inherited boolean
 * settings into arguments for JmqiEnvironment.getMQI, then wraps the MQI it gets in a
 * WMQXAConnection. The V6 builder checks message selection against the broker version, replaces
 * missing credentials with empty strings and creates an MQXAConnection, while the direct builder
 * throws on every call.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;
using ikvm.@internal;
namespace com.ibm.msg.client.wmq.factories
{
    
    
    /// <summary>
    /// Connection factory whose connections can take part in two-phase transactions. Every
    /// connection it creates must be an XA type, because createProviderXAConnection casts the
    /// result. Direct connections are refused outright.
    /// </summary>
    [global::IKVM.Attributes.Implements(new string[] {
            "com.ibm.msg.client.provider.ProviderXAConnectionFactory"})]
    [global::System.Serializable()]
    public class WMQXAConnectionFactory : com.ibm.msg.client.wmq.factories.WMQConnectionFactory, com.ibm.msg.client.provider.ProviderXAConnectionFactory
    {
        
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82   " +
            "             (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government User" +
            "s Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedu" +
            "le Contract with IBM Corp.";
        
        // Read only by the static constructor, which writes it to trace once when tracing is on.
        public const string sccsid2 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.fact" +
            "ories/src/com/ibm/msg/client/wmq/factories/WMQXAConnectionFactory.java";
        
        // This value must stay fixed, or previously serialized instances of this factory will no
        // longer deserialize.
        public const long serialVersionUID = 4815162342L;
        
        // The type initializer runs once, before the first instance is created or any static
        // member is used.
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                159, 129, 101, 103, 187})]
        static WMQXAConnectionFactory() {
            // The base class is initialized before the SCCS id is traced, so base static state
            // exists before this class uses tracing.
            com.ibm.msg.client.wmq.factories.WMQConnectionFactory.ClassInit();
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.factories.WMQXAConnectionFactory", "static", "SCCS id", sccsid2);
            }
        }
        
        // The property context goes straight to the base constructor, so entry and exit are traced
        // only after the base has finished its own setup.
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                29, 105, 103, 186, 103, 178}), global::IKVM.Attributes.Throws("javax.jms.JMSException")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WMQXAConnectionFactory(com.ibm.msg.client.jms.JmsPropertyContext props) : 
                base(props) {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQXAConnectionFactory", "<init>(JmsPropertyContext)", new object[] {
                            props});
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQXAConnectionFactory", "<init>(JmsPropertyContext)");
            }
        }
        
        // This is the public XA entry point. It adds only tracing and a cast around the inherited
        // createProviderConnection.
        [global::IKVM.Attributes.Throws("javax.jms.JMSException")]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                50, 103, 250, 70, 141, 103, 177}), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual global::com.ibm.msg.client.provider.ProviderXAConnection createProviderXAConnection(com.ibm.msg.client.jms.JmsPropertyContext properties) {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQXAConnectionFactory", "createProviderXAConnection(JmsPropertyContext)", new object[] {
                            properties});
            }
            // The cast throws InvalidCastException if the object returned does not implement
            // ProviderXAConnection. A null result passes the cast and is returned as null. Nothing
            // here catches a JMSException, so one from createProviderConnection leaves without an
            // exit trace.
            com.ibm.msg.client.provider.ProviderXAConnection result = ((com.ibm.msg.client.provider.ProviderXAConnection)(createProviderConnection(properties)));
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQXAConnectionFactory", "createProviderXAConnection(JmsPropertyContext)", result);
            }
            return result;
        }
        
        // Builds the connection over the JMQI layer. The properties are read once for the mode,
        // and the other inputs come from inherited fields and getters.
        [global::IKVM.Attributes.Throws("javax.jms.JMSException")]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                74, 103, 250, 78, 98, 108, 99, 98, 98, 100, 194, 162,
                103, 132, 103, 132, 103, 133, 103, 197, 136, 98, 103, 136,
                254, 81, 226, 49, 98, 103, 210, 146, 137, 103, 178, 232,
                71, 141, 103, 178}), MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override global::com.ibm.msg.client.provider.ProviderConnection createV7ProviderConnection(com.ibm.msg.client.jms.JmsPropertyContext connectionProps) {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQXAConnectionFactory", "createV7ProviderConnection(JmsPropertyContext)", new object[] {
                            connectionProps});
            }
            // Connection mode 0 maps to 0 and mode 1 maps to 2. Any other value leaves -1, and
            // getMQI receives it unchanged.
            int wmqConnectionMode = -1;
            // Example: a property value of 1 takes the second branch and sends 2 to getMQI. A
            // value of 0 sends 0.
            int connectionMode = connectionProps.getIntProperty("XMSC_WMQ_CONNECTION_MODE");
            if ((connectionMode == 0)) {
                wmqConnectionMode = 0;
            }
            else if ((connectionMode == 1)) {
                wmqConnectionMode = 2;
            }
            // The flags are OR-ed together, so several force and inherit options can be set at
            // once. Bit 1 and bit 8192 are always set, whatever the properties say.
            int providerArgs = 1;
            // Example: with forceUseJmqiWorkerThread and inheritRRSContext set and the other two
            // clear, providerArgs becomes 1 | 4 | 64 | 8192 = 8261. With all four clear it is
            // 8193.
            if (forceUseJmqiWorkerThread) {
                providerArgs |= 4;
            }
            // Each flag is tested on its own, so when both worker-thread settings are true, bits 4
            // and 8 are both set and getMQI receives the combination.
            if (forceDontUseJmqiWorkerThread) {
                providerArgs |= 8;
            }
            if (forceDontUseSharedHconn) {
                providerArgs |= 16;
            }
            if (inheritRRSContext) {
                providerArgs |= 64;
            }
            providerArgs |= 8192;
            // The environment and component id are fetched before the MQI lookup and reused for
            // the connection, so the connection and its MQI come from the same environment object.
            com.ibm.mq.jmqi.JmqiEnvironment jmqiEnv = getJmqiEnvironment();
            int pcfCompId = getJmqiCompId();
            com.ibm.mq.jmqi.JmqiMQ jmqiMQ;
            // Only JmqiException is caught here. Any other exception from getMQI passes through
            // without being wrapped.
            try {
                // getMQI receives the mapped mode, not the raw property value, along with every
                // flag assembled above.
                jmqiMQ = jmqiEnv.getMQI(wmqConnectionMode, providerArgs);
            }
            catch (com.ibm.mq.jmqi.JmqiException je) {
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.factories.WMQXAConnectionFactory", "createV7ProviderConnection(JmsPropertyContext)", je);
                }
                // Wraps the failure as JMSFMQ6312 and links the original JmqiException, so the
                // underlying cause stays reachable from the JMSException.
                javax.jms.JMSException jms = ((javax.jms.JMSException)(global::com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSFMQ6312", null)));
                jms.setLinkedException(je);
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.factories.WMQXAConnectionFactory", "createV7ProviderConnection(JmsPropertyContext)", jms);
                }
                // On this path the exit trace is skipped, and only the throwing trace is written.
                throw jms;
            }
            // The connection gets the same environment, MQI and component id that were obtained
            // above, along with the unchanged properties.
            com.ibm.msg.client.wmq.@internal.WMQXAConnection connection = new com.ibm.msg.client.wmq.@internal.WMQXAConnection(jmqiEnv, jmqiMQ, pcfCompId, connectionProps);
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQXAConnectionFactory", "createV7ProviderConnection(JmsPropertyContext)", connection);
            }
            // The returned object is a WMQXAConnection, so the cast in createProviderXAConnection
            // succeeds on this path.
            return connection;
        }
        
        // Validation, credential handling and construction share one try block. Any JMSException
        // raised inside it, including one from the property getters or the MQXAConnection
        // constructor, is traced by the catch and then rethrown.
        [global::IKVM.Attributes.Throws("javax.jms.JMSException")]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                160, 98, 103, 218, 226, 77, 108, 108, 104, 145, 103, 178,
                231, 73, 109, 100, 135, 109, 100, 135, 103, 191, 3, 141,
                179, 107, 130, 103, 116, 255, 12, 77, 226, 54, 98, 103, 178, 103,
                179, 168, 103, 177}), MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override global::com.ibm.msg.client.provider.ProviderConnection createV6ProviderConnection(com.ibm.msg.client.jms.JmsPropertyContext connectionProps) {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQXAConnectionFactory", "createV6ProviderConnection(JmsPropertyContext)", new object[] {
                            connectionProps});
            }
            // Stays null if the mode reaches the default branch and ffst returns normally. In that
            // case the method returns null, and createProviderXAConnection passes that null on.
            com.ibm.msg.client.provider.ProviderConnection connection = null;
            try {
                // Example: brokerVersion 0 with messageSelection 1 throws JMSFMQ3036.
                // brokerVersion 1 with messageSelection 1 continues, and so does any brokerVersion
                // with messageSelection 0.
                int brokerVersion = connectionProps.getIntProperty("brokerVersion");
                int messageSelection = connectionProps.getIntProperty("XMSC_WMQ_MESSAGE_SELECTION");
                // Message selection mode 1 is rejected unless brokerVersion is exactly 1. The
                // throw is inside the try, so this exception is also traced by the catch below
                // before it is rethrown.
                if (((brokerVersion != 1) 
                            && (messageSelection == 1))) {
                    javax.jms.JMSException jms = ((javax.jms.JMSException)(global::com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSFMQ3036", null)));
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                        global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.factories.WMQXAConnectionFactory", "createV6ProviderConnection(JmsPropertyContext)", jms, 1);
                    }
                    throw jms;
                }
                // A missing user id or password becomes an empty string, so the connection
                // constructor never receives null credentials.
                string user = connectionProps.getStringProperty("XMSC_USERID");
                if ((user == null)) {
                    user = "";
                }
                string password = connectionProps.getStringProperty("XMSC_PASSWORD");
                if ((password == null)) {
                    password = "";
                }
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    // Only the user name is written to trace.
                    global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, new java.lang.StringBuilder().append("connecting as user: ").append(user).toString(), null);
                }
                // The mode is read only after validation and credential defaulting, so a rejected
                // message selection throws before the mode is examined.
                int connectionMode = connectionProps.getIntProperty("XMSC_WMQ_CONNECTION_MODE");
                // Only modes 0 and 1 build a connection. Any other mode is reported through ffst,
                // with the mode as an insert and JMSException as the exception class.
                switch (connectionMode) {
                    case 0:
                    // Both modes build the same MQXAConnection. The mode is not passed as its own
                    // argument; it reaches the constructor only inside connectionProps.
                    case 1:
                        connection = new com.ibm.msg.client.wmq.v6.jms.@internal.MQXAConnection(user, password, connectionProps);
                        break;
                    default:
                        java.util.HashMap inserts = new java.util.HashMap();
                        // The insert holds the mode as a decimal string, so a mode of 5 is
                        // recorded as "5".
                        inserts.put("connectionMode", java.lang.Integer.toString(connectionMode));
                        // Unlike the JMQI failure in the V7 builder, this branch throws nothing
                        // itself, so what happens next depends on ffst.
                        com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "(createV6ProviderConnection)", "XT002002", inserts, ClassLiteral<javax.jms.JMSException>.Value);
                        break;
                }
            }
            catch (javax.jms.JMSException exception) {
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.factories.WMQXAConnectionFactory", "createV6ProviderConnection(JmsPropertyContext)", exception);
                }
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.factories.WMQXAConnectionFactory", "createV6ProviderConnection(JmsPropertyContext)", exception, 2);
                }
                // The caught object itself is rethrown without wrapping, so its message key and
                // any linked exception reach the caller unchanged.
                throw exception;
            }
            // Reached only when no JMSException escaped the try block. The exit trace then records
            // the connection, which may be null.
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQXAConnectionFactory", "createV6ProviderConnection(JmsPropertyContext)", connection);
            }
            return connection;
        }
        
        // Every call ends by throwing a JMSException created from message key JMSFMQ6311, traced
        // first when tracing is on. No connection is built and no exit trace is written.
        [global::IKVM.Attributes.Throws("javax.jms.JMSException")]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                160, 193, 103, 218, 145, 103, 177}), MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override global::com.ibm.msg.client.provider.ProviderConnection createDirectConnection(com.ibm.msg.client.jms.JmsPropertyContext connectionProps) {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQXAConnectionFactory", "createDirectConnection(JmsPropertyContext)", new object[] {
                            connectionProps});
            }
            javax.jms.JMSException jms = ((javax.jms.JMSException)(global::com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSFMQ6311", null)));
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.factories.WMQXAConnectionFactory", "createDirectConnection(JmsPropertyContext)", jms);
            }
            throw jms;
        }
        
        // Deserialization constructor for .NET serialization. All state is restored by the base
        // constructor, because this class declares only constants of its own.
        [global::IKVM.Attributes.HideFromJava]
        protected WMQXAConnectionFactory(global::System.Runtime.Serialization.SerializationInfo info, StreamingContext context) : 
                base(info, context) {
        }
    }
}
