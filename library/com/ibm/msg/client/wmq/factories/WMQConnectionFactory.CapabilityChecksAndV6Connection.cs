/*
 * Decides whether a queue-manager connection can support version 7 behaviour and builds version 6
 * provider connections for the connection factory. checkConnectionPV7Capable reads the command
 * level and sharing-conversations count from a WMQConnection, then either returns false or, when
 * asked to log errors, logs and throws. checkBrokerStatus opens the broker control queue named on
 * the connection and, if that works, inquires one queue-manager attribute to judge
 * publish/subscribe suitability. createV6ProviderConnection validates broker and selection
 * settings, calls checkClientConnectionAllowed for client mode, and builds the v6 MQConnection.
 * Each method traces entry, then exit or throwing, when Trace.isOn.
 */
using System;
using System.Runtime.CompilerServices;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.handles;
using com.ibm.msg.client.commonservices.propertystore;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.wmq.common.@internal;
using com.ibm.msg.client.wmq.@internal;

namespace com.ibm.msg.client.wmq.factories {

    public partial class WMQConnectionFactory : WMQPropertyContext, com.ibm.msg.client.provider.ProviderConnectionFactory, com.ibm.mq.jmqi.system.JmqiComponent
    {
        /**
         * Check if the connection pointed to by the WMQConnection is qm7 capable. If it's a client connection then it must be sharing so that no v7 features can be used by non-capable WMQ channel.
         */
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool checkConnectionPV7Capable(WMQConnection sc, String providerVersion, bool logError) {
            // The flag is carried as 1 for true and 0 for false and turned back into a boolean
            // with != 0, both for the entry trace and for the two error branches below.
            int booleanLogError = logError ? 1 : 0;
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "checkConnectionPV7Capable(WMQConnection,String,boolean)", new object[] { sc, providerVersion, java.lang.Boolean.valueOf(booleanLogError != 0) });

            int cmdLevel;
            int sharingConversations;
            // Both values are read before any decision, so a JmqiException from either getter
            // becomes a JMSException that carries only the message text of the original.
            try {
                cmdLevel = sc.getCmdLevel();
                sharingConversations = sc.getSharingConversations();
            } catch (com.ibm.mq.jmqi.JmqiException jmqie) {
                javax.jms.JMSException ex = new javax.jms.JMSException(jmqie.getMessage());
                if (Trace.isOn)
                    Trace.catchBlock(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "checkConnectionPV7Capable(WMQConnection,String,boolean)", jmqie);
                if (Trace.isOn)
                    Trace.throwing(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "checkConnectionPV7Capable(WMQConnection,String,boolean)", ex, 1);
                throw ex;
            }

            int qm7Capable;

