/*
 * Opens one queue-manager connection from a property table and hands out MQQueueManager objects
 * that share it. The constructor stores the properties and gets a session. It then builds two sets
 * of connect options, constructCNO and constructJmqiCNO, both of which read the table through
 * getProperty and its typed wrappers, and connects; connected becomes true only if that succeeds.
 * getConnection needs connected to be true, and it creates each MQQueueManager and records it in
 * qmgrs. destroy cleans each recorded queue manager that is still connected, disconnects the
 * handle held in phconn and clears session, and fireConnectionClosedEvent drops one queue manager
 * before destroying the whole connection.
 */
namespace com.ibm.msg.client.wmq.v6.@base.@internal{
    
    public class MQManagedConnectionJ11 : global::java.lang.Object{
        // Runs the class initialiser; callers call it before using the class.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public static void ahq()
        {
        }

        
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        
        /// <summary>
        /// The static constructor traces this same literal when tracing is on while the class is
        /// loaded.
        /// </summary>
        private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/base/internal/MQManagedConnectionJ11.java";
        
        /// <summary>
        /// Connect options built by constructCNO in the constructor and passed to MQCONNX_j
        /// together with jmqiCno.
        /// </summary>
        internal global::com.ibm.msg.client.wmq.v6.@base.@internal.MQConnectionOptions cno;
        
        /// <summary>
        /// True only between a successful MQCONNX_j in the constructor and the disconnect in
        /// destroy. getConnection and destroy refuse to work while it is false.
        /// </summary>
        private volatile bool connected;
        
        /// <summary>
        /// The request info given to the constructor, kept unchanged and returned by
        /// getInitialCxReqInf.
        /// </summary>
        private global::com.ibm.msg.client.wmq.v6.@base.@internal.MQConnectionRequestInfo initialCxReqInf;
        
        /// <summary>
        /// Second set of connect options, built by constructJmqiCNO from user ID, password, exits,
        /// SSL and CCSID properties.
        /// </summary>
        internal global::com.ibm.mq.jmqi.system.JmqiConnectOptions jmqiCno;
        
        private global::com.ibm.mq.jmqi.JmqiEnvironment jmqiEnv;
        
        /// <summary>
        /// Filled by MQCONNX_j with the connection handle. getHconn and authenticate read that
        /// handle, and destroy passes the holder to MQDISC.
        /// </summary>
        private global::com.ibm.mq.jmqi.handles.Phconn phconn;
        
        /// <summary>
        /// Replaced in the constructor by the caller's table before any property is read, so every
        /// getProperty lookup goes to the caller's table, not the empty one made at the start.
        /// </summary>
        private global::java.util.Hashtable properties;
        
        /// <summary>
        /// Queue manager name used for the connect; the constructor turns a null name into an empty
        /// string.
        /// </summary>
        private string qmgrName;
        
        [global::IKVM.Attributes.Signature("Ljava/util/Vector<Lcom/ibm/msg/client/wmq/v6/base/internal/MQQueueManager;>;")]
        internal global::java.util.Vector qmgrs;
        
