/*
 * Builds the remote client-side MQ interface object and implements two of its calls: callback
 * control (MQCB) and a plain connect (MQCONN). The constructor sets up caches, locks, a comms
 * buffer pool and a connection pool, then registers the object as a component with the system
 * environment. The id it gets back is what MQCB later uses to fetch the calling thread's
 * RemoteTls, the type newTlsObject creates. MQCB resolves the connection handle, checks the
 * session's FAP level and multiplexing, and brackets its work with enterCall/leaveCall. It then
 * sends each operation bit either to the object handle's proxy queue or to the connection's event
 * handler, and reports results through the completion and reason holders rather than by throwing.
 */
namespace com.ibm.mq.jmqi.remote.api
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;
	public partial class RemoteFAP : com.ibm.mq.jmqi.JmqiImplementation, global::com.ibm.mq.jmqi.system.JmqiComponent, com.ibm.mq.jmqi.JmqiMQ, com.ibm.mq.jmqi.system.JmqiSP, com.ibm.mq.jmqi.JmqiXA
	{
		/// <summary>
		/// Fields are set before the trace entry and before the environment check, so they exist
		/// even when construction fails; options is only traced. The environment held by the base
		/// class must be a JmqiSystemEnvironment, otherwise a bare RuntimeException is thrown and
		/// no pool is created and no component is registered.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public RemoteFAP(com.ibm.mq.jmqi.JmqiEnvironment jmqiEnv, int options)
			: base(jmqiEnv)
		{
			this.ccdtCache = new global::java.util.HashMap();
			this.nameLists = new global::java.util.HashMap();
			this.ccdtCacheLock = new CcdtCacheLock(this);
			this.loadingCcdt = false;
			this.nameListLock = new NameListLock(this);
			this.isPrepared = false;
			this.SSL_MIN_RESET_COUNT = 32768;
			this.reconnectThreadLock = new ReconnectThreadLock(this);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "<init>(JmqiEnvironment,int)", new global::System.Object[] {
							jmqiEnv,
							global::java.lang.Integer.valueOf(options)});
			if (!(env is global::com.ibm.mq.jmqi.system.JmqiSystemEnvironment)) {
				global::java.lang.RuntimeException baseException = new global::java.lang.RuntimeException();
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "<init>(JmqiEnvironment,int)", baseException);
				throw baseException;
			}
			// sysenv is the typed view of env that MQCB uses for its thread-local lookups.
			this.sysenv = (global::com.ibm.mq.jmqi.system.JmqiSystemEnvironment) (object) this.env;
			this.commsBufferPool = new global::com.ibm.mq.jmqi.remote.util.RemoteCommsBufferPool(jmqiEnv);
			this.connectionFactory = new global::com.ibm.mq.jmqi.remote.impl.RemoteConnectionPool(jmqiEnv, this);
			// The returned id is the key MQCB passes to getComponentTls to reach this component's
			// per-thread state.
			if (jmqiEnv is global::com.ibm.mq.jmqi.system.JmqiSystemEnvironment)
				this.jmqiCompId = ((global::com.ibm.mq.jmqi.system.JmqiSystemEnvironment) (object) jmqiEnv).registerComponent(this);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "<init>(JmqiEnvironment,int)");
		}
		
		/// <summary>
		/// Returns a fixed component name and traces it as a getter value.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string getJmqiComponentName()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "getJmqiComponentName()", "getter", "com.ibm.mq.jmqi.remote");
			return "com.ibm.mq.jmqi.remote";
		}
		
		/// <summary>
		/// Creates this component's per-thread state; MQCB casts what getComponentTls returns to
		/// RemoteTls, so the object made here has to be that type.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override global::com.ibm.mq.jmqi.system.JmqiComponentTls newTlsObject()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "newTlsObject()");
			global::com.ibm.mq.jmqi.remote.impl.RemoteTls remoteTls = new global::com.ibm.mq.jmqi.remote.impl.RemoteTls();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "newTlsObject()", remoteTls);
			return remoteTls;
		}
		
		/// <summary>
		/// Registers, deregisters, suspends or resumes either a message consumer on an object
		/// handle or an event handler on the connection, as chosen by bits in operationP. Results
		/// go back through pCompCode and pReason. Only JmqiException is caught and converted, and
		/// on a reconnectable connection some failures are rewritten at the end.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void MQCB(com.ibm.mq.jmqi.handles.Hconn hConn, int operationP, MQCBD pCallbackDescP, com.ibm.mq.jmqi.handles.Hobj hobjP, MQMD pMsgDescP, MQGMO getMsgOptsP, com.ibm.mq.jmqi.handles.Pint pCompCode, com.ibm.mq.jmqi.handles.Pint pReason)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "MQCB(Hconn,int,MQCBD,Hobj,MQMD,MQGMO,final Pint,final Pint)", new global::System.Object[] {
							hConn,
							global::java.lang.Integer.valueOf(operationP),
							pCallbackDescP,
							hobjP,
							pMsgDescP,
							getMsgOptsP,
							pCompCode,
							pReason});
			if (flightRecorder.bcf)
				flightRecorder.entry(new global::java.lang.StringBuilder().append("RemoteFAP.MQCB operation = ").append(operationP).toString());
			int operation = operationP;
			MQMD remoteMqmd = pMsgDescP;
			MQGMO remoteMqgmo = getMsgOptsP;
			global::com.ibm.mq.jmqi.handles.Hobj hobj = hobjP;
			RemoteHobj remoteHobj = null;
			MQCBD remoteMqcb = pCallbackDescP;
			RemoteHconn remoteHconn = null;
			// The callback setup on the object handle runs before any validation, so it happens
			// even when the operation is later rejected.
			if (hobj is RemoteHobj)
			{
				remoteHobj = ((RemoteHobj) (object) hobj);
				remoteHobj.setupCallback(remoteMqcb, operation, remoteMqmd,
					remoteMqgmo);
			}
			// jmqiCompId from the constructor selects this component's thread-local state;
			// lastException is cleared so a value left by an earlier call on this thread is not
			// reported for this one.
			com.ibm.mq.jmqi.remote.impl.RemoteTls remoteTls = (com.ibm.mq.jmqi.remote.impl.RemoteTls) (object) sysenv.getComponentTls(jmqiCompId);
			com.ibm.mq.jmqi.system.JmqiTls jmqiTls = sysenv.getJmqiTls(remoteTls);
			jmqiTls.lastException = null;
			global::com.ibm.mq.jmqi.remote.impl.RemoteSession remoteSession = null;
			try {
				remoteHconn = getRemoteHconn(remoteTls, hConn);
				remoteSession = remoteHconn.getSession();
				// Callbacks need FAP level 9 or higher on the parent connection and a multiplexed
				// connection; either one missing raises a JmqiException that the outer catch turns
				// into the returned codes.
				if (remoteSession.getParentConnection().getFapLevel() < 9)
				{
					JmqiException jmqiException2 = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.MQConstants.MQCC_FAILED, 2298, null);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "MQCB(Hconn,int,MQCBD,Hobj,MQMD,MQGMO,final Pint,final Pint)", jmqiException2, 1);
					throw jmqiException2;
				}
				if (!remoteSession.getParentConnection().isMultiplexingEnabled())
				{
					JmqiException jmqiException4 = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.MQConstants.MQCC_FAILED, 2012, null);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "MQCB(Hconn,int,MQCBD,Hobj,MQMD,MQGMO,final Pint,final Pint)", jmqiException4, 2);
					throw jmqiException4;
				}
				// enterCall is paired with the leaveCall in the finally below; it runs before the
				// inner try, so a failure in getRemoteHconn or in the checks above never reaches
				// leaveCall.
				remoteHconn.enterCall(remoteTls.isDispatchThread, true);
				try {
					remoteSession.checkIfDisconnected();
					// Codes start as success and are overwritten only by the early-return paths or
					// by the catch.
					pCompCode.x = com.ibm.mq.constants.MQConstants.MQCC_OK;
					pReason.x = com.ibm.mq.constants.MQConstants.MQRC_NONE;
					// Allowed values are the single bits 256, 512, 65536 and 131072 and the
					// combinations 65792 (65536|256) and 131328 (131072|256). 66048 is 65536|512;
					// clearing 65536 leaves 512, so that request is handled as a plain deregister.
					// Any other value fails with reason 2488 before any handler is touched.
					switch (operation) {
					case 256:
					case 512:
					case 65536:
					case 65792:
					case 131072:
					case 131328:
						break;
					case 66048:
						operation &= ~65536;
						break;
					default:
						pCompCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
						pReason.x = 2488;
						if (flightRecorder.bcf)
							flightRecorder.exit("RemoteFAP.MQCB 1");
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "MQCB(Hconn,int,MQCBD,Hobj,MQMD,MQGMO,final Pint,final Pint)", 1);
						return;
					}
					// A null descriptor is replaced with a default one from the environment, so
					// the option and type checks below always have an object to read.
					if (remoteMqcb != null)
						validateMQCBD(remoteMqcb);
					else
						remoteMqcb = env.newMQCBD();
					// With option bit 8192 set, a quiescing connection refuses the request with
					// reason 2202.
					if ((remoteMqcb.getOptions() & 8192) != 0 && remoteHconn.isQuiescing())
					{
						pCompCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
						pReason.x = 2202;
						if (flightRecorder.bcf)
							flightRecorder.exit("RemoteFAP.MQCB 2");
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "MQCB(Hconn,int,MQCBD,Hobj,MQMD,MQGMO,final Pint,final Pint)", 2);
						return;
					}
					// Callback type 2 clears hobj, which forces the connection-level branch below;
					// a reconnectable connection also records the descriptor and operation through
					// setupEventHandler.
					if (remoteMqcb.getCallbackType() == 2)
					{
						hobj = null;
						if (remoteHconn.isReconnectable())
							remoteHconn.setupEventHandler(remoteMqcb, operation);
					}
					// Missing descriptor and get options get defaults, because consumer
					// registration passes both to the proxy queue.
					if (remoteMqmd == null)
						remoteMqmd = env.newMQMD();
					if (remoteMqgmo == null)
						remoteMqgmo = env.newMQGMO();
					if (hobj != null)
					{
						// An object handle without a proxy queue cannot take a consumer, so the
						// call fails with MQRC_HOBJ_ERROR.
						com.ibm.mq.jmqi.remote.impl.RemoteProxyQueue remoteProxyQueue = remoteHobj.getProxyQueue();
						if (remoteProxyQueue == null)
						{
							pCompCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
							pReason.x = com.ibm.mq.constants.MQConstants.MQRC_HOBJ_ERROR;
							if (flightRecorder.bcf)
								flightRecorder.exit("RemoteFAP.MQCB 3");
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
								global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "MQCB(Hconn,int,MQCBD,Hobj,MQMD,MQGMO,final Pint,final Pint)", 3);
							return;
						}
						// Bits are tested in a fixed order: register, resume, suspend, deregister.
						// For 65792 the consumer is registered and then suspended; for 131328 it
						// is registered and then resumed.
						if ((operation & 256) != 0)
							remoteProxyQueue.mqcbRegisterMC(remoteMqcb, remoteMqmd, remoteMqgmo);
						if ((operation & 131072) != 0)
							remoteProxyQueue.mqcbResumeMC();
						if ((operation & 65536) != 0)
							remoteProxyQueue.mqcbSuspendMC();
						// The flag passed is the opposite of isDispatchThread: true when the
						// caller is not on the dispatch thread.
						if ((operation & 512) != 0)
							remoteProxyQueue.mqcbDeRegisterMC(remoteTls.isDispatchThread ? false : true);
					}
					else
					{
						// Same bit order as the consumer branch, applied to the connection's event
						// handler.
						if ((operation & 256) != 0)
							remoteHconn.mqcbRegisterEH(remoteMqcb);
						if ((operation & 131072) != 0)
							remoteHconn.mqcbResumeEH();
						if ((operation & 65536) != 0)
							remoteHconn.mqcbSuspendEH();
						if ((operation & 512) != 0)
							remoteHconn.mqcbDeregisterEH();
					}
				} finally {
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "MQCB(Hconn,int,MQCBD,Hobj,MQMD,MQGMO,final Pint,final Pint)");
					// leaveCall receives the final reason code; an exception from it is only
					// traced, so it replaces neither the result already set nor an exception
					// propagating from the body.
					if (remoteHconn != null) {
						try {
							remoteHconn.leaveCall(pReason.x);
						} catch (JmqiException leaveCallException) {
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
								global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "MQCB(Hconn,int,MQCBD,Hobj,MQMD,MQGMO,final Pint,final Pint)", leaveCallException, 1);
						}
					}
				}
			} catch (JmqiException ex) {
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "MQCB(Hconn,int,MQCBD,Hobj,MQMD,MQGMO,final Pint,final Pint)", ex, 2);
				// Any JmqiException from handle lookup, the checks or the handler calls ends here
				// and becomes the returned completion and reason codes.
				pCompCode.x = ex.getCompCode();
				pReason.x = ex.getReason();
			}
			// On a reconnectable connection, a failure whose reason counts as reconnectable is
			// reported as success while the connection has not failed. Once the connection has
			// failed, its stored reconnection failure codes and exception replace whatever this
			// call produced.
			if (com.ibm.mq.constants.MQConstants.MQRC_NONE != pReason.x && remoteHconn != null && remoteHconn.isReconnectable())
			{
				if (RemoteHconn.isReconnectableReasonCode(pReason.x) && !remoteHconn.hasFailed())
				{
					pCompCode.x = com.ibm.mq.constants.MQConstants.MQCC_OK;
					pReason.x = com.ibm.mq.constants.MQConstants.MQRC_NONE;
				}
				if (remoteHconn.hasFailed())
				{
					pCompCode.x = remoteHconn.getReconnectionFailureCompCode();
					pReason.x = remoteHconn.getReconnectionFailureReason();
					jmqiTls.lastException = remoteHconn.getReconnectionFailureException();
				}
			}
			if (flightRecorder.bcf)
				flightRecorder.exit("RemoteFAP.MQCB 4");
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "MQCB(Hconn,int,MQCBD,Hobj,MQMD,MQGMO,final Pint,final Pint)", 4);
		}
		
		/// <summary>
		/// Forwards name to jmqiConnect with the three other connection arguments null, so the
		/// handle and codes land directly in pHconn, pCompCode and pReason.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void MQCONN(string name, com.ibm.mq.jmqi.handles.Phconn pHconn, com.ibm.mq.jmqi.handles.Pint pCompCode, com.ibm.mq.jmqi.handles.Pint pReason)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "MQCONN(String,Phconn,Pint,Pint)", new global::System.Object[] {
                             name,
							pHconn,
							pCompCode,
							pReason});
			if (flightRecorder.bcf)
				flightRecorder.entry("RemoteFAP.MQCONN");
			this.jmqiConnect(name, null, null, null, pHconn, pCompCode, pReason);
			if (flightRecorder.bcf)
				flightRecorder.exit("RemoteFAP.MQCONN");
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "MQCONN(String,Phconn,Pint,Pint)");
		}
	}
}