            // Command level is tested first, so a level below 700 decides the result whatever
            // sharingConversations holds. Example: cmdLevel 600 with logError false returns false;
            // with logError true it logs JMSFMQ0003 with the provider version and "600" as
            // inserts, then throws.
            if (cmdLevel < 700) {
                if (Trace.isOn)
                    Trace.traceData(this, "checkConnectionPV7Capable(WMQConnection)", "cmdLevel < 700; not a v7 capable QM");
                if (booleanLogError != 0) {
                    java.util.HashMap map = new java.util.HashMap();
                    map.put("XMSC_WMQ_PROVIDER_VERSION", providerVersion);
                    map.put("XMSC_INSERT_COMMAND_LEVEL", java.lang.Integer.toString(cmdLevel));
                    com.ibm.msg.client.commonservices.Log.Log.log(this, "checkConnectionPV7Capable()", "JMSFMQ0003", map);

                    javax.jms.JMSException ex = (javax.jms.JMSException)(object)com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSFMQ0003", map);
                    if (Trace.isOn)
                        Trace.throwing(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "checkConnectionPV7Capable(WMQConnection,String,boolean)", ex, 2);
                    throw ex;
                }
                qm7Capable = 0;
            }
            else if (sharingConversations != -1 && sharingConversations == 0) {
                // Reached only when cmdLevel is at least 700 and sharingConversations is exactly
                // 0; a value of -1 or any positive count falls through to the capable branch.
                // Example: cmdLevel 710 with 0 returns false or throws JMSFMQ0004; with -1 it
                // returns true.
                if (Trace.isOn)
                    Trace.traceData(this, "checkConnectionPV7Capable(WMQConnection)", "sharingConversations == 0; not a v7 capable client connection");
                if (booleanLogError != 0) {
                    // Assume if cmdLevel shows it's v7 and it's a client connection then sharingConversations will be >= 0
                    java.util.HashMap map = new java.util.HashMap();
                    map.put("XMSC_INSERT_VALUE", java.lang.Integer.toString(sharingConversations));
                    map.put("XMSC_WMQ_PROVIDER_VERSION", providerVersion);
                    com.ibm.msg.client.commonservices.Log.Log.log(this, "checkConnectionPV7Capable()", "JMSFMQ0004", map);

                    javax.jms.JMSException ex = (javax.jms.JMSException)(object)com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSFMQ0004", map);
                    if (Trace.isOn)
                        Trace.throwing(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "checkConnectionPV7Capable(WMQConnection,String,boolean)", ex, 3);
                    throw ex;
                }
                qm7Capable = 0;
            }
            else {
                if (Trace.isOn)
                    Trace.traceData(this, "checkConnectionPV7Capable(WMQConnection)", "v7 capable QM and/or connection");
                qm7Capable = 1;
            }

