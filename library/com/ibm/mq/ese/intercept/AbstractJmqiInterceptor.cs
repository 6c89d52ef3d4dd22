using System;
using com.ibm.mq.ese.conv;
using com.ibm.mq.ese.nls;
using com.ibm.mq.ese.pki;
using com.ibm.mq.ese.prot;
using com.ibm.mq.ese.service;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.handles;
using com.ibm.mq.jmqi.system;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.ese.intercept
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;
	using EseMQException = com.ibm.mq.ese.service.EseMQException;
	using MessageProtection = com.ibm.mq.ese.prot.MessageProtection;

	/// <summary>
	/// Abstract (super) JmqiInterceptor class.
	/// </summary>
	/// <seealso cref="JmqiInterceptor"/>
	public abstract class AbstractJmqiInterceptor : global::java.lang.Object, JmqiInterceptor
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82, 5724-Z94 (c) Copyright IBM Corp. 2010, 2011, 2012 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/intercept/AbstractJmqiInterceptor.java";

		private const int MQCC_FAILED = 2;
		private const int MQRC_HCONN_ERROR = 2018;
		private const int MQRC_HOBJ_ERROR = 2019;
		private const int MQRC_SECURITY_ERROR = 2063;

		private static string CLASS;

		/// <summary>
		/// An instance of the Message Protection service. </summary>
		protected internal EseMQService mqService;

		/// <summary>
		/// An instance of the Identity service. </summary>
		protected internal UserMapService identityService;

		/// <summary>
		/// An instance of the Cryptographic service. </summary>
		protected internal MessageProtection cryptoService;

		/// <summary>
		/// An instance of the connection context container. </summary>
		protected internal JmqiContextContainer contextContainer;

		/// <summary>
		/// An instance of the jmqi environment. </summary>
		protected internal JmqiEnvironment env;

		/// <summary>
		/// An instance of the jmqi service. </summary>
		protected internal JmqiMQ jmqi;

		/// <summary>
		/// An instance of the CCSID converter. </summary>
		protected internal CcsidConverter ccsidConverter;

		/// <summary>
		/// An instance of the Policy service. </summary>
		protected internal PolicyService policyService;

		/// <summary>
		/// An instance of the Cert Access service. </summary>
		protected internal CertAccess certAccess;

		public static void EnsureInitialized()
		{
		}

		public virtual JmqiContextContainer getContextContainer()
		{
			return contextContainer;
		}

		/// <exception cref="EseMQException"> if no context exists for the connection </exception>
		protected internal virtual ConnectionContext getContext(Hconn hconn)
		{
			ConnectionContext ctx = getContextContainer().getContext(hconn);
			if (ctx == null)
			{
				global::java.util.HashMap hashMap = new global::java.util.HashMap();

				hashMap.put("AMS_INSERT_MQ_ERROR_CODE", (new global::java.lang.Integer(MQRC_HCONN_ERROR)).ToString());

				EseMQException ex = new EseMQException(AmsErrorMessages.QMGR_NOT_FOUND, hashMap);

				ex.setReason(MQRC_HCONN_ERROR);

				throw ex;
			}
			return ctx;
		}

		public AbstractJmqiInterceptor()
		{
		}

		/// <summary>
		/// Either output can be null, and a null output is left untouched. The completion code is
		/// always set to failed.
		/// </summary>
		protected internal virtual void setErrorReasonCode(Pint pCompCode, Pint pReason, int rc)
		{
			if (pCompCode != null)
			{
				pCompCode.x = MQCC_FAILED;
			}
			if (pReason != null)
			{
				pReason.x = rc;
			}
		}

		/// <summary>
		/// Flips the byteBuffer if it should be </summary>
		/// <param name="byteBuffer"> needed flip. </param>
		protected internal virtual void flipBufferIfNecessary(global::java.nio.ByteBuffer byteBuffer)
		{
			if (byteBuffer != null && byteBuffer.position() == byteBuffer.limit())
			{
				byteBuffer.flip();
			}
		}

		protected internal virtual JmqiTls getTls()
		{
			// The cast fails unless env is a JmqiSystemEnvironment.
			JmqiSystemEnvironment systemEnv = (JmqiSystemEnvironment) env;
			int tlsComponentId = jmqi.getTlsComponentId();
			JmqiComponentTls componentTls = systemEnv.getComponentTls(tlsComponentId);
			return systemEnv.getJmqiTls(componentTls);
		}

		/// <summary>
		/// Returns the SmqiObject corresponding to the specified Hobj and combines with the protected connection
		/// context information to give the object more meaning.
		/// </summary>
		/// <param name="meth"> (the calling method) for tracing
		/// </param>
		/// <returns> the Smqi object associated with the Hobj </returns>
		protected internal virtual SmqiObject getSmqiObject(Hconn hconn, Hobj hobj, string meth)
		{
			ConnectionContext conCtx = getContext(hconn);
			// getContext runs first, so an unknown connection fails with 2018 before the object
			// handle is checked.
			SmqiObject smqiObject = contextContainer.getModelQueueInfo(conCtx.getQmgrName(), hobj);

			// Not a MQIL replacement.  Must have been opened by the application.
			if (smqiObject == null)
			{
				smqiObject = conCtx.findObject(hobj);
			}

			if (smqiObject == null)
			{
				global::java.util.HashMap hashMap = new global::java.util.HashMap();
				hashMap.put("AMS_INSERT_INTERNAL_ERROR_CODE", (new global::java.lang.Integer(MQRC_HOBJ_ERROR)).ToString());

				AmsErrorMessages.log(CLASS, meth, AmsErrorMessages.UNRECOGNISED_OBJ_HANDLE, hashMap);
				if (Trace.isOn)
				{
					Trace.traceInfo(this, meth, "Could not resolve object information from Hobj", hobj);
				}
				EseMQException ex = new EseMQException(AmsErrorMessages.UNRECOGNISED_OBJ_HANDLE, hashMap);
				ex.setReason(MQRC_HOBJ_ERROR);

				throw ex;
			}
			if (Trace.isOn)
			{
				Trace.traceInfo(this, meth, "Queue information resolved from Hobj", hobj);
			}

			if (smqiObject.getSecPolicy() == null)
			{
				if (Trace.isOn)
				{
					Trace.traceInfo(this, meth, "Could not find security policy information in Hobj", hobj);
				}
				global::java.util.HashMap hashMap = new global::java.util.HashMap();
				hashMap.put("AMS_INSERT_INTERNAL_ERROR_CODE", (new global::java.lang.Integer(MQRC_SECURITY_ERROR)).ToString());

				// The same message as an unknown handle is reused here. Only the reason code,
				// 2063, tells the two cases apart.
				EseMQException ex = new EseMQException(AmsErrorMessages.UNRECOGNISED_OBJ_HANDLE, hashMap);
				ex.setReason(MQRC_SECURITY_ERROR);

				throw ex;
			}
			else if (Trace.isOn)
			{
				Trace.traceInfo(this, meth, "Security policy information found in Hobj " + smqiObject.getSecPolicy(), hobj);
			}
			return smqiObject;
		}

		/// <summary>
		/// Helper function to check if given 'value' is an option in an options list
		/// </summary>
		/// <returns> Boolean <code>true</code> if value is an option, <code>false</code> otherwise </returns>
		protected internal virtual bool isOptionSet(int options, int value)
		{
			// This is true only when every bit of value is set. For example, options 0x6 with
			// value 0x2 gives true, and with value 0x3 gives false. A value of 0 is always true.
			return ((options & value) == value);
		}


		// ===========================================
		// === Getter/Setter for Instance Variables --

		public virtual void setMQService(EseMQService eseMQService)
		{
			mqService = eseMQService;
		}

		public virtual void setIdentityService(UserMapService identityService)
		{
			this.identityService = identityService;
		}

		public virtual void setCryptoService(MessageProtection cryptoService)
		{
			this.cryptoService = cryptoService;
		}

		public virtual void setContextContainer(JmqiContextContainer contextContainer)
		{
			this.contextContainer = contextContainer;
		}

		/// <summary>
		/// Returns a JmqiEnvironment instance. </summary>
		public virtual JmqiEnvironment getEnv()
		{
			return env;
		}

		public virtual void setEnv(JmqiEnvironment env)
		{
			this.env = env;
		}

		/// <summary>
		/// Returns a JMQI instance. </summary>
		public virtual JmqiMQ getJmqi()
		{
			return this.jmqi;
		}

		public virtual void setJmqi(JmqiMQ jmqi)
		{
			this.jmqi = jmqi;
		}

		/// <summary>
		/// Sets the CcsidConverter instance. </summary>
		public virtual void setCcsidConverter(CcsidConverter ccsidConverter)
		{
			this.ccsidConverter = ccsidConverter;
		}

		/// <summary>
		/// Sets the PolicyService instance. </summary>
		public virtual void setPolicyService(PolicyService policyService)
		{
			this.policyService = policyService;
		}

		/// <summary>
		/// Sets the Certificate Acecess instance. </summary>
		public virtual void setCertAccess(CertAccess certAccess)
		{
			this.certAccess = certAccess;
		}

		static AbstractJmqiInterceptor()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.ese.intercept.AbstractJmqiInterceptor", "static", "SCCS id", sccsid);
			}
			// Used as the class name when logging unrecognised-handle errors.
			CLASS = typeof(AbstractJmqiInterceptor).FullName;
		}
	}

}
