namespace com.ibm.mq.ese.intercept
{
	using com = global::com;
	using HashMap = java.util.HashMap;
	using Trace = com.ibm.msg.client.commonservices.trace.Trace;
	using MQSD = com.ibm.mq.jmqi.MQSD;
	using Hconn = com.ibm.mq.jmqi.handles.Hconn;
	using Phobj = com.ibm.mq.jmqi.handles.Phobj;
	using Pint = com.ibm.mq.jmqi.handles.Pint;
	using LpiSD = com.ibm.mq.jmqi.system.LpiSD;

	/// <summary>
	/// Subscription interceptor that registers the handles produced by a successful subscribe with
	/// the connection context so later get, browse and put calls find an SmqiObject for them.
	/// </summary>
	public class JmqiSubscribeInterceptorImpl : AbstractJmqiInterceptor, JmqiSubscribeInterceptor
	{

		internal new const string copyright_notice = "Licensed Materials - Property of Example Corp. All Rights Reserved.";

		public new const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=" + "com.ibm.mq.ese/src/" + "com/ibm/mq/ese/intercept/JmqiSubscribeInterceptorImpl.java";

		private static string CLASS;

		static JmqiSubscribeInterceptorImpl()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.ese.intercept.JmqiSubscribeInterceptorImpl", "static", "SCCS id", sccsid);
			}
			// CLASS is set after the trace call, so it is not yet available to that trace
			// statement; it is used as the class name in FFST and error logging.
			CLASS = typeof(JmqiSubscribeInterceptorImpl).FullName;
		}

		public JmqiSubscribeInterceptorImpl() : base()
		{
		}

		/// <summary>
		/// This method is called just after successfully issuing an MQSUB to the MQ QMgr or available stream
		/// and simply,
		/// ensures that the resulting destination and destinationQ (if present) Hobjs are added to the userContext so
		/// that any messages retrieved from this destination can have the correct processing applied.
		/// </summary>
		private void afterSubscribe(Hconn hconn, MQSD subDesc, Phobj phobj, Phobj phsub, Pint cc, Pint rc)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.ese.intercept.JmqiSubscribeInterceptorImpl", "afterSubscribe(Hconn, MQSD, Phobj, Phobj, Pint, Pint)", new object[]{hconn, subDesc, phobj, phsub, cc, rc});
			}

			string methodName = "afterSubscribe";

			ConnectionContext connectionContext;
			// Without a connection context the destination objects cannot be registered, so the
			// failure is recorded and reported through cc and rc instead of being thrown.
			try
			{
				connectionContext = getContext(hconn);
			}
			catch (com.ibm.mq.ese.service.EseMQException e)
			{
				//Write out FFST for MQException caught here
				HashMap debugValues = new HashMap();
				debugValues.put("exception", e);
				Trace.ffst(CLASS, methodName, "MP007001", debugValues, null);
				global::com.ibm.mq.ese.nls.AmsErrorMessages.logException(CLASS, methodName, e);
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.ese.intercept.JmqiSubscribeInterceptorImpl", "afterSubscribe(Hconn, MQSD, Phobj, Phobj, Pint, Pint)", e);
				}

				//Set MQRC or MQCC
				setErrorReasonCode(cc, rc, e.getReason());

				// Returning here leaves both handles unregistered; the caller sees the failure
				// only through cc and rc.
				return;
			}

			// A failed subscribe (MQCC_FAILED) leaves no valid handles to register
			if (cc.x == com.ibm.mq.constants.CMQC.MQCC_FAILED)
			{
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.ese.intercept.JmqiSubscribeInterceptorImpl", "afterSubscribe(Hconn, MQSD, Phobj, Phobj, Pint, Pint)", new object[] { hconn, subDesc, phobj, phsub, cc, rc });
				}
				return;
			}

			//Create SmqiObject for any destination object
			SmqiObject destinationObject = new SmqiObject(phobj.getHobj(), connectionContext);

			//Add the destination object to the queue manager context
			connectionContext.addSmqiObject(destinationObject);

			//Set toString type
			destinationObject.setMqObjectType(8);

			// The destination gets a none policy, so messages read through this handle are not
			// given protection processing.
			destinationObject.setSecPolicy(policyService.createNonePolicy(string.Empty));

			//Create SmqiObject for any destinationQ object
			SmqiObject destinationQObject = new SmqiObject(phsub.getHobj(), connectionContext);

			//Add the destinationQ object to the queue manager context
			connectionContext.addSmqiObject(destinationQObject);

			//Set toString type
			destinationQObject.setMqObjectType(8);

			// Both objects get the same none policy and object type, so either handle is handled
			// the same way by later operations.
			destinationQObject.setSecPolicy(policyService.createNonePolicy(string.Empty));

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.ese.intercept.JmqiSubscribeInterceptorImpl", "afterSubscribe(Hconn, MQSD, Phobj, Phobj, Pint, Pint)", new object[] { hconn, subDesc, phobj, phsub, cc, rc });
			}
		}

		/// <summary>
		/// This method is called just after the result of an SPI call to MQSUB into the MQ QMgr or stream
		/// and the variables passed in are are vital to what we do next.
		/// 
		/// The phobj and phsub are pretty much removed from the JMQI level, but our SmqiObject architecture
		/// needs to know exactly what happens as the get/browse/put/alter operations (which run at the JMQI
		/// level) rely on specific processing applying to specific objects.
		/// 
		/// For what we do here however, we simply call the afterSubscribe method. 
		/// 
		/// @param hconn                        JMQI handle for the connection.
		/// @param subDesc                      Subscription descriptor.
		/// </summary>
		public virtual void afterSpiSubscribe(Hconn hconn, LpiSD plpiSD, MQSD subDesc, Phobj phobj, Phobj phsub, Pint cc, Pint rc)
		{
			// The LPI descriptor is not used; the SPI path does the same registration as a plain
			// MQSUB.
			afterSubscribe(hconn, subDesc, phobj, phsub, cc, rc);
		}

		/// <summary>
		/// This method is called just after the result of an MQSUB issued into the MQ QMgr or stream and the
		/// variables passed in are are vital to what we do next.
		/// 
		/// The phobj and phsub are pretty much removed from the JMQI level, but our SmqiObject architecture
		/// needs to know exactly what happens as the get/browse/put/alter operations (which run at the JMQI
		/// level) rely on specific processing applying to specific objects.
		/// 
		/// @param hconn                        JMQI handle for the connection.
		/// @param subDesc                      Subscription descriptor.
		/// </summary>
		public virtual void afterMQSUB(Hconn hconn, MQSD subDesc, Phobj phobj, Phobj phsub, Pint cc, Pint rc)
		{
			afterSubscribe(hconn, subDesc, phobj, phsub, cc, rc);
		}

	}

}