            if (Trace.isOn)
                Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "checkConnectionPV7Capable(WMQConnection,String,boolean)", java.lang.Boolean.valueOf(qm7Capable != 0));
            // True comes back only when neither rejecting branch ran, so with logError true the
            // caller either gets true or an exception, never false.
            return qm7Capable != 0;
        }

        /**
         * Check the status of the broker at the WMQConnection we are connected to.
         * The broker control queue is opened and, if that succeeds, the publish/subscribe
         * mode of the queue manager is inquired.
         * 
         * @param sc WMQConnection to check
         * @param cmdLevel command level of the queue manager
         */
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool checkBrokerStatus(WMQConnection sc, int cmdLevel) {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "checkBrokerStatus(WMQConnection,int)", new object[] { sc, java.lang.Integer.valueOf(cmdLevel) });

            // Starts as true, and every path that cannot finish the inquiry leaves it true; the
            // one exception is a failure to read the control queue property, which returns false
            // directly.
            bool suitableForV7PubSub = true;

            // Command levels 0 and -1 skip all queue access and give true.
            if ((cmdLevel != 0) && (cmdLevel != -1)) {
                // Open the broker control queue, then inquire the publish/subscribe mode
                String brokerControlQueueName;
                try {
                    // The queue name comes from the connection's own properties; a JMSException
                    // here records an FFST with the connection and a null queue name, then ends
                    // the method with false.
                    brokerControlQueueName = sc.getStringProperty("XMSC_WMQ_BROKER_CONTROLQ");
                }
                catch (javax.jms.JMSException jmse) {
                    if (Trace.isOn)
                        Trace.catchBlock(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "checkBrokerStatus(WMQConnection,int)", jmse);

                    java.util.HashMap map = new java.util.HashMap();
                    map.put("BrokerControlQ", null);
                    map.put("WMQConnection", sc);

                    Trace.ffst(this, "checkBrokerStatus", "XT001006", map, typeof(javax.jms.JMSException));

                    if (Trace.isOn)
                        Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "checkBrokerStatus(WMQConnection,int)", java.lang.Boolean.valueOf(false), 1);
                    return false;
                }

                JmqiMQ JmqiMQ = sc.getJmqiMQ();
                JmqiEnvironment conEnv = sc.getJmqiEnvironment();
                Hconn iConnHandle = sc.getHconn();
                // cc and jrc are shared by every MQOPEN, MQINQ and MQCLOSE below, so each call
                // overwrites the codes left by the one before.
                Pint cc = conEnv.newPint(0);
                Pint jrc = conEnv.newPint(0);
                MQOD od = conEnv.newMQOD();

                od.setObjectName(brokerControlQueueName);

                int mqOpenVariant = 8208;
                Phobj adminQueueObj = conEnv.newPhobj();

                // This open tests that the control queue is reachable; its handle is used for
                // nothing else except the close at the end of the success branch.
                JmqiMQ.MQOPEN(iConnHandle, od, mqOpenVariant, adminQueueObj, cc, jrc);

                // A warning completion counts as success here, as it does for the queue-manager
                // open below.
                if ((cc.x == com.ibm.mq.constants.CMQC.MQCC_OK) || (cc.x == com.ibm.mq.constants.CMQC.MQCC_WARNING)) {
                    // get the mode attribute
                    com.ibm.mq.jmqi.MQOD odd = conEnv.newMQOD();
                    // object is a queue manager
                    odd.setObjectType(5);
                    // The same variable is reused with a different option value for opening the
                    // queue manager object.
                    mqOpenVariant = 32;
                    Phobj qmAdminObj = conEnv.newPhobj();

                    JmqiMQ.MQOPEN(iConnHandle, odd, mqOpenVariant, qmAdminObj, cc, jrc);
                    if ((cc.x == com.ibm.mq.constants.CMQC.MQCC_OK) || (cc.x == com.ibm.mq.constants.CMQC.MQCC_WARNING)) {
                        Hobj Hobj = qmAdminObj.getHobj();
                        // A single integer selector is inquired, so Intattrs has exactly one slot
                        // for the answer; no character attributes are asked for, which is why the
                        // character length passed is 0 and Strucid is empty.
                        int[] Inselectors = { 187 };
                        int[] Intattrs = new int[1];
                        byte[] Strucid = new byte[0];

                        JmqiMQ.MQINQ(iConnHandle, Hobj, Inselectors.Length, Inselectors, Intattrs.Length, Intattrs, 0, Strucid, cc, jrc);
                        // Success of the inquiry is judged by reason code 0 alone, not by the
                        // completion code.
                        if (jrc.x == 0) {
                            int psMode = Intattrs[0];
                            // Values 0 and 1 mark the queue manager unsuitable and any other value
                            // marks it suitable. Example: psMode 2 gives true, psMode 1 gives
                            // false.
                            if ((psMode == 1) || (psMode == 0))
                                suitableForV7PubSub = false;
                            else
                                suitableForV7PubSub = true;
                            if (Trace.isOn) {
                                java.util.HashMap results = new java.util.HashMap();
                                results.put("psMode", java.lang.Integer.valueOf(psMode));
                                results.put("suitableForV7PubSub", java.lang.Boolean.valueOf(suitableForV7PubSub));
                                Trace.data(this, "checkBrokerStatus()", "Final BrokerVer results", results);
                            }
                        }
                        else {
                            // A failed inquiry raises an FFST with cc and rc but leaves
                            // suitableForV7PubSub at its starting value of true.
                            java.util.HashMap map = new java.util.HashMap();
                            map.put("WMQConnection", sc);
                            map.put("cc", java.lang.Integer.valueOf(cc.x));
                            map.put("rc", java.lang.Integer.valueOf(jrc.x));

                            Trace.ffst(this, "checkBrokerStatus", "XT001007", map, typeof(javax.jms.JMSException));
                        }

                        // The queue-manager object is closed inside the branch that opened it,
                        // before the control queue, so handles are released in the reverse order
                        // of opening.
                        JmqiMQ.MQCLOSE(iConnHandle, qmAdminObj, 0, cc, jrc);
                    }
                    else {
                        // If the queue manager object cannot be opened, only an FFST is raised;
                        // the control queue is still closed below and the result stays true.
                        java.util.HashMap map = new java.util.HashMap();
                        map.put("WMQConnection", sc);
                        map.put("cc", java.lang.Integer.valueOf(cc.x));
                        map.put("rc", java.lang.Integer.valueOf(jrc.x));

                        Trace.ffst(this, "checkBrokerStatus", "XT001008", map, typeof(javax.jms.JMSException));
                    }
                    JmqiMQ.MQCLOSE(iConnHandle, adminQueueObj, 0, cc, jrc);
                }
                else {
                    // Failing to open the control queue is not treated as an error: the queue name
                    // and codes are traced and the connection is judged suitable.
                    if (Trace.isOn) {
                        java.util.HashMap map = new java.util.HashMap();
                        map.put("ControlQ", brokerControlQueueName);
                        map.put("cc", java.lang.Integer.valueOf(cc.x));
                        map.put("rc", java.lang.Integer.valueOf(jrc.x));
                        Trace.data(this, "checkBrokerStatus()", "Unable to open the broker control queue", map);
                    }
                    suitableForV7PubSub = true;
                }
            }
            else {
                suitableForV7PubSub = true;
            }

            if (Trace.isOn)
                Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "checkBrokerStatus(WMQConnection,int)", java.lang.Boolean.valueOf(suitableForV7PubSub), 2);
            return suitableForV7PubSub;
        }

        /// <summary>
        /// Builds a v6 MQConnection from the property context after rejecting message selection in
        /// the broker unless brokerVersion is 1, and stamps the result with provider version
        /// 6.0.0.0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual com.ibm.msg.client.provider.ProviderConnection createV6ProviderConnection(com.ibm.msg.client.jms.JmsPropertyContext connectionProps) {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "createV6ProviderConnection(JmsPropertyContext)", new object[] { connectionProps });

            // Stays null when connectionMode is neither 0 nor 1; in that case null is returned
            // unless the FFST call throws.
            com.ibm.msg.client.wmq.v6.jms.@internal.MQConnection connection = null;
            int brokerVersion;
            int messageSelection;
            try {
                brokerVersion = connectionProps.getIntProperty("brokerVersion");
                messageSelection = connectionProps.getIntProperty("XMSC_WMQ_MESSAGE_SELECTION");
                // Message selection value 1 is refused unless brokerVersion is exactly 1. Example:
                // brokerVersion 0 with messageSelection 1 throws JMSFMQ3036, while brokerVersion 1
                // with messageSelection 1 carries on.
                if (brokerVersion != 1 && messageSelection == 1) {
                    // user has asked us to do message selection in the broker, so we have to fail,
                    // as it cant do message selection.
                    javax.jms.JMSException ex = (javax.jms.JMSException)(object)com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSFMQ3036", null);
                    if (Trace.isOn)
                        Trace.throwing(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "createV6ProviderConnection(JmsPropertyContext)", ex, 1);
                    throw ex;
                }

                String userId = connectionProps.getStringProperty("XMSC_USERID");
                String password = connectionProps.getStringProperty("XMSC_PASSWORD");
                int connectionMode = connectionProps.getIntProperty("XMSC_WMQ_CONNECTION_MODE");
                // Modes 0 and 1 build the same MQConnection from the user id, password and whole
                // property context; mode 1 first checks that client connections are permitted, and
                // that check can throw.
                switch (connectionMode)
                {
                    case 0:
                        connection = new com.ibm.msg.client.wmq.v6.jms.@internal.MQConnection(userId, password, connectionProps);
                        break;
                    case 1:
                        checkClientConnectionAllowed();
                        connection = new com.ibm.msg.client.wmq.v6.jms.@internal.MQConnection(userId, password, connectionProps);
                        break;
                    default:
                        java.util.HashMap map = new java.util.HashMap();
                        map.put("connectionMode", Convert.ToString(connectionMode));
                        Trace.ffst(this, "(createV6ProviderConnection)", "XT001004", map, typeof(javax.jms.JMSException));
                        break;
                }

                // The provider version is written to the new connection's own properties through
                // the JmsPropertyContext interface, and only when a connection was built.
                if (connection != null)
                    ((com.ibm.msg.client.jms.JmsPropertyContext) connection).setStringProperty("XMSC_WMQ_PROVIDER_VERSION", "6.0.0.0");
            }
            catch (javax.jms.JMSException jmse) {
                // JMSExceptions from the property reads, the selection check, the client check and
                // connection construction are traced here and rethrown as the same exception
                // object.
                if (Trace.isOn)
                    Trace.catchBlock(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "createV6ProviderConnection(JmsPropertyContext)", jmse);
                if (Trace.isOn)
                    Trace.throwing(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "createV6ProviderConnection(JmsPropertyContext)", jmse, 2);
                throw jmse;
            }

            if (Trace.isOn)
                Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "createV6ProviderConnection(JmsPropertyContext)", connection);
            return connection;
        }

        /**
         * This method will throw an exception if client connections are not allowed. Client connections
         * are refused when running on zSeries, unless they are forced on by a property.
         * 
         * @throws JMSException
         */
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void checkClientConnectionAllowed() {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "checkClientConnectionAllowed()");
            // The property defaults to 'false' if it's not provided.
            bool forceAllowClientConnection = false;

            // By default or if false provided we don't allow client connections on zSeries platforms so we
            // use the WMQFactoryFactory zSeries static which indicates whether or not we were originally
            // working on zSeries.
            //
            // If *true* is provided on the other hand then we *do* allow client mode connections.
            PropertyStore.register("com.ibm.msg.client.wmq.forceAllowClientConnection", forceAllowClientConnection, true);
            forceAllowClientConnection = PropertyStore.getBooleanProperty("com.ibm.msg.client.wmq.forceAllowClientConnection");

            if (Trace.isOn)
                Trace.traceData(this, "zSeries = " + WMQFactoryFactory.zSeries, null);
            if (Trace.isOn)
                Trace.traceData(this, "forceAllowClientConnection = " + forceAllowClientConnection, null);

            // Client mode passes when the platform is not zSeries or when the property reads true;
            // only zSeries with the property false reaches the log-and-throw below. Example:
            // zSeries true and property false throws JMSFMQ0005.
            if(!WMQFactoryFactory.zSeries || forceAllowClientConnection) {
                if (Trace.isOn)
                    Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "checkClientConnectionAllowed()");
                return;
            }

            // Client connections are not allowed
            com.ibm.msg.client.commonservices.Log.Log.log(this, "checkClientConnectionAllowed()", "JMSFMQ0005", null);
            // The refusal is logged before the exception is built and thrown, so a record exists
            // even if a caller catches the exception.
            javax.jms.JMSException ex = (javax.jms.JMSException)(object)com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSFMQ0005", null);
            if (Trace.isOn)
                Trace.throwing(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "checkClientConnectionAllowed()", ex);
            throw ex;
        }

        /// <summary>
        /// Obtains the user id by running a ProcessUserIdAction, built with this factory, through
        /// AccessController.doPrivileged and casting its result to String.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual String getProcessUserId() {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "getProcessUserId()");

            // PRIVILEGED ACTION
            String processUserId = (String)java.security.AccessController.doPrivileged(new ProcessUserIdAction(this));
            // END PRIVILEGED ACTION

            if (Trace.isOn)
                Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "getProcessUserId()", processUserId);
            return processUserId;
        }

        /// <summary>
        /// The base class takes the supplied properties first, and initialiseWMQConnectionFactory
        /// runs only after that, so its work happens on an already populated property context.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WMQConnectionFactory(com.ibm.msg.client.jms.JmsPropertyContext props)
            : base(props)
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "<init>(JmsPropertyContext)", new object[] { props });

            initialiseWMQConnectionFactory();

            if (Trace.isOn)
                Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "<init>(JmsPropertyContext)");
        }
    }
}
