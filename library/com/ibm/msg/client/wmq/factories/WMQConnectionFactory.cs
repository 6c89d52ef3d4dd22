namespace com.ibm.msg.client.wmq.factories
{
    using global::System;

    [Serializable]
    public partial class WMQConnectionFactory : com.ibm.msg.client.wmq.common.@internal.WMQPropertyContext, com.ibm.msg.client.provider.ProviderConnectionFactory, com.ibm.msg.client.jms.JmsPropertyContext, com.ibm.msg.client.jms.JmsReadablePropertyContext, java.io.Serializable.__Interface, java.util.Map, com.ibm.mq.jmqi.system.JmqiComponent
    {
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        public const string sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.factories/src/com/ibm/msg/client/wmq/factories/WMQConnectionFactory.java";
        /// <summary>
        /// Stream identity for Java-style serialization; changing it makes factories serialized
        /// earlier unreadable.
        /// </summary>
        private const long serialVersionUID = 4815162342L;
        protected internal static string forceDontUseJmqiWorkerThreadProperty;
        /// <summary>
        /// Read by createV7ProviderConnection, where true adds 8 to the tuning flags.
        /// </summary>
        protected internal static bool forceDontUseJmqiWorkerThread;
        protected internal static string forceDontUseSharedHconnProperty;
        /// <summary>
        /// Read by createV7ProviderConnection, where true adds 16 to the tuning flags.
        /// </summary>
        protected internal static bool forceDontUseSharedHconn;
        protected internal static string forceUseJmqiWorkerThreadProperty;
        /// <summary>
        /// Read by createV7ProviderConnection, where true adds 4 to the tuning flags; it can be set
        /// together with the "don't use" flag, and then both bits are passed on.
        /// </summary>
        protected internal static bool forceUseJmqiWorkerThread;
        protected internal static string inheritRRSContextProperty;
        /// <summary>
        /// Read by createV7ProviderConnection, where true adds 64 to the tuning flags.
        /// </summary>
        protected internal static bool inheritRRSContext;
        /// <summary>
        /// Shared by every factory instance: maps property names to validators. validate tries the
        /// name as given and then in upper case, and an empty map makes every value pass.
        /// </summary>
        private static java.util.Map propertyValidators;
        /// <summary>
        /// Not carried through serialization, so a deserialized factory has no environment unless
        /// something sets it again.
        /// </summary>
        [NonSerialized]
        private com.ibm.mq.jmqi.JmqiEnvironment jmqiEnvironment;
        /// <summary>
        /// Identifier returned by registerComponent; each WMQConnection built by
        /// createV7ProviderConnection receives it.
        /// </summary>
        private int jmqiCompId;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void initialiseWMQConnectionFactory()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "initialiseWMQConnectionFactory()");
            }

            // The thread pool factory is created before the environment because getInstance needs
            // it, and it only gets the environment back through setEnv further down, so these
            // steps must keep this order.
            com.ibm.msg.client.wmq.common.@internal.WMQThreadPoolFactory myThreadPoolFactory = new com.ibm.msg.client.wmq.common.@internal.WMQThreadPoolFactory();
            com.ibm.msg.client.wmq.common.@internal.WMQPropertyHandler myPropertyHandler = new com.ibm.msg.client.wmq.common.@internal.WMQPropertyHandler();
            try
            {
                jmqiEnvironment = com.ibm.mq.jmqi.JmqiFactory.getInstance(myThreadPoolFactory, myPropertyHandler);
                com.ibm.mq.jmqi.system.JmqiSystemEnvironment jsEnv = (com.ibm.mq.jmqi.system.JmqiSystemEnvironment)jmqiEnvironment;
                // The factory itself is registered, which is possible because the class implements
                // JmqiComponent.
                jmqiCompId = jsEnv.registerComponent(this);
            }
            catch (com.ibm.mq.jmqi.JmqiException e)
            {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "initialiseWMQConnectionFactory()", e);
                }

                // A failure is recorded through ffst with the exception attached instead of being
                // rethrown, so execution continues to the lines below.
                java.util.HashMap _ffdc_ivs_0 = new java.util.HashMap();

                _ffdc_ivs_0.put("exception", e);
                com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "<init>(WMQConnectionFactory)", "XT001001", _ffdc_ivs_0, null);
            }

            jmqiEnvironment.setCaller('M');
            // Closes the loop begun above: the thread pool factory handed to getInstance now
            // receives the environment it serves.
            myThreadPoolFactory.setEnv(jmqiEnvironment);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "initialiseWMQConnectionFactory()");
            }
        }

        /// <exception cref="javax.jms.JMSException"/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void setConnectionCredentials(com.ibm.msg.client.jms.JmsPropertyContext connectionProps)
        {
            // Fills in a missing user id or password with an empty string in the caller's property
            // context, so later reads there see "" instead of null.
            string theUser = connectionProps.getStringProperty("XMSC_USERID");
            if (theUser == null)
            {
                connectionProps.setStringProperty("XMSC_USERID", "");
            }

            string thePW = connectionProps.getStringProperty("XMSC_PASSWORD");
            if (thePW == null)
            {
                connectionProps.setStringProperty("XMSC_PASSWORD", "");
            }

            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                // Traces the value as it was read, before any default was stored.
                com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "connecting as user: " + theUser, null);
            }
        }

        /// <exception cref="javax.jms.JMSException"/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool validate(object name, object value)
        {
            // With no validators registered, every property passes unchecked.
            if (propertyValidators.size() > 0)
            {
                object validator = propertyValidators.get(name);
                // Only string names get the upper-case retry; for example "brokerVersion" that is
                // not found as given is tried again as "BROKERVERSION".
                if (validator == null && name is string)
                {
                    validator = propertyValidators.get(((string)name).ToUpper());
                }

                if (validator != null)
                {
                    // The validator receives the value and jmsPropertyContext; its JMSException,
                    // if any, propagates to the caller.
                    return ((com.ibm.msg.client.wmq.common.@internal.WMQStandardValidators.WMQPropertyValidator)validator).validate(value, jmsPropertyContext);
                }
                else
                {
                    // A name with no validator is traced and accepted, so unknown properties are
                    // never rejected here.
                    com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Unable to find validator for property " + name + " - skipping validation", null);
                    return true;
                }
            }

            return true;
        }

        /// <exception cref="javax.jms.JMSException"/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual com.ibm.msg.client.provider.ProviderConnection createDirectConnection(com.ibm.msg.client.jms.JmsPropertyContext connectionProps)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "createDirectConnection(JmsPropertyContext)", new object[] { connectionProps });
            }

            string directUser = connectionProps.getStringProperty("XMSC_USERID");
            if (directUser == null)
            {
                // Unlike setConnectionCredentials, which stores "", a missing user id here becomes
                // the process user id, while a missing password still becomes "".
                directUser = getProcessUserId();
            }

            string directPW = connectionProps.getStringProperty("XMSC_PASSWORD");
            if (directPW == null)
            {
                directPW = "";
            }

            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "connecting as user: " + directUser, null);
            }

            try
            {
                // The final true asks for the class to be loaded and initialised now; if it cannot
                // be found, the failure is recorded through ffst with JMSException given as the
                // exception class.
                com.ibm.msg.client.commonservices.cssystem.CSSystem.dynamicLoadClass("com.ibm.msg.client.wmq.v6.jms.internal.ConfigEnvironment", ikvm.runtime.Util.getClassFromObject(this), true);
            }
            catch (java.lang.ClassNotFoundException cnfe)
            {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "createDirectConnection(JmsPropertyContext)", cnfe, 1);
                }

                java.util.HashMap _ffdc_ivs_0 = new java.util.HashMap();

                _ffdc_ivs_0.put("Class", "com.ibm.msg.client.wmq.v6.jms.internal.ConfigEnvironment");
                com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "createDirectConnection(JmsPropertyContext)", "XT001005", _ffdc_ivs_0, ikvm.runtime.Util.getClassFromTypeHandle(typeof(javax.jms.JMSException).TypeHandle));
            }

            com.ibm.disthub2.impl.client.SessionConfig dhSessConfig = new com.ibm.disthub2.impl.client.SessionConfig();
            string directSocketType = "tcp";
            // 0 selects "PM" and 1 selects "SR" with SSL settings; any other value leaves
            // AUTH_PROTOCOLS at whatever SessionConfig sets by default.
            int directConnMode = connectionProps.getIntProperty("XMSC_RTT_DIRECT_AUTH");
            if (directConnMode == 0)
            {
                dhSessConfig.AUTH_PROTOCOLS = "PM";
            }
            else if (directConnMode == 1)
            {
                dhSessConfig.AUTH_PROTOCOLS = "SR";
                string suppliedCipherSuite = connectionProps.getStringProperty("XMSC_WMQ_SSL_CIPHER_SUITE");
                // A supplied cipher suite is used as given; when none is supplied the fixed suite
                // named here is used instead.
                dhSessConfig.SSL_CIPHER_SUITES = suppliedCipherSuite != null ? suppliedCipherSuite : "SSL_RSA_WITH_RC4_128_SHA";

                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    if (suppliedCipherSuite != null)
                    {
                        if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        {
                            com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "User specified ciphersuite " + suppliedCipherSuite + " used for DIRECTAUTH", null);
                        }

                    }
                }

                dhSessConfig.SSL_PEER_NAME = connectionProps.getStringProperty("XMSC_WMQ_SSL_PEER_NAME");

                dhSessConfig.SSL_SOCKET_FACTORY = connectionProps.getObjectProperty("XMSC_WMQ_SSL_SOCKET_FACTORY");

                dhSessConfig.SSL_CERT_STORES = com.ibm.msg.client.wmq.v6.jms.@internal.MQConnection.getSSLCertStores(connectionProps);

                // This is a static field, so the setting holds for the whole process and not just
                // this session configuration.
                com.ibm.disthub2.impl.client.BaseConfig.CLIENT_SECURITY_IMPL = "com.ibm.mq.jms.SxaSecurityImpl";
                dhSessConfig.SSL_CLASS = "com.ibm.mq.jms.JsseImpl";
            }

            dhSessConfig.MULTICAST_ENABLED = true;
            string localAddress = connectionProps.getStringProperty("XMSC_WMQ_LOCAL_ADDRESS");
            // A null or empty local address sets the multicast interface to "none"; otherwise the
            // address itself is used.
            if (localAddress != null && !localAddress.Equals(""))
            {
                // A '(' marks a port, as in "host(1414)", and a port is refused here with JMSF1105
                // naming the address.
                if (localAddress.IndexOf('(') != -1)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Port specified on localAddr parameter (" + localAddress + ") on a DH connect - failing connect", null);

                    java.util.HashMap attributeBlock1 = new java.util.HashMap();

                    attributeBlock1.put("XMSC_WMQ_LOCAL_ADDRESS", localAddress);
                    javax.jms.JMSException jmse = (javax.jms.JMSException)com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSF1105", attributeBlock1);
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "createDirectConnection(JmsPropertyContext)", jmse, 1);
                    }

                    throw jmse;
                }

                dhSessConfig.MULTICAST_MULTICAST_INTERFACE = localAddress;
            }
            else
            {
                dhSessConfig.MULTICAST_MULTICAST_INTERFACE = "none";
            }

            // Determine any HTTP wrapping and overrides
            int connMode = connectionProps.getIntProperty("XMSC_WMQ_CONNECTION_MODE");
            string directProxyHostname = connectionProps.getStringProperty("XMSC_RTT_PROXY_HOSTNAME");
            int directProxyPort = connectionProps.getIntProperty("XMSC_RTT_PROXY_PORT");
            // A non-empty proxy host takes precedence: socket type "connect-via-proxy" with the
            // proxy port; otherwise connection mode 4 gives "http", and anything else keeps "tcp".
            if (directProxyHostname != null && !directProxyHostname.Equals(""))
            {
                dhSessConfig.HTTP_PROXY = directProxyHostname;
                dhSessConfig.HTTP_PROXY_PORT = directProxyPort;
                directSocketType = "connect-via-proxy";
            }
            else if (connMode == 4)
            {
                directSocketType = "http";
            }

            dhSessConfig.MAX_MESSAGE_QUEUE_SIZE = connectionProps.getIntProperty("XMSC_WMQ_MAX_BUFFER_SIZE");

            // Read from the factory's own properties, not from connectionProps, and only the first
            // host and port of the list are used.
            com.ibm.msg.client.wmq.common.WMQConnectionNameList hostPorts = (com.ibm.msg.client.wmq.common.WMQConnectionNameList)getObjectProperty("XMSC_WMQ_CONNECTION_NAME_LIST_INT");

            com.ibm.msg.client.wmq.common.WMQConnectionName connName = (com.ibm.msg.client.wmq.common.WMQConnectionName)hostPorts.get(0);
            string directHostname = connName.getHostname();
            int directPort = connName.getPort();
            // Static flag set once the configuration is built; it applies to the whole process.
            com.ibm.disthub2.impl.client.BaseConfig.noMoreChanges = true;

            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "DH: directSocketType = " + directSocketType, null);
                com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "DH: AUTH_PROTOCOLS = " + dhSessConfig.AUTH_PROTOCOLS, null);
                com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "DH: SSL_PEER_NAME = " + dhSessConfig.SSL_PEER_NAME, null);
                com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "DH: MCAST_INTERFACE = " + dhSessConfig.MULTICAST_MULTICAST_INTERFACE, null);
                com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "DH: HTTP_PROXY = " + dhSessConfig.HTTP_PROXY, null);
                com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "DH: HTTP_PROXY_PORT = " + dhSessConfig.HTTP_PROXY_PORT, null);
                com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "DH: MAX_MESSAGE_QUEUE_SIZE = " + dhSessConfig.MAX_MESSAGE_QUEUE_SIZE, null);
            }

            com.ibm.msg.client.wmq.v6.direct.@internal.ConnectionImpl retValue;
            try
            {
                if (connMode == 4)
                {
                    retValue = new com.ibm.msg.client.wmq.v6.direct.@internal.ConnectionImpl(directSocketType, directHostname, directPort, directUser, directPW, dhSessConfig, connectionProps);
                }
                else
                {
                    retValue = new com.ibm.msg.client.wmq.v6.direct.@internal.ConnectionImpl(directSocketType, directHostname, directPort, directUser, directPW, dhSessConfig, connectionProps);
                }

                // The client id is set only when it is non-empty, so "" and null both leave the
                // connection without one.
                string clientID = connectionProps.getStringProperty("XMSC_CLIENT_ID");
                if (clientID != null && clientID.Length > 0)
                {
                    retValue.setClientID(clientID);
                }
            }
            catch (java.io.IOException ioe)
            {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "createDirectConnection(JmsPropertyContext)", ioe, 2);
                }

                // An IOException while connecting becomes JMSFMQ6115 with the IOException linked
                // as its cause.
                javax.jms.JMSException jmse = (javax.jms.JMSException)com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSFMQ6115", null);
                jmse.setLinkedException(ioe);
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "createDirectConnection(JmsPropertyContext)", jmse, 2);
                }

                throw jmse;
            }

            retValue.setStringProperty("XMSC_WMQ_PROVIDER_VERSION", "6.0.0.0");
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "createDirectConnection(JmsPropertyContext)", retValue);
            }

            return retValue;
        }

        /// <exception cref="javax.jms.JMSException"/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual com.ibm.msg.client.provider.ProviderConnection createV7ProviderConnection(com.ibm.msg.client.jms.JmsPropertyContext connectionProps)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "createV7ProviderConnection(JmsPropertyContext)", new object[] { connectionProps });
            }

            // Stays -1 for any connection mode other than 0 or 1, and -1 is then passed to getMQI.
            int jmqiConnMode = -1;

            int connMode = connectionProps.getIntProperty("XMSC_WMQ_CONNECTION_MODE");
            if (connMode == 0)
            {
                // Mode 0 cannot be combined with a cipher suite: it fails with JMSFMQ6312, linked
                // to an MQException with reason 2396.
                if (connectionProps.getStringProperty("XMSC_WMQ_SSL_CIPHER_SUITE") != null)
                {
                    com.ibm.mq.MQException mqe = new com.ibm.mq.MQException(com.ibm.mq.MQException.MQCC_FAILED, 2396, null);
                    javax.jms.JMSException jmse = (javax.jms.JMSException)com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSFMQ6312", null);
                    jmse.setLinkedException(mqe);
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "createV7ProviderConnection(JmsPropertyContext)", jmse, 1);
                    }

                    throw jmse;
                }
                else
                {
                    jmqiConnMode = 0;
                }
            }
            else if (connMode == 1)
            {
                // Mode 1 maps to JMQI mode 2, but only after checkClientConnectionAllowed has
                // returned.
                checkClientConnectionAllowed();
                jmqiConnMode = 2;
            }

            int jmqiConnTuning = 0;
            com.ibm.msg.client.commonservices.cssystem.WASSupport.WASRuntimeHelper jcaRH = (com.ibm.msg.client.commonservices.cssystem.WASSupport.WASRuntimeHelper)com.ibm.msg.client.commonservices.propertystore.PropertyStore.getObjectProperty("com.ibm.mq.connector.JCARuntimeHelper");
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "createV7ProviderConnection(JmsPropertyContext)", "Got runtime helper object:" + jcaRH);
            }

            if (jcaRH != null)
            {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "createV7ProviderConnection(JmsPropertyContext)", "Environment settings are " + jcaRH.getEnvironment());
                }

                // Any one of these four environment values adds 32 to the tuning flags; for
                // example, environment 16 with forceUseJmqiWorkerThread set gives 32 | 4 | 8192 =
                // 8228.
                if (jcaRH.getEnvironment() == 8
                    || jcaRH.getEnvironment() == 16
                    || jcaRH.getEnvironment() == 32
                    || jcaRH.getEnvironment() == 184)
                {
                    jmqiConnTuning |= 32;
                }
            }

            if (forceUseJmqiWorkerThread)
            {
                jmqiConnTuning |= 4;
            }

            if (forceDontUseJmqiWorkerThread)
            {
                jmqiConnTuning |= 8;
            }

            if (forceDontUseSharedHconn)
            {
                jmqiConnTuning |= 16;
            }

            if (inheritRRSContext)
            {
                jmqiConnTuning |= 64;
            }
            // Added on every path, so the tuning value is never below 8192.
            jmqiConnTuning |= 8192;

            com.ibm.mq.jmqi.JmqiMQ jmqiTaskMQ;
            try
            {
                // Both the mode and the tuning flags go to the environment set up by
                // initialiseWMQConnectionFactory; a JmqiException becomes JMSFMQ6312 with the
                // JmqiException linked.
                jmqiTaskMQ = jmqiEnvironment.getMQI(jmqiConnMode, jmqiConnTuning);
            }
            catch (com.ibm.mq.jmqi.JmqiException jmqie)
            {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "createV7ProviderConnection(JmsPropertyContext)", jmqie);
                }

                javax.jms.JMSException jmse = (javax.jms.JMSException)com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSFMQ6312", null);
                jmse.setLinkedException(jmqie);
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "createV7ProviderConnection(JmsPropertyContext)", jmse, 2);
                }

                throw jmse;
            }

            // The connection shares the factory's environment and component id instead of getting
            // its own.
            com.ibm.msg.client.wmq.@internal.WMQConnection retValue = new com.ibm.msg.client.wmq.@internal.WMQConnection(jmqiEnvironment, jmqiTaskMQ, jmqiCompId, connectionProps);

            retValue.setStringProperty("XMSC_WMQ_PROVIDER_VERSION", "7.0.0.0");
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "createV7ProviderConnection(JmsPropertyContext)", retValue);
            }

            return retValue;
        }
    }

}
