namespace com.ibm.mq.ese.intercept
{
	using System;
	using Trace = com.ibm.msg.client.commonservices.trace.Trace;
	using EseMQService = com.ibm.mq.ese.service.EseMQService;
	using UserMapService = com.ibm.mq.ese.service.UserMapService;
	using MessageProtection = com.ibm.mq.ese.prot.MessageProtection;
	using CcsidConverter = com.ibm.mq.ese.conv.CcsidConverter;
	using PolicyService = com.ibm.mq.ese.service.PolicyService;
	using CertAccess = com.ibm.mq.ese.pki.CertAccess;
	using JmqiEnvironment = com.ibm.mq.jmqi.JmqiEnvironment;
	using JmqiMQ = com.ibm.mq.jmqi.JmqiMQ;

	/// <summary>
	/// A factory for securable interceptors.
	/// </summary>
	public class JmqiInterceptorsFactory : java.lang.Object
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82, 5724-Z94 (c) Copyright IBM Corp. 2010, 2011, 2012 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/intercept/JmqiInterceptorsFactory.java";

		/// <summary>
		/// Writes the source identifier to trace once, when the type is first used, and only if
		/// tracing is on at that moment.
		/// </summary>
		static JmqiInterceptorsFactory()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.ese.intercept.JmqiInterceptorsFactory", "static", "SCCS id", sccsid);
			}
		}

		private EseMQService eseMQService;
		private UserMapService eseIdentityService;
		private MessageProtection cryptoService;
		private JmqiEnvironment env;
		private JmqiMQ jmqi;
		private CcsidConverter ccsidConverter;
		private PolicyService policyService;
		private CertAccess certAccess;

		/// <summary>
		/// Create the factory.
		/// </summary>
		/// <param name="env"> the JMQI environment
		/// </param>
		/// <param name="jmqi"> the JMQI implementation we're wrapping
		/// </param>
		public JmqiInterceptorsFactory(JmqiEnvironment env, JmqiMQ jmqi) : base()
		{
			// The environment and queue interface are fixed for the factory's lifetime and have no
			// setters. The remaining services start out null and stay null in every interceptor
			// unless their setters are called first.
			this.env = env;
			this.jmqi = jmqi;
		}

		/// <summary>
		/// Set common service members from the factory. </summary>
		/// <param name="interceptor"> an instance of an Abstract Jmqi Interceptor. </param>
		private void setServices(AbstractJmqiInterceptor interceptor)
		{
			// Each interceptor receives the service references held at this moment, not a live
			// link to the factory. A setter called after an interceptor is created does not reach
			// that interceptor, so all services must be set before the first create call.
			interceptor.setIdentityService(eseIdentityService);
			interceptor.setMQService(eseMQService);
			interceptor.setCryptoService(cryptoService);
			interceptor.setEnv(env);
			interceptor.setJmqi(jmqi);
			interceptor.setCcsidConverter(ccsidConverter);
			interceptor.setPolicyService(policyService);
			interceptor.setCertAccess(certAccess);
		}

		/// <summary>
		/// Create a securable connection interceptor with a context.
		/// </summary>
		/// <param name="contextContainer"> the context. </param>
		/// <returns> a connection interceptor. </returns>
		public virtual JmqiConnInterceptor createConnInterceptor(JmqiContextContainer contextContainer)
		{
			JmqiConnInterceptorImpl interceptor = new JmqiConnInterceptorImpl();
			// Services are set before the context container, and every create method follows this
			// order. Each call returns a new interceptor, so two calls with the same context give
			// two separate objects that share the same service instances.
			setServices(interceptor);
			interceptor.setContextContainer(contextContainer);
			return interceptor;
		}

		/// <summary>
		/// Create a securable open interceptor with a context.
		/// </summary>
		/// <param name="contextContainer"> the context. </param>
		/// <returns> an open interceptor. </returns>
		public virtual JmqiOpenInterceptor createOpenInterceptor(JmqiContextContainer contextContainer)
		{
			JmqiOpenInterceptorImpl interceptor = new JmqiOpenInterceptorImpl();
			setServices(interceptor);
			interceptor.setContextContainer(contextContainer);
			return interceptor;
		}

		/// <summary>
		/// Create a securable put interceptor with a context.
		/// </summary>
		/// <param name="contextContainer"> the context. </param>
		/// <returns> a put interceptor. </returns>
		public virtual JmqiPutInterceptor createPutInterceptor(JmqiContextContainer contextContainer)
		{
			JmqiPutInterceptorImpl interceptor = new JmqiPutInterceptorImpl();
			setServices(interceptor);
			interceptor.setContextContainer(contextContainer);
			return interceptor;
		}

		/// <summary>
		/// Create a securable get interceptor with a context.
		/// </summary>
		/// <param name="contextContainer"> the context. </param>
		/// <returns> a get interceptor. </returns>
		public virtual JmqiGetInterceptor createGetInterceptor(JmqiContextContainer contextContainer)
		{
			JmqiGetInterceptorImpl interceptor = new JmqiGetInterceptorImpl();
			setServices(interceptor);
			interceptor.setContextContainer(contextContainer);
			return interceptor;
		}

		/// <summary>
		/// Create a securable cb interceptor with a context.
		/// </summary>
		/// <param name="contextContainer"> the context. </param>
		/// <returns> a cb interceptor. </returns>
		public virtual JmqiCBInterceptor createCBInterceptor(JmqiContextContainer contextContainer, JmqiGetInterceptor getInterceptor)
		{
			JmqiCBInterceptorImpl interceptor = new JmqiCBInterceptorImpl();
			setServices(interceptor);
			interceptor.setContextContainer(contextContainer);
			// The callback interceptor is handed a get interceptor, so callback delivery can reuse
			// the receive-side handling of that instance. The caller supplies it, and nothing here
			// checks that it was built by this factory or shares its context.
			interceptor.setJmqiGetInterceptor(getInterceptor);
			return interceptor;
		}

		/// <summary>
		/// Create a securable close interceptor with a context.
		/// </summary>
		/// <param name="contextContainer"> the context. </param>
		/// <returns> a close interceptor. </returns>
		public virtual JmqiCloseInterceptor createCloseInterceptor(JmqiContextContainer contextContainer)
		{
			JmqiCloseInterceptorImpl interceptor = new JmqiCloseInterceptorImpl();
			setServices(interceptor);
			interceptor.setContextContainer(contextContainer);
			return interceptor;
		}

		/// <summary>
		/// Create a securable disc interceptor with a context.
		/// </summary>
		/// <param name="contextContainer"> the context. </param>
		/// <returns> a disc interceptor. </returns>
		public virtual JmqiDiscInterceptor createDiscInterceptor(JmqiContextContainer contextContainer)
		{
			JmqiDiscInterceptorImpl interceptor = new JmqiDiscInterceptorImpl();
			setServices(interceptor);
			interceptor.setContextContainer(contextContainer);
			return interceptor;
		}

		/// <summary>
		/// Create a securable subscribe interceptor with a context.
		/// </summary>
		/// <param name="contextContainer"> the context. </param>
		/// <returns> a subscribe interceptor. </returns>
		public virtual JmqiSubscribeInterceptor createSubscribeInterceptor(JmqiContextContainer contextContainer)
		{
			JmqiSubscribeInterceptorImpl interceptor = new JmqiSubscribeInterceptorImpl();
			setServices(interceptor);
			interceptor.setContextContainer(contextContainer);
			return interceptor;
		}

		/// <summary>
		/// Returns whatever was last set, or null if the setter was never called.
		/// </summary>
		public virtual EseMQService getEseMQService()
		{
			return eseMQService;
		}

		public virtual void setEseMQService(EseMQService eseMQService)
		{
			this.eseMQService = eseMQService;
		}

		public virtual UserMapService getEseIdentityService()
		{
			return eseIdentityService;
		}

		public virtual void setEseIdentityService(UserMapService eseIdentityService)
		{
			this.eseIdentityService = eseIdentityService;
		}

		/// <summary>
		/// There is no matching getter, so this service can only be read back through the
		/// interceptors built after this call. The same holds for the converter, policy and
		/// certificate setters below.
		/// </summary>
		public virtual void setCryptoService(MessageProtection cryptoService)
		{
			this.cryptoService = cryptoService;
		}

		public virtual void setCcsidConverter(CcsidConverter converter)
		{
			this.ccsidConverter = converter;
		}

		public virtual void setPolicyService(PolicyService policyService)
		{
			this.policyService = policyService;
		}

		public virtual void setCertAccess(CertAccess certAccess)
		{
			this.certAccess = certAccess;
		}

	}

}