        /// <summary>
        /// Set by MQSESSION.getSession in the constructor, and set back to null when the connect
        /// fails or destroy disconnects, so getMQSESSION can return null.
        /// </summary>
        private volatile global::com.ibm.msg.client.wmq.v6.@base.@internal.MQSESSION session;
    
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal virtual global::com.ibm.msg.client.wmq.v6.@base.@internal.MQConnectionRequestInfo getInitialCxReqInf() {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedConnectionJ11", "getInitialCxReqInf()", "getter", initialCxReqInf);
            }
            return initialCxReqInf;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal MQManagedConnectionJ11(string queueManagerName, global::java.util.Hashtable props, global::com.ibm.msg.client.wmq.v6.@base.@internal.MQConnectionRequestInfo cxRequestInfo, global::com.ibm.msg.client.wmq.v6.@base.@internal.MQManagedConnectionFactory mcf) 
        {
            this.connected = false;
            // Each write to connected or session in this class is followed by a full memory
            // barrier, which makes the new value visible to other threads at once.
            global::System.Threading.Thread.MemoryBarrier();
            this.jmqiEnv = global::com.ibm.msg.client.wmq.v6.@base.@internal.MQSESSION.getJmqiEnv();
            this.properties = new global::java.util.Hashtable();
            this.qmgrs = new global::java.util.Vector();
            global::java.util.Hashtable hashtable;
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                // The password is masked in a copy of the table, so the trace never shows the real
                // value and the caller's table keeps it.
                if (props.containsKey("password")) {
                    hashtable = new global::java.util.Hashtable(props);
                    hashtable.put("password", "********");
                    global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedConnectionJ11", "<init>(String,Hashtable,MQConnectionRequestInfo,MQManagedConnectionFactory)", new object[] {queueManagerName, hashtable, cxRequestInfo, mcf});
                }
                else {
                    global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedConnectionJ11", "<init>(String,Hashtable,MQConnectionRequestInfo,MQManagedConnectionFactory)", new object[] {queueManagerName, props, cxRequestInfo, mcf});
                }
            }
            // pint and pint1 receive the completion code and the reason code from MQCONNX_j below.
            this.phconn = this.jmqiEnv.newPhconn();
            global::com.ibm.mq.jmqi.handles.Pint pint = this.jmqiEnv.newPint();
            global::com.ibm.mq.jmqi.handles.Pint pint1 = this.jmqiEnv.newPint();
            if (queueManagerName == null) {
                queueManagerName = "";
            }
            this.qmgrName = queueManagerName;
            // If any of the three arguments is null, they are passed to Trace.ffst together with a
            // NullPointerException class literal, with the password masked in a copy as above.
            // After that call the constructor goes on with the same arguments.
            if (props == null || cxRequestInfo == null || mcf == null) {
                global::java.util.HashMap hashMap = new global::java.util.HashMap();
                if (props == null || !props.containsKey("password")) {
                    hashMap.put("properties", props);
                }
                else {
                    hashtable = new global::java.util.Hashtable(props);
                    hashtable.put("password", "********");
                    hashMap.put("properties", hashtable);
                }
                hashMap.put("cxRequestInfo", cxRequestInfo);
                hashMap.put("mcf", mcf);
                global::com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "MQManagedConnectionJ11", "XO00E001", hashMap, global::ikvm.@internal.ClassLiteral<global::java.lang.NullPointerException>.Value);
            }
            this.initialCxReqInf = cxRequestInfo;
            // This must come before the property reads below: getStringProperty, getProperty and
            // constructCNO all read this.properties, not the props argument.
            this.properties = props;
            this.connected = false;
            global::System.Threading.Thread.MemoryBarrier();
            this.session = global::com.ibm.msg.client.wmq.v6.@base.@internal.MQSESSION.getSession(this);
            global::System.Threading.Thread.MemoryBarrier();
            string str = this.getStringProperty("transport");
            global::java.net.URL url = null;
            // A CCDT URL is used only with the client transport, and only if the stored value
            // really is a java.net.URL. Any other type is ignored, and url stays null.
            if (global::java.lang.String.instancehelper_equals(str, "MQSeries Client")) {
                object property = this.getProperty("CCDT URL");
                if (property != null && property is global::java.net.URL) {
                    url = (global::java.net.URL)property;
                }
            }
            // Both option sets must exist before the connect, because MQCONNX_j takes both of them
            // and fills phconn, pint and pint1.
            this.cno = this.constructCNO(queueManagerName, props);
            this.jmqiCno = this.constructJmqiCNO(str, url);
            this.session.MQCONNX_j(queueManagerName, this.jmqiCno, this.cno, this.phconn, pint, pint1);
            // A nonzero completion code or reason code means the connect failed. In that case
            // session is cleared, connected stays false, and the thrown MQException carries the
            // environment's last exception as its cause.
            if (pint.x != 0 || pint1.x != 0) {
                this.session = null;
                global::System.Threading.Thread.MemoryBarrier();
                global::com.ibm.mq.MQException mQException = new global::com.ibm.mq.MQException(pint.x, pint1.x, this);
                mQException.initCause(this.jmqiEnv.getLastException());
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedConnectionJ11", "<init>(String,Hashtable,MQConnectionRequestInfo,MQManagedConnectionFactory)", mQException, 2);
                }
                throw mQException;
            }
            this.connected = true;
            global::System.Threading.Thread.MemoryBarrier();
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedConnectionJ11", "<init>(String,Hashtable,MQConnectionRequestInfo,MQManagedConnectionFactory)");
            }
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual bool authenticate(global::com.ibm.mq.jmqi.handles.Pint pCompCode, global::com.ibm.mq.jmqi.handles.Pint pReason) {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedConnectionJ11", "authenticate(Pint,Pint)", new object[] {pCompCode, pReason});
            }
            try {
                // Looks up the session again through MQSESSION.getSession rather than reading the
                // session field.
                global::com.ibm.msg.client.wmq.v6.@base.@internal.MQSESSION session = global::com.ibm.msg.client.wmq.v6.@base.@internal.MQSESSION.getSession(this);
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, global::System.String.Concat("Session associated with this managed connection is ", session), null);
                }
                string str = this.getStringProperty("userID", "");
                string str1 = this.getStringProperty("password", "");
                pCompCode.x = MQC.MQCC_OK;
                // A user ID that is null, empty or only whitespace skips session.authenticate. For
                // example, "  " trims to "" and the check is skipped.
                if (null != str && !global::java.lang.String.instancehelper_equals(global::java.lang.String.instancehelper_trim(str), "")) {
                    session.authenticate(this.phconn.getHconn(), str, str1, pCompCode, pReason);
                }
                if (pCompCode.x == MQC.MQCC_FAILED) {
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                        global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, global::System.String.Concat("Failed to authenticate userId and Password: rc=", pReason.x), null);
                    }
                    // This exception is thrown inside the try block. The catch block below finds
                    // it is an MQException and throws it again unchanged.
                    global::com.ibm.mq.MQException mQException = new global::com.ibm.mq.MQException(pCompCode.x, pReason.x, this);
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                        global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedConnectionJ11", "authenticate(Pint,Pint)", mQException, 1);
                    }
                    throw mQException;
                }
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedConnectionJ11", "authenticate(Pint,Pint)", global::java.lang.Boolean.valueOf(true));
                }
                return true;
            }
            catch (global::System.Exception exception) {
                // MapException turns the .NET exception into a java.lang.Exception. A null result
                // means it does not map to one, and the original exception is rethrown as it is.
                global::java.lang.Exception exception1 = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(exception, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                if (exception1 == null) {
                    throw;
                }
                else {
                    global::java.lang.Exception exception2 = exception1;
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                        global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedConnectionJ11", "authenticate(Pint,Pint)", exception2);
                    }
                    global::com.ibm.mq.MQException mQException1 = exception2 as global::com.ibm.mq.MQException;
                    if (mQException1 != null) {
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                            global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedConnectionJ11", "authenticate(Pint,Pint)", mQException1, 2);
                        }
                        throw mQException1;
                    }
                    else {
                        // An MQResourceException that wraps an MQException is unwrapped, so the
                        // caller gets the inner completion and reason codes.
                        object obj = exception2 as MQResourceException;
                        if (obj is MQResourceException && ((MQResourceException)obj).getLinkedException() is global::com.ibm.mq.MQException) {
                            mQException1 = ((MQResourceException)obj).getLinkedException() as global::com.ibm.mq.MQException;
                            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                                global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedConnectionJ11", "authenticate(Pint,Pint)", mQException1, 3);
                            }
                            throw mQException1;
                        }
                        else {
                            // Any other Java exception is replaced by a new MQException with
                            // completion code MQCC_FAILED and reason 2102. The original exception
                            // is not attached.
                            mQException1 = new global::com.ibm.mq.MQException(MQC.MQCC_FAILED, 2102, this);
                            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                                global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedConnectionJ11", "authenticate(Pint,Pint)", mQException1, 4);
                            }
                            throw mQException1;
                        }
                    }
                }
            }
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual string getStringProperty(object key) {
            return this.getStringProperty(key, null);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal virtual object getProperty(object key) {
            // A plain lookup in the properties table with no type check. The typed getters below
            // build on it.
            return this.properties.get(key);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private global::com.ibm.msg.client.wmq.v6.@base.@internal.MQConnectionOptions constructCNO(string queueManagerName, global::java.util.Hashtable props) 
        {
            global::java.util.Hashtable hashtable;
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                if (props.containsKey("password")) {
                    hashtable = new global::java.util.Hashtable(props);
                    hashtable.put("password", "********");
                    global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedConnectionJ11", "constructCNO(String,Hashtable)", new object[] {queueManagerName, hashtable});
                }
                else {
                    global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedConnectionJ11", "constructCNO(String,Hashtable)", new object[] {queueManagerName, props});
                }
            }
            global::com.ibm.msg.client.wmq.v6.@base.@internal.MQConnectionOptions mQConnectionOption = new global::com.ibm.msg.client.wmq.v6.@base.@internal.MQConnectionOptions();
            int integerProperty = this.getIntegerProperty("connectOptions");
            int num = integerProperty;
            string str = this.getStringProperty("transport");
            // -928 is the bitwise complement of 927, which is 1+2+4+8+16+128+256+512. Any bit
            // outside that set raises reason 2046. For example, 32 & -928 is 32, so it is
            // rejected, while 528 (512+16) & -928 is 0, so it passes.
            num = num & -928;
            if (num != 0) {
                global::com.ibm.mq.MQException mQException = new global::com.ibm.mq.MQException(MQC.MQCC_FAILED, 2046, this);
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedConnectionJ11", "constructCNO(String,Hashtable)", mQException, 1);
                }
                throw mQException;
            }
            if (global::java.lang.String.instancehelper_equals(str, "MQSeries Client")) {
                // The value is reduced only when it is exactly 512, which drops to 0. A value such
                // as 768 (512+256) gives 768 & -513 = 256, so it stays 768.
                if (integerProperty != 0) {
                    num = integerProperty;
                    num = num & -513;
                    if (num == 0 && integerProperty != 0) {
                        integerProperty = integerProperty - 512;
                    }
                }
                // The same rule for 256. Only a value of exactly 256 becomes 0, while 272 (256+16)
                // gives 272 & -257 = 16 and is left unchanged.
                if (integerProperty != 0) {
                    num = integerProperty;
                    num = num & -257;
                    if (num == 0 && integerProperty != 0) {
                        integerProperty = integerProperty - 256;
                    }
                }
                // With the client transport, bits 8 and 16 are rejected with reason 2046, even
                // though the mask check above let them through.
                if ((integerProperty & 8) != 0 || (integerProperty & 16) != 0) {
                    global::com.ibm.mq.MQException mQException1 = new global::com.ibm.mq.MQException(MQC.MQCC_FAILED, 2046, this);
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                        global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedConnectionJ11", "constructCNO(String,Hashtable)", mQException1, 2);
                    }
                    throw mQException1;
                }
            }
            int num1 = 0;
            if (global::java.lang.String.instancehelper_equals(str, "MQSeries Client")) {
                mQConnectionOption.setVersion(4);
                global::com.ibm.msg.client.wmq.v6.@base.@internal.MQSSLConfigurationOptions mQSSLConfigurationOption = new global::com.ibm.msg.client.wmq.v6.@base.@internal.MQSSLConfigurationOptions();
                mQSSLConfigurationOption.setVersion(2);
                mQConnectionOption.setMQSCO(mQSSLConfigurationOption);
                // For the client transport, the table must hold a java.lang.Boolean under "SSL
                // Fips Required". The cast and booleanValue depend on it. num1 keeps the flag as 0
                // or 1 for the cipher lookup further down.
                num1 = ((global::java.lang.Boolean)props.get("SSL Fips Required")).booleanValue() ? 1 : 0;
                mQSSLConfigurationOption.setFipsRequired(num1 != 0);
                int num2 = this.getIntegerProperty("KeyResetCount", 0);
                // KeyResetCount must be between 0 and 999999999, inclusive, or reason 2409 is
                // thrown. The value 0, which is also the default when the key is missing or not an
                // Integer, leaves the key reset count on the SSL options unset.
                if (num2 < 0 || num2 > 999999999) {
                    global::com.ibm.mq.MQException mQException2 = new global::com.ibm.mq.MQException(MQC.MQCC_FAILED, 2409, this);
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                        global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedConnectionJ11", "constructCNO(String,Hashtable)", mQException2, 3);
                    }
                    throw mQException2;
                }
                if (num2 > 0) {
                    mQSSLConfigurationOption.setKeyResetCount(num2);
                }
            }
            global::com.ibm.msg.client.wmq.v6.@base.@internal.MQChannelDefinition mQChannelDefinition = null;
            // A channel definition is built only when the table has no "CCDT URL" key at all. With
            // that key present, the options get a null channel definition. This does not depend on
            // the transport.
            if (!props.containsKey("CCDT URL")) {
                mQChannelDefinition = new global::com.ibm.msg.client.wmq.v6.@base.@internal.MQChannelDefinition();
                mQChannelDefinition.channelName = (string)props.get("channel");
                mQChannelDefinition.queueManagerName = queueManagerName;
                // 104857600 is 100 × 1024 × 1024.
                mQChannelDefinition.maxMessageLength = 104857600;
                global::java.lang.StringBuffer stringBuffer = new global::java.lang.StringBuffer();
                stringBuffer.append((string)props.get("hostname"));
                // The port is added in parentheses after the host name. For example, host "mqhost"
                // with port 1414 gives "mqhost(1414)". With no port, the connection name is the
                // host name alone, and port is 0.
                global::java.lang.Integer integer = (global::java.lang.Integer)props.get("port");
                if (integer != null) {
                    stringBuffer.append("(");
                    stringBuffer.append(integer.toString());
                    stringBuffer.append(")");
                }
                mQChannelDefinition.connectionName = stringBuffer.toString();
                mQChannelDefinition.port = (integer == null ? 0 : @integer.intValue());
                mQChannelDefinition.remoteUserId = (string)props.get("userID");
                mQChannelDefinition.remotePassword = (string)props.get("password");
                mQChannelDefinition.sslPeerName = (string)props.get("SSL Peer Name");
                global::java.lang.StringBuffer stringBuffer1 = new global::java.lang.StringBuffer();
                object obj = props.get("FIREWALL_SETTINGS");
                if (obj != null) {
                    // A value that is not a Hashtable is used as its string form. A Hashtable is
                    // turned into HOST(START_PORT,END_PORT), leaving out any part that is missing.
                    // For example, "h", "1000" and "1010" give "h(1000,1010)", only END_PORT gives
                    // "h(,1010)", and only START_PORT gives "h(1000)".
                    if (!(obj is global::java.util.Hashtable)) {
                        stringBuffer1.append(global::java.lang.Object.instancehelper_toString(obj));
                    }
                    else {
                        global::java.util.Hashtable hashtable1 = (global::java.util.Hashtable)obj;
                        string str1 = (string)hashtable1.get("HOST");
                        string str2 = (string)hashtable1.get("START_PORT");
                        string str3 = (string)hashtable1.get("END_PORT");
                        if (str1 != null) {
                            stringBuffer1.append(str1);
                        }
                        if (str2 != null || str3 != null) {
                            stringBuffer1.append("(");
                            if (str2 != null) {
                                stringBuffer1.append(str2);
                            }
                            if (str3 != null) {
                                stringBuffer1.append(",");
                                stringBuffer1.append(str3);
                            }
                            stringBuffer1.append(")");
                        }
                    }
                    // localAddress is set only when FIREWALL_SETTINGS is present. An empty
                    // Hashtable gives an empty string.
                    mQChannelDefinition.localAddress = stringBuffer1.toString();
                }
                string stringProperty = this.getStringProperty("SSL Cipher Suite");
                if (stringProperty != null) {
                    // The cipher suite name is mapped using the FIPS flag from above. A null
                    // result means no mapping was found, and reason 2400 is thrown.
                    string cipherSpec = global::com.ibm.mq.jmqi.JmqiUtils.toCipherSpec(stringProperty, num1 != 0);
                    if (cipherSpec == null) {
                        throw new global::com.ibm.mq.MQException(MQC.MQCC_FAILED, 2400, this);
                    }
                    mQChannelDefinition.sslCipherSpec = cipherSpec;
                }
                mQChannelDefinition.securityUserData = "";
                mQChannelDefinition.sendUserData = "";
                mQChannelDefinition.receiveUserData = "";
                // Both compression lists are cast straight from the table, so any non-null value
                // must be a java.util.Collection.
                mQChannelDefinition.hdrCompList = (global::java.util.Collection)props.get("Header Compression Property");
                mQChannelDefinition.msgCompList = (global::java.util.Collection)props.get("ProviderMessage Compression Property");
                mQChannelDefinition.sharingConversations = 0;
            }
            mQConnectionOption.setMQCD(mQChannelDefinition);
            object property = this.getProperty("ConnTag Property");
            int num3 = 0;
            // The connection tag is used only if it is a byte array with at least one nonzero
            // byte. In that case the version becomes 3, which replaces the 4 set for the client
            // transport earlier.
            if (property != null && property is byte[]) {
                byte[] numArray = (byte[])property;
                for (int i = 0; i < numArray.Length; i++) {
                    if (numArray[i] != 0) {
                        num3 = 1;
                    }
                }
                if (num3 == 1) {
                    mQConnectionOption.setVersion(3);
                    mQConnectionOption.setConnTag(numArray);
                }
            }
            // For the bindings transport, a security parameters block with version 5 is added when
            // the user ID is non-blank after trimming and the password is not null. An empty
            // password still counts.
            if (global::java.lang.String.instancehelper_equals(str, "MQSeries Bindings")) {
                string stringProperty1 = this.getStringProperty("userID", null);
                string str4 = this.getStringProperty("password", null);
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, global::System.String.Concat("MQCSP UserName = ", stringProperty1), null);
                }
                // Only the password length is traced, never its value.
                if (str4 != null && global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, global::System.String.Concat("MQCSP password length = ", global::System.Convert.ToString(global::java.lang.String.instancehelper_length(str4))), null);
                }
                if (stringProperty1 != null && str4 != null && global::java.lang.String.instancehelper_length(global::java.lang.String.instancehelper_trim(stringProperty1)) > 0) {
                    mQConnectionOption.setVersion(5);
                    global::com.ibm.msg.client.wmq.v6.@base.@internal.MQConnectionSecurityParameters mQConnectionSecurityParameter = new global::com.ibm.msg.client.wmq.v6.@base.@internal.MQConnectionSecurityParameters();
                    mQConnectionSecurityParameter.setCSPUserId(stringProperty1);
                    mQConnectionSecurityParameter.setCSPPassword(str4);
                    mQConnectionSecurityParameter.setAuthenticationType(1);
                    mQConnectionOption.setMQCSP(mQConnectionSecurityParameter);
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                        global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, global::System.String.Concat(" Constructed CSP AuthType ", global::System.Convert.ToString(mQConnectionSecurityParameter.getAuthenticationType())), null);
                    }
                }
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedConnectionJ11", "constructCNO(String,Hashtable)", mQConnectionOption);
            }
            return mQConnectionOption;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private global::com.ibm.mq.jmqi.system.JmqiConnectOptions constructJmqiCNO(string transport, global::java.net.URL ccdtUrl) 
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedConnectionJ11", "constructJmqiCNO(String,URL)", new object[] {transport, ccdtUrl});
            }
            global::com.ibm.mq.jmqi.JmqiEnvironment jmqiEnv = global::com.ibm.msg.client.wmq.v6.@base.@internal.MQSESSION.getJmqiEnv();
            global::com.ibm.mq.jmqi.system.JmqiSystemEnvironment jmqiSystemEnvironment = (global::com.ibm.mq.jmqi.system.JmqiSystemEnvironment)jmqiEnv;
            global::com.ibm.mq.jmqi.system.JmqiConnectOptions mQConnectionOption = jmqiSystemEnvironment.newJmqiConnectOptions();
            string stringProperty = this.getStringProperty("userID");
            if (stringProperty != null && global::java.lang.String.instancehelper_length(stringProperty) > 0) {
                mQConnectionOption.setUserIdentifier(stringProperty);
            }
            string stringProperty1 = this.getStringProperty("password");
            if (stringProperty1 != null && global::java.lang.String.instancehelper_length(stringProperty1) > 0) {
                mQConnectionOption.setPassword(stringProperty1);
            }
            mQConnectionOption.setApplicationName(this.getStringProperty("APPNAME"));
            mQConnectionOption.setCcdtUrl(ccdtUrl);
            if (ccdtUrl != null) {
                mQConnectionOption.setFlags(64);
                mQConnectionOption.setSharingConversations(0);
            }
            mQConnectionOption.setSecurityExit(this.getProperty("securityExit"));
            mQConnectionOption.setReceiveExits(this.getProperty("receiveExit"));
            mQConnectionOption.setSendExits(this.getProperty("sendExit"));
            // These casts need each value to be null or of the stated type, otherwise they throw.
            // The exit objects above are passed on with no type check.
            mQConnectionOption.setSecurityExitUserData((string)this.getProperty("securitydExitData"));
            mQConnectionOption.setReceiveExitsUserData((string)this.getProperty("receiveExitData"));
            mQConnectionOption.setSendExitsUserData((string)this.getProperty("sendExitData"));
            mQConnectionOption.setCrlCertStores((global::java.util.Collection)this.getProperty("SSL CertStores"));
            mQConnectionOption.setSslSocketFactory((global::javax.net.ssl.SSLSocketFactory)this.getProperty("SSL Socket Factory"));
            // A missing CCSID, or one that is not an Integer, reads as 0. Only a positive value is
            // set on the options.
            int num = this.getIntegerProperty("CCSID");
            if (num > 0) {
                mQConnectionOption.setQueueManagerCCSID(num);
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedConnectionJ11", "constructJmqiCNO(String,URL)", mQConnectionOption);
            }
            return mQConnectionOption;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal virtual string getStringProperty(object key, string defaultValue) {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedConnectionJ11", "getStringProperty(Object,String)", new object[] {key, defaultValue});
            }
            object property = this.getProperty(key);
            string str = (property == null || !(property is string) ? defaultValue : (string)property);
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedConnectionJ11", "getStringProperty(Object,String)", (!"password".Equals(key) ? str : "********"));
            }
            return str;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal virtual int getIntegerProperty(object key) {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedConnectionJ11", "getIntegerProperty(Object)", new object[] {key});
            }
            int integerProperty = this.getIntegerProperty(key, 0);
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedConnectionJ11", "getIntegerProperty(Object)", global::java.lang.Integer.valueOf(integerProperty));
            }
            return integerProperty;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal virtual int getIntegerProperty(object key, int defaultValue) {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedConnectionJ11", "getIntegerProperty(Object,int)", new object[] {key, global::java.lang.Integer.valueOf(defaultValue)});
            }
            object property = this.getProperty(key);
            // Only a java.lang.Integer counts. A string such as "5" or any other type gives
            // defaultValue.
            int num = (property == null || !(property is global::java.lang.Integer) ? defaultValue : ((global::java.lang.Integer)property).intValue());
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedConnectionJ11", "getIntegerProperty(Object,int)", global::java.lang.Integer.valueOf(num));
            }
            return num;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized | global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void destroy() {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedConnectionJ11", "destroy()");
            }
            global::com.ibm.mq.jmqi.handles.Pint pint = this.jmqiEnv.newPint();
            global::com.ibm.mq.jmqi.handles.Pint pint1 = this.jmqiEnv.newPint();
            global::java.util.Enumeration enumeration = this.qmgrs.elements();
            while (enumeration.hasMoreElements()) {
                global::com.ibm.msg.client.wmq.v6.@base.@internal.MQQueueManager mQQueueManager = (global::com.ibm.msg.client.wmq.v6.@base.@internal.MQQueueManager)enumeration.nextElement();
                // Each queue manager is cleaned while holding its own lock, and only if it still
                // reports itself connected.
                lock (mQQueueManager) {
                    if (mQQueueManager.isConnected()) {
                        mQQueueManager.cleanup();
                    }
                }
            }
            this.qmgrs.removeAllElements();
            if (this.connected) {
                this.session.MQDISC(this.phconn, pint, pint1);
                // connected becomes false before the codes from MQDISC are checked, so a failed
                // disconnect still leaves this object marked as disconnected.
                this.connected = false;
            }
            else {
                MQResourceException nLSMsg = new MQResourceException(global::com.ibm.mq.MQException.getNLSMsg("MQJI040"));
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedConnectionJ11", "destroy()", nLSMsg, 1);
                }
                throw nLSMsg;
            }
            this.session = null;
            global::System.Threading.Thread.MemoryBarrier();
            // A nonzero completion or reason code from MQDISC is thrown as an MQException after
            // session has been cleared.
            if (pint.x != 0 || pint1.x != 0) {
                global::com.ibm.mq.MQException mQException = new global::com.ibm.mq.MQException(pint.x, pint1.x, this);
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedConnectionJ11", "destroy()", mQException, 2);
                }
                throw mQException;
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedConnectionJ11", "destroy()");
            }
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal virtual void fireConnectionClosedEvent(global::com.ibm.msg.client.wmq.v6.@base.@internal.MQQueueManager qmgr) 
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedConnectionJ11", "fireConnectionClosedEvent(MQQueueManager)", new object[] {qmgr});
            }
            this.qmgrs.removeElement(qmgr);
            try {
                this.destroy();
            }
            catch (MQResourceException mQResourceException) {
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedConnectionJ11", "fireConnectionClosedEvent(MQQueueManager)", mQResourceException);
                }
                global::java.util.HashMap hashMap = new global::java.util.HashMap();
                hashMap.put("exception:", mQResourceException);
                global::com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "fireConnectionClosedEvent", "XO00E002", hashMap, null);
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedConnectionJ11", "fireConnectionClosedEvent(MQQueueManager)");
            }
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized | global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual object getConnection(global::com.ibm.msg.client.wmq.v6.@base.@internal.MQConnectionRequestInfo cxRequestInfo) 
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedConnectionJ11", "getConnection(MQConnectionRequestInfo)", new object[] {cxRequestInfo});
            }
            if (!this.connected) {
                MQResourceException nLSMsg = new MQResourceException(global::com.ibm.mq.MQException.getNLSMsg("MQJI040"));
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedConnectionJ11", "getConnection(MQConnectionRequestInfo)", nLSMsg, 1);
                }
                throw nLSMsg;
            }
            global::com.ibm.msg.client.wmq.v6.@base.@internal.MQQueueManager mQQueueManager = new global::com.ibm.msg.client.wmq.v6.@base.@internal.MQQueueManager(this);
            this.qmgrs.addElement(mQQueueManager);
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedConnectionJ11", "getConnection(MQConnectionRequestInfo)", mQQueueManager);
            }
            return mQQueueManager;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal virtual global::com.ibm.mq.jmqi.handles.Hconn getHconn() {
            // Reads the handle that MQCONNX_j placed in phconn.
            global::com.ibm.mq.jmqi.handles.Hconn hconn = this.phconn.getHconn();
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedConnectionJ11", "getHconn()", "getter", hconn);
            }
            return hconn;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual global::com.ibm.msg.client.wmq.v6.@base.@internal.MQSESSION getMQSESSION() {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedConnectionJ11", "getMQSESSION()", "getter", this.session);
            }
            // Null after a failed connect or after destroy.
            return this.session;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal virtual string getQmgrName() {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedConnectionJ11", "getQmgrName()", "getter", this.qmgrName);
            }
            return this.qmgrName;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal virtual bool isConnected() {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQManagedConnectionJ11", "isConnected()", "getter", global::java.lang.Boolean.valueOf(this.connected));
            }
            return this.connected;
        }
        
        static MQManagedConnectionJ11() {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.v6.base.internal.MQManagedConnectionJ11", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/base/internal/MQManagedConnectionJ11.java");
            }
        }
        
        [global::IKVM.Attributes.NameSig("getConnection", "(Lcom.ibm.msg.client.wmq.v6.base.internal.MQConnectionRequestInfo;)Ljava.lang.Object;")]
        [global::IKVM.Attributes.HideFromJava]
        public object getConnection(object cxRequestInfo)
        {
            return getConnection((MQConnectionRequestInfo)cxRequestInfo);
        }
}
}
