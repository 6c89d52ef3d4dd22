/*
 * Builds per-connection context once a queue manager connect finishes, for each of the four
 * connect styles the interceptor sees. Each after-hook takes the new handle out of its Phconn and
 * passes it to afterConnect. afterConnect validates the arguments, picks a queue manager name from
 * the handle or the caller's name, and asks mqService for the dead-letter queue name. It then
 * registers all of these with contextContainer. Failures are not thrown back to the caller; they
 * are recorded through Trace.ffst and the error log and passed on through the pCc and pRc holders,
 * and the before-hooks do nothing.
 */
namespace com.ibm.mq.ese.intercept
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;
	using global::com.ibm.mq.constants;
	using global::com.ibm.mq.ese.nls;
	using global::com.ibm.mq.ese.service;
	using global::com.ibm.mq.jmqi;
	using global::com.ibm.mq.jmqi.handles;
	using global::com.ibm.mq.jmqi.system;
	using global::com.ibm.msg.client.commonservices.trace;
	using global::ikvm.@internal;


	public class JmqiConnInterceptorImpl : AbstractJmqiInterceptor, JmqiConnInterceptor
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82, 5724-Z94 (c) Copyright IBM Corp. 2010, 2011, 2012 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/intercept/JmqiConnInterceptorImpl.java";
		
		/// <summary>
		/// Fully qualified class name, set once by the static constructor and passed to every ffst
		/// and error-log call as the source class.
		/// </summary>
		private static string CLASS;
		
		/// <summary>
		/// Empty body; calling it is enough to run the static constructor, because touching a
		/// static member of this class forces that constructor to run first.
		/// </summary>
		public static void RunStaticInitStub()
		{
		}
		
		public JmqiConnInterceptorImpl()
		{
		}
		
		/// <summary>
		/// Shared body of all after-hooks. Exceptions from validation, name picking, the DLQ lookup
		/// or context creation are caught here, so the hook returns normally and only pCc and pRc
		/// carry the failure.
		/// </summary>
		private  void  afterConnect(QmgrSplCapability capability, string mgrName, Hconn parentHconn, Pint pCc, Pint pRc)
		{
			string methodName = "afterConnect";
			try
			{
				// Runs first so that a null holder or handle is reported with a specific reason
				// code instead of failing later inside pickQmgrName.
				validate(mgrName, parentHconn, pCc, pRc);
				//set up the context
				string name = pickQmgrName(mgrName, parentHconn);
				
				string dlq = pickQmgrDlqName(parentHconn);
				
				// Registers the capability, the connected handle, the trimmed name and the DLQ
				// name, which may be an empty string, as one new context.
				contextContainer.newContext(capability, parentHconn, name, dlq);
			}
			catch (JmqiException jmqiEx)
			{
				global::java.util.HashMap ffstInfo = new global::java.util.HashMap();
				ffstInfo.put("exception", jmqiEx);
				// The probe identifier here differs from the one in the EseMQException branch, so
				// the two failure kinds can be told apart in ffst output.
				global::com.ibm.msg.client.commonservices.trace.Trace.ffst(CLASS, methodName, "MP003001", ffstInfo, null);
				AmsErrorMessages.logException(CLASS, methodName, jmqiEx);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.ese.intercept.JmqiConnInterceptorImpl", "afterConnect(String, Hconn, Pint, Pint)", jmqiEx);
				// Uses the exception's reason, for example MQRC_HCONN_ERROR when validate found a
				// null handle.
				setErrorReasonCode(pCc, pRc, jmqiEx.getReason());
				// Only this branch keeps the exception in thread-local storage; an EseMQException
				// is logged and coded but not stored there.
				JmqiTls tls = getTls();
				tls.lastException = jmqiEx;
			}
			catch (EseMQException eseEx)
			{
				global::java.util.HashMap ffstInfo = new global::java.util.HashMap();
				ffstInfo.put("exception", eseEx);
				global::com.ibm.msg.client.commonservices.trace.Trace.ffst(CLASS, methodName, "MP003002", ffstInfo, null);
				AmsErrorMessages.logException(CLASS, methodName, eseEx);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.ese.intercept.JmqiConnInterceptorImpl", "afterConnect(String, Hconn, Pint, Pint)", eseEx);
				setErrorReasonCode(pCc, pRc, eseEx.getReason());
			}
			
		}
		
		/// <summary>
		/// Throws JmqiException with MQCC_FAILED and picks the reason by what is missing:
		/// MQRC_UNEXPECTED_ERROR for a null pCc or pRc, MQRC_HCONN_ERROR for a null handle, and
		/// 2058 when neither the handle nor mgrName supplies a name.
		/// </summary>
		private  void  validate(string mgrName, Hconn parentHconn, Pint pCc, Pint pRc)
		{
			if (pCc == null)
			{
				throw new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, new string[0], CMQC.MQCC_FAILED, CMQC.MQRC_UNEXPECTED_ERROR, new global::java.lang.NullPointerException());
			}
			if (pRc == null)
			{
				throw new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, new string[0], CMQC.MQCC_FAILED, CMQC.MQRC_UNEXPECTED_ERROR, new global::java.lang.NullPointerException());
			}
			if (parentHconn == null)
			{
				throw new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, new string[0], CMQC.MQCC_FAILED, CMQC.MQRC_HCONN_ERROR, new global::java.lang.NullPointerException());
			}
			// Only null is tested here; a handle name of "" with a null mgrName passes this check
			// and is rejected by pickQmgrName instead.
			if ((parentHconn != null && parentHconn.getName() == null) && mgrName == null)
			{
				throw new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, new string[0], CMQC.MQCC_FAILED, 2058, new global::java.lang.NullPointerException());
			}
		}
		
		/// <summary>
		/// Prefers the handle's own name and falls back to mgrName only when that is null or
		/// whitespace. Example: handle name "  " and mgrName " QM1 " gives "QM1", while a handle
		/// name of "QMA" wins over any mgrName.
		/// </summary>
		private  string pickQmgrName(string mgrName, Hconn parentHconn)
		{
			string name = parentHconn.getName();
			if (name == null || global::java.lang.String.instancehelper_trim(name).Length == 0)
			{
				name = mgrName;
			}
			// Throw imposed 2058 exception for no mgrname supplied
			if (name == null || global::java.lang.String.instancehelper_trim(name).Length == 0)
			{
				// Reached when both candidates are null or blank, for example a handle name of ""
				// and an mgrName of "   ".
				throw new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, new string[0], CMQC.MQCC_FAILED, 2058, new global::java.lang.IllegalArgumentException("No queue manager name must not be empty"));
			}

			// Trimmed so the registered name has no surrounding spaces, whichever source it came
			// from.
			return global::java.lang.String.instancehelper_trim(name);
		}
		
		private  string pickQmgrDlqName(Hconn parentHconn)
		{
			// Queries through the handle that has just connected, so the lookup runs against the
			// live connection.
			string dlq = mqService.inqQmgrDlq(parentHconn);
			if (dlq == null)
			{
				// A null result becomes an empty string, so newContext always receives a non-null
				// DLQ name.
				dlq = "";
			}
			return dlq;
		}
		
		static JmqiConnInterceptorImpl()
		{
			// The base class is initialized before this class writes trace data or reads its own
			// name into CLASS.
			AbstractJmqiInterceptor.EnsureInitialized();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.ese.intercept.JmqiConnInterceptorImpl", "static", "SCCS id", JmqiConnInterceptorImpl.sccsid);
			CLASS = ClassLiteral<global::com.ibm.mq.ese.intercept.JmqiConnInterceptorImpl>.Value.getName();
		}
		
		//------------------------------------------------------------------------------------------
		// Methods - no-op required methods
		//------------------------------------------------------------------------------------------
		public virtual void  beforeJmqiConnect(string mgrName, JmqiConnectOptions jmqiConnectOpts, MQCNO connectOpts, Hconn parentHconn, Phconn pHconn, Pint pCompCode, Pint pReason)
		{
		}
		
		/// <summary>
		/// The before-hooks, like beforeJmqiConnect above, have empty bodies; context is built only
		/// in the after-hooks, once the connected handle exists.
		/// </summary>
		public virtual void  beforeMQCONN(string mgrName, Phconn pHconn, Pint pCompCode, Pint pReason)
		{
		}
		
		public virtual void  beforeMQCONNX(string mgrName, MQCNO connectOpts, Phconn pHconn, Pint pCompCode, Pint pReason)
		{
		}
		
		public virtual void  beforeSpiConnect(string mgrName, SpiConnectOptions spiConnectOpts, MQCNO connectOpts, Phconn pHconn, Pint pCompCode, Pint pReason)
		{
		}
		//------------------------------------------------------------------------------------------
		// Methods - required methods
		//------------------------------------------------------------------------------------------
		public virtual void  afterJmqiConnect(QmgrSplCapability capability, string mgrName, JmqiConnectOptions jmqiConnectOpts, MQCNO connectOpts, Hconn parentHconn, Phconn pHconn, Pint pCc, Pint pRc)
		{
			//------------------------------------------------------------------------------------------
			//PD: FUNCTION
			//
			//This is called after a JMQI.connect call has completed. 
			//------------------------------------------------------------------------------------------
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.intercept.JmqiConnInterceptorImpl", "afterJmqiConnect(QmgrSplCapability, String, JmqiConnectOptions, MQCNO, Hconn, Phconn, Pint, Pint)", new object[] {capability, mgrName, jmqiConnectOpts, connectOpts, parentHconn, pHconn, pCc, pRc});
			// Passes the new handle taken from pHconn, not the parentHconn argument.
			afterConnect(capability, mgrName, pHconn.getHconn(), pCc, pRc);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.intercept.JmqiConnInterceptorImpl", "afterJmqiConnect(QmgeSplCapability, String, JmqiConnectOptions, MQCNO, Hconn, Phconn, Pint, Pint)", new object[] { capability, mgrName, jmqiConnectOpts, connectOpts, parentHconn, pHconn, pCc, pRc });
		}
		
		public virtual void  afterMQCONN(QmgrSplCapability capability, string mgrName, Phconn pHconn, Pint pCc, Pint pRc)
		{
			//------------------------------------------------------------------------------------------
			//PD: FUNCTION
			//
			//This is called after a JMQI.MQCONN call has completed. 
			//------------------------------------------------------------------------------------------
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.intercept.JmqiConnInterceptorImpl", "afterMQCONN(QmgrSplCapability, String, Phconn, Pint, Pint)", new object[] {capability, mgrName, pHconn, pCc, pRc});
			// Same delegation as afterJmqiConnect; the result of the connect is reported only
			// through pCc and pRc.
			afterConnect(capability, mgrName, pHconn.getHconn(), pCc, pRc);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.intercept.JmqiConnInterceptorImpl", "afterMQCONN(QmgrSplCapability, String, Phconn, Pint, Pint)", new object[] { capability, mgrName, pHconn, pCc, pRc });
		}
		
		public virtual void  afterMQCONNX(QmgrSplCapability capability, string mgrName, MQCNO connectOpts, Phconn pHconn, Pint pCc, Pint pRc)
		{
			//------------------------------------------------------------------------------------------
			//PD: FUNCTION
			//
			//This is called after a JMQI.MQCONNX call has completed. 
			//------------------------------------------------------------------------------------------
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.intercept.JmqiConnInterceptorImpl", "afterMQCONNX(QmgrSplCapability, String, MQCNO, Phconn, Pint, Pint)", new object[] {capability, mgrName, connectOpts, pHconn, pCc, pRc});
			// connectOpts is only traced here and plays no part in building the context.
			afterConnect(capability, mgrName, pHconn.getHconn(), pCc, pRc);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.intercept.JmqiConnInterceptorImpl", "afterMQCONNX(QmgrSplCapability, String, MQCNO, Phconn, Pint, Pint)", new object[] { capability, mgrName, connectOpts, pHconn, pCc, pRc });
		}
		
		public virtual void  afterSpiConnect(QmgrSplCapability capability, string mgrName, SpiConnectOptions spiConnOpts, MQCNO connectOpts, Phconn pHconn, Pint pCc, Pint pRc)
		{
			//------------------------------------------------------------------------------------------
			//PD: FUNCTION
			//
			//This is called after a JMQI.SpiConnect call has completed. 
			//------------------------------------------------------------------------------------------
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.intercept.JmqiConnInterceptorImpl", "afterSpiConnect(QmgrSplCapability, String, SpiConnectOptions, MQCNO, Phconn, Pint, Pint)", new object[] {capability, mgrName, spiConnOpts, connectOpts, pHconn, pCc, pRc});
			// spiConnOpts and connectOpts appear only in trace data; the context depends on
			// capability, mgrName and the connected handle alone.
			afterConnect(capability, mgrName, pHconn.getHconn(), pCc, pRc);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.intercept.JmqiConnInterceptorImpl", "afterSpiConnect(QmgrSplCapability, String, SpiConnectOptions, MQCNO, Phconn, Pint, Pint)", new object[] { capability, mgrName, spiConnOpts, connectOpts, pHconn, pCc, pRc });
		}
	}
}
