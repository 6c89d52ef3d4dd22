namespace com.ibm.mq.ese.intercept
{
	using AmsErrorMessages = com.ibm.mq.ese.nls.AmsErrorMessages;
	using com.ibm.mq.ese.service;
	using Hconn = com.ibm.mq.jmqi.handles.Hconn;
	using Hobj = com.ibm.mq.jmqi.handles.Hobj;
	using Pint = com.ibm.mq.jmqi.handles.Pint;
	using MQMD = com.ibm.mq.jmqi.MQMD;
	using MQOD = com.ibm.mq.jmqi.MQOD;
	using MQPMO = com.ibm.mq.jmqi.MQPMO;
	using JmqiException = com.ibm.mq.jmqi.JmqiException;
	using SpiPutOptions = com.ibm.mq.jmqi.system.SpiPutOptions;
	using Triplet = com.ibm.mq.jmqi.system.zrfp.Triplet;
	using JmqiTls = com.ibm.mq.jmqi.system.JmqiTls;
	using SecurityPolicy = com.ibm.mq.ese.core.SecurityPolicy;
	using AMBIException = com.ibm.mq.ese.core.AMBIException;
	using AMBIHeader = com.ibm.mq.ese.core.AMBIHeader;
	using EseUser = com.ibm.mq.ese.core.EseUser;
	using ByteBuffer = java.nio.ByteBuffer;
	using Trace = com.ibm.msg.client.commonservices.trace.Trace;

	/// <summary>
	/// <p>The JmqiPutInterceptorImpl interceptor performs the <tt>put-side</tt> secure messaging logic when
	/// an application puts a message to a secure queue.</p>
	/// </summary>
	public class JmqiPutInterceptorImpl : com.ibm.mq.ese.intercept.AbstractJmqiInterceptor, JmqiPutInterceptor
	{

		/// <summary>
		/// Contains the copyright string for the intercept package 
		/// </summary>
		internal const string copyright_notice = "Licensed Materials - Property of Contoso Ltd. (c) Copyright Contoso Ltd. 2010, 2012 All Rights Reserved.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/intercept/JmqiPutInterceptorImpl.java";

		/// <summary>
		/// Quality of protection values read from the queue's security policy: none, signing only,
		/// and signing with encryption.
		/// </summary>
		private const int QOP_NONE = 0;
		private const int QOP_INTEGRITY = 1;
		private const int QOP_PRIVACY = 2;

		/// <summary>
		/// MQ reason codes reported through the rc holder when this interceptor fails a put.
		/// </summary>
		private const int MQRC_HCONN_ERROR = 2018;
		private const int MQRC_HOBJ_ERROR = 2019;
		private const int MQRC_MD_ERROR = 2026;
		private const int MQRC_NOT_AUTHORIZED = 2035;
		private const int MQRC_SECURITY_ERROR = 2063;
		private const int MQRC_PMO_ERROR = 2173;
		private const int MQRC_UNEXPECTED_ERROR = 2195;
		private const int MQRC_CHARACTER_SET_ERROR = 2330;

		static JmqiPutInterceptorImpl()
		{
			AbstractJmqiInterceptor.EnsureInitialized();
			if (Trace.isOn)
			{
				Trace.data(typeof(com.ibm.mq.ese.intercept.JmqiPutInterceptorImpl).FullName, "static", "SCCS id", sccsid);
			}
		}


		/// <summary>
		/// The name of the class being traced.
		/// </summary>
		private static new string CLASS = ikvm.@internal.ClassLiteral<com.ibm.mq.ese.intercept.JmqiPutInterceptorImpl>.Value.getName();

		public static void PreloadTypes()
		{
		}

		/// <summary>
		/// Instantiates a new JmqiPutInterceptorImpl object.
		/// 
		/// </summary>
		public JmqiPutInterceptorImpl() : base()
		{
		}

		/// <summary>
		/// Called before MQ C function <tt>MQPUT</tt> operation.
		/// </summary>
		/// <param name="a"> buffer containing MQPUT input MQI structures </param>
		/// <param name="b"> the object used to access message content </param>
		/// <returns> the information contained in the <tt>SpiPutOptions</tt> MQI structure.
		///  Null if the operation failed </returns>
		private MQPutContext beforePut(MQPutParameters a, MessageBufferProcessor b)
		{

			if (Trace.isOn)
			{
				Trace.entry(this, CLASS, "beforePut(MQPutParameters, MessageBufferProcessor)");
			}

			string x = "beforePut";

			// The completion and reason holders are where every error below is reported; with
			// either missing there is nowhere to report, so the method returns null without
			// setting codes.
			if (a.cc == null || a.rc == null)
			{
				if (Trace.isOn)
				{
					Trace.traceInfo(this, CLASS, "beforePut(MQPutParamaeters, MessageBufferProcessor)", "Illegal parameters: CompCode or Reason are NULL", "");
				}
				return null;
			}

			// validateInput has already set the completion and reason codes for the first missing
			// argument, so only a diagnostic record is written here.
			if (!validateInput(a))
			{
				java.util.HashMap d;

				d = new java.util.HashMap();
				Trace.ffst(CLASS, "beforePut", "MP006001", d, null);
				//Nothing else to do - just return and let JMQI intercept call produce meaningful completion and reason codes.
				return null;
			}

			SmqiObject smqiObject;
			int protectionType;
			MQPutContext putContext;

			try
			{
				smqiObject = getSmqiObject(a.hconn, a.hobj, x);
				protectionType = smqiObject.getSecPolicy().getQop();

				// An unprotected queue still gets a context holding the current buffers and
				// format, so afterPut can find the queue object and its policy.
				if (protectionType == QOP_NONE) //Unauthenticated & unencrypted
				{
					if (Trace.isOn)
					{
						Trace.traceInfo(this, CLASS, "beforePut(MQPutParameters, MessageBufferProcessor)", "QOP is NONE", null);
					}
					MQPutContext.InitializeStatics();
					putContext = new MQPutContext(b.getAllBuffers(), a.msgDesc.getFormat(), b, smqiObject);
				}
				else if (protectionType == QOP_INTEGRITY || protectionType == QOP_PRIVACY) //It's a secure queue
				{
					// Integrity and privacy both need cryptography; without it the put is refused
					// with MQRC_SECURITY_ERROR instead of sending an unprotected message to a
					// protected queue.
					if (!contextContainer.isCryptoCapable())
					{
						java.lang.SecurityException sec = new java.lang.SecurityException();
						int reason = MQRC_SECURITY_ERROR;
						throw new EseMQException(sec, reason);
					}
					putContext = protect(smqiObject, b, a);
				}
				else
				{
					if (Trace.isOn)
					{
						Trace.traceInfo(this, CLASS, "beforePut(MQPutParamaeters, MessageBufferProcessor)", "Invalid protection type " + protectionType + " for queue " + smqiObject.getResolvedName(), "");
					}

					java.util.HashMap d;
					java.util.HashMap m2;

					d = new java.util.HashMap();
					d.put("AMS_INSERT_QUALITY_OF_PROTECTION_NO", java.lang.Integer.valueOf(protectionType));
					d.put("AMS_INSERT_Q_NAME", smqiObject.getResolvedName());

					AmsErrorMessages.log(CLASS,x,AmsErrorMessages.INVALID_PROTECTION_PUT, d);

					m2 = new java.util.HashMap();
					Trace.ffst(CLASS, "beforePut", "MP006009", m2, null);

					setErrorReasonCode(a.cc, a.rc, MQRC_NOT_AUTHORIZED);
					return null;
				}
			}
			catch (JmqiException e)
			{
				java.util.HashMap d;

				d = new java.util.HashMap();
				d.put("exception", e);
				Trace.ffst(CLASS, "beforePut", "MP006002", d, null);

				setErrorReasonCode(a.cc, a.rc, e.getReason());
				AmsErrorMessages.logException(CLASS, x, e);
				if (Trace.isOn)
				{
					Trace.catchBlock(this, CLASS, "beforePut(MQPutParamaeters, MessageBufferProcessor)", e);
				}

				JmqiTls tls = getTls();
				tls.lastException = e;
				putContext = null;
			}
			catch (EseMQException e)
			{
				java.util.HashMap d;
				d = new java.util.HashMap();
				d.put("exception", e);
				Trace.ffst(CLASS, "beforePut", "MP006003", d, null);

				AmsErrorMessages.logException(CLASS, x, e);
				if (Trace.isOn)
				{
					Trace.catchBlock(this, CLASS, "beforePut(MQPutParamaeters, MessageBufferProcessor)", e);
				}

				setErrorReasonCode(a.cc, a.rc, e.getReason());
				putContext = null;
			}
			catch (AMBIException e)
			{
				java.util.HashMap d;

				d = new java.util.HashMap();
				d.put("exception", e);
				Trace.ffst(CLASS, "beforePut", "MP006004", d, null);

				AmsErrorMessages.logException(CLASS, x, e);

				if (Trace.isOn)
				{
					Trace.catchBlock(this, CLASS, "beforePut(MQPutParamaeters, MessageBufferProcessor)", e);
				}

				setErrorReasonCode(a.cc, a.rc, MQRC_SECURITY_ERROR);
				putContext = null;
			}
			catch (System.Exception e)
			{
				java.util.HashMap d;

				d = new java.util.HashMap();
				d.put("exception", e);
				Trace.ffst(CLASS, "beforePut", "MP006005", d, null);

				AmsErrorMessages.logException(CLASS, x, e);

				if (Trace.isOn)
				{
					Trace.catchBlock(this, CLASS, "beforePut(MQPutParamaeters, MessageBufferProcessor)", e);
				}

				setErrorReasonCode(a.cc, a.rc, MQRC_UNEXPECTED_ERROR);
				putContext = null;
			}

			if (Trace.isOn)
			{
				Trace.exit(this, CLASS, "beforePut(MQPutParameters, MessageBufferProcessor)");
			}

			return putContext;
		}

		/// <summary>
		/// Called after MQ C function <tt>MQPUT</tt> operation.
		/// </summary>
		/// <param name="a"> buffer containing information pertinent across the operation </param>
		/// <param name="b"> buffer containing MQPUT input MQI structures </param>
		private void afterPut(MQPutContext a, MQPutParameters b)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, CLASS, "afterPut(MQPutContext, MQPutParameters)");
			}

			string x = "afterPut";

			// Without a context or its queue object the original format cannot be restored, so the
			// put is reported as failed with MQRC_HOBJ_ERROR.
			if (a == null || a.getSmqiObject() == null)
			{
				java.util.HashMap d;
				java.util.HashMap m;

				d = new java.util.HashMap();
				Trace.ffst(CLASS, x, "MP006008", d, null);

				m = new java.util.HashMap();
				m.put("AMS_INSERT_MQ_ERROR_CODE", MQRC_HOBJ_ERROR.ToString());
				AmsErrorMessages.log(CLASS, x, AmsErrorMessages.POST_MORTEM_NO_Q_INFO, m);
				if (Trace.isOn)
				{
					Trace.traceInfo(this, CLASS, "afterPut(MQPutContext, MQPutParameters)", "Could not resolve queue information from ESE context", "");
				}
				setErrorReasonCode(b.cc, b.rc, MQRC_HOBJ_ERROR);
				return; //MQ call will fail
			}

			SecurityPolicy securityPolicy = a.getSmqiObject().getSecPolicy();

			// A missing policy means the protection level used before the put cannot be known, so
			// the format is not restored and the put is reported as not authorized.
			if (securityPolicy == null)
			{
				java.util.HashMap m;

				m = new java.util.HashMap();
				Trace.ffst(CLASS, x, "MP006007", m, null);

				setErrorReasonCode(b.cc, b.rc, MQRC_NOT_AUTHORIZED);
				if (Trace.isOn)
				{
					Trace.traceInfo(this, CLASS, "afterPut(MQPutContext, MQPutParameters)", "Could not find security policy information in Hobj", "");
				}

				return; //MQ call will fail.
			}
			else
			{
				if (Trace.isOn)
				{
					Trace.traceInfo(this, CLASS, "afterPut(MQPutContext, MQPutParameters)", "Security policy information found in Hobj ", securityPolicy);
				}
			}

			int protectionType = securityPolicy.getQop();

			try
			{
				// Only protected puts had their format blanked in protect, so only they need it
				// restored; a QOP_NONE put is left untouched.
				if (protectionType != QOP_NONE)
				{
					// Restores the format saved before protection; as noted, it excludes the API
					// format.
					string format = a.getOrigFormat(); //This doesn't include the API format

					a.getMessageBufferProcessor().setPayloadFormat(format, b.hconn.getCcsid());
				}
			}
			catch (JmqiException e)
			{
				java.util.HashMap d;

				d = new java.util.HashMap();
				d.put("exception", e);
				Trace.ffst(CLASS, x, "MP006006", d, null);

				AmsErrorMessages.logException(CLASS, x, e);
				if (Trace.isOn)
				{
					Trace.catchBlock(this, CLASS, "afterPut(MQPutContext, MQPutParameters)", e);
				}
				setErrorReasonCode(b.cc, b.rc, e.getReason());
				// As in beforePut, the JMQI exception is kept on the thread so the caller can
				// report it.
				JmqiTls tls = getTls();
				tls.lastException = e;
				return;
			}

			if (Trace.isOn)
			{
				Trace.exit(this, CLASS, "afterPut(MQPutContext, MQPutParameters)");
			}
		}

		/// <summary>
		/// Verifies that input data is valid.
		/// </summary>
		/// <param name="a"> JMQI PUT input parameters packed into a buffer</param>
		/// <returns> returns true if input data is valid </returns>
		private bool validateInput(MQPutParameters a)
		{
			// Checks run in this order and stop at the first missing argument, so only one reason
			// code is set: connection, then object, then descriptor, then put options.
			if (a.hconn == null)
			{
				setErrorReasonCode(a.cc, a.rc, MQRC_HCONN_ERROR);
				return false;
			}

			if (a.hobj == null)
			{
				setErrorReasonCode(a.cc, a.rc, MQRC_HOBJ_ERROR);
				return false;
			}

			if (a.msgDesc == null)
			{
				setErrorReasonCode(a.cc, a.rc, MQRC_MD_ERROR);
				return false;
			}

			if (a.putMsgOpts == null)
			{
				setErrorReasonCode(a.cc, a.rc, MQRC_PMO_ERROR);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Protects message payload before it is put.
		/// </summary>
		/// <param name="a"> security policy object </param>
		/// <param name="b"> object used to access message content </param>
		/// <param name="c"> object containing JMQI PUT input parameters </param>
		/// <returns> object containing the state of the JMQI PUT operation, including the intermediate buffer into which 
		/// queue manager will put protected message and other information needed for post-processing</returns>
		/// <exception cref="AMBIException"> if an AMBI-specific exception occurs </exception>
		/// <exception cref="JmqiException"> if a JMQI exception occurs </exception>
		private MQPutContext protect(SmqiObject a, MessageBufferProcessor b, MQPutParameters c)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, CLASS, "protect(SmqiObject, MessageBufferProcessor, MQPutParameters)");
			}

			// Headers must be processed first so that payload length, format and payload-only
			// bytes below refer to the application data and not to any preceding MQRFH2 header.
			b.process(c.hconn.getCcsid());

			if (Trace.isOn)
			{
				Trace.traceInfo(this, CLASS, "protect(SmqiObject, MessageBufferProcessor, MQPutParameters)", "Successfully processed message headers", "");
			}

			byte[] encryptedData;

			SecurityPolicy policy = a.getSecPolicy();
			AMBIHeader.EnsureInitialized();
			AMBIHeader newHdr = new AMBIHeader(policy.getQop());
			int length = b.getPayloadLength();

			// The original size is recorded for every protection level, not only privacy, because
			// it is read back below to decide whether the crypto service is called at all.
			newHdr.setOrigSize(length); //Yes even if AMBI header flags don't indicate encryption

			try
			{
				newHdr.setPolicyname(policy.getName());
				// The format must be read here, before it is overwritten with blanks below;
				// reversing these steps would store blanks as the original format.
				newHdr.setOrigFormat(b.getPayloadFormat());
			}
			catch (java.io.UnsupportedEncodingException e1)
			{
				java.util.HashMap d;

				d = new java.util.HashMap();
				d.put("AMS_INSERT_CHARACTER_ENCODING", "UTF-8");
				EseMQException ex = new EseMQException(AmsErrorMessages.UNSUPPORTED_CHARSET_EXCEPTION, d, e1);
				ex.setReason(MQRC_CHARACTER_SET_ERROR);
				throw ex;
			}

			// The payload format is blanked to eight spaces after the original format has been
			// saved in the header, so the header keeps the real format while the put message is no
			// longer marked with it.
			b.setPayloadFormat("        ", c.hconn.getCcsid());

			//We encrypt message payload, not the MQRFH2 header (i.e. payloadOnly)
			byte[] messageData = b.getPayloadOnly();

			// A missing or empty payload still gets protected: a single zero byte stands in for
			// it, flag byte 0 is set to 1 and the original size becomes 1, so the message carries
			// a header and one protected byte rather than nothing.
			if (messageData == null || length == 0)
			{
				messageData = new byte[] {0};
				byte[] flags = new byte[8];
				flags[0] = 1;
				newHdr.setFlag(flags);
				newHdr.setOrigSize(1); //Even if there is no message to be encrypted, the original size in the header must be 1, with flag set not to decrypt
			}

			byte[] amBIHeader = newHdr.toByteArray();
			// This branch runs only when the recorded size is 0; after the substitution above the
			// size is at least 1, so in practice the crypto service is always called on this path.
			if (newHdr.getOrigSize() == 0)
			{
				encryptedData = new byte[0];
			}
			else
			{
				EseUser user = a.getUser();
				encryptedData = cryptoService.protect(messageData, policy, user);
			}

			// The protected payload is the header bytes followed directly by the crypto output,
			// with no separator; for example a 40-byte header and 120 bytes of output give a
			// 160-byte payload with the output starting at offset 40.
			byte[] protectedPayload = new byte[amBIHeader.Length + encryptedData.Length];
			System.Array.Copy(amBIHeader, 0, protectedPayload, 0, amBIHeader.Length);
			System.Array.Copy(encryptedData, 0, protectedPayload, amBIHeader.Length, encryptedData.Length);

			ByteBuffer[] newBuffer;

			newBuffer = b.setProtectedPayload(protectedPayload);
			MQPutContext newContext;

			MQPutContext.InitializeStatics();
			// The context carries the original format from the header so that afterPut can put it
			// back once the put has been made.
			newContext = new MQPutContext(newBuffer, newHdr.getOrigFormat(), b, a);

			if (Trace.isOn)
			{
				Trace.exit(this, CLASS, "protect(SmqiObject, MessageBufferProcessor, MQPutParameters)");
			}

			return newContext;
		}

		/// <summary>
		/// Called before a JMQI put operation.
		/// </summary>
		/// <param name="hconn"> connection handle </param>
		/// <param name="hobj"> object handle </param>
		/// <param name="msgDesc"> message descriptor </param>
		/// <param name="putMsgOpts"> put options </param>
		/// <param name="buffers"> message buffers </param>
		/// <param name="cc"> completion code </param>
		/// <param name="rc"> reason code </param>
		/// <returns> ESE context in which PUT data can be saved across the operation. This can be null if the ESE context could not be
		/// created or the cryptographic service was not available. </returns>
		public virtual MQPutContext beforeJmqiPut(Hconn hconn, Hobj hobj, MQMD msgDesc, MQPMO putMsgOpts, ByteBuffer[] buffers, Pint cc, Pint rc)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, CLASS, "beforeJmqiPut(Hconn, Hobj, MQMD, MQPMO, ByteBuffer[], Pint, Pint)", new object[] {hconn, hobj, msgDesc, putMsgOpts, buffers, cc, rc});
			}

			MessageBufferProcessorImpl bufferProcessor;

			// Each of the before methods wraps the caller's buffers in a fresh processor; the
			// processor travels in the returned context and is used again after the put to restore
			// the format.
			bufferProcessor = new MessageBufferProcessorImpl(env, jmqi);
			bufferProcessor.wrap(msgDesc, buffers);

			MQPutContext retval = beforePut(new MQPutParameters(hconn, hobj, msgDesc, putMsgOpts, cc, rc), bufferProcessor);

			if (Trace.isOn)
			{
				Trace.exit(this, CLASS, "beforeJmqiPut(Hconn, Hobj, MQMD, MQPMO, ByteBuffer[], Pint, Pint)", new object[] {hconn, hobj, msgDesc, putMsgOpts, buffers, cc, rc});
			}

			return retval;
		}

		/// <summary>
		/// Called before MQ C function <tt>MQPUT</tt> operation.
		/// </summary>
		/// <param name="hconn"> connection handle </param>
		/// <param name="hobj"> object handle </param>
		/// <param name="msgDesc"> message descriptor </param>
		/// <param name="putMsgOpts"> put options </param>
		/// <param name="bufferLength"> length of message buffer </param>
		/// <param name="buffer"> message buffer </param>
		/// <param name="cc"> completion code </param>
		/// <param name="rc"> reason code </param>
		/// <returns> ESE context in which PUT data can be saved across the operation. This can be null if the ESE context could not be
		/// created or the cryptographic service was not available.</returns>
		public virtual MQPutContext beforeMQPUT(Hconn hconn, Hobj hobj, MQMD msgDesc, MQPMO putMsgOpts, int bufferLength, ByteBuffer buffer, Pint cc, Pint rc)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, CLASS, "beforeMQPUT(Hconn, Hobj, MQMD, MQPMO, int, ByteBuffer, Pint, Pint)", new object[] {hconn, hobj, msgDesc, putMsgOpts, java.lang.Integer.valueOf(bufferLength), buffer, cc, rc});
			}

			MessageBufferProcessorImpl bufferProcessor;

			bufferProcessor = new MessageBufferProcessorImpl(env, jmqi);
			bufferProcessor.wrap(msgDesc, buffer);

			MQPutContext retval = beforePut(new MQPutParameters(hconn, hobj, msgDesc, putMsgOpts, cc, rc), bufferProcessor);

			if (Trace.isOn)
			{
				Trace.exit(this, CLASS, "beforeMQPUT(Hconn, Hobj, MQMD, MQPMO, int, ByteBuffer, Pint, Pint)", new object[] {hconn, hobj, msgDesc, putMsgOpts, java.lang.Integer.valueOf(bufferLength), buffer, cc, rc});
			}

			return retval;
		}

		/// <summary>
		/// Called before MQ API C function <tt>mqiPut</tt> operation.
		/// </summary>
		/// <param name="hconn"> connection handle </param>
		/// <param name="hobj"> object handle </param>
		/// <param name="msgDesc"> message descriptor </param>
		/// <param name="putMsgOpts"> put options </param>
		/// <param name="spiPutOpts"> options for PUT (special to this SPI interface) </param>
		/// <param name="bufferLength"> length of message buffer </param>
		/// <param name="buffer"> message buffer </param>
		/// <param name="cc"> completion code </param>
		/// <param name="rc"> reason code </param>
		/// <returns> ESE context in which PUT data can be saved across the operation. This can be null if the ESE context could not be
		/// created or the cryptographic service was not available.</returns>
		public virtual MQPutContext beforeSpiPut(Hconn hconn, Hobj hobj, MQMD msgDesc, MQPMO putMsgOpts, SpiPutOptions spiPutOpts, int bufferLength, ByteBuffer buffer, Pint cc, Pint rc)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, CLASS, "beforeSpiPut(Hconn, Hobj, MQMD, MQPMO, SpiPutOptions, int, ByteBuffer, Pint, Pint)", new object[] {hconn, hobj, msgDesc, putMsgOpts, spiPutOpts, java.lang.Integer.valueOf(bufferLength), buffer, cc, rc});
			}

			MessageBufferProcessorImpl bufferProcessor;

			bufferProcessor = new MessageBufferProcessorImpl(env, jmqi);
			bufferProcessor.wrap(msgDesc, buffer);

			MQPutContext retval = beforePut(new MQPutParameters(hconn, hobj, msgDesc, putMsgOpts, cc, rc), bufferProcessor);

			if (Trace.isOn)
			{
				Trace.exit(this, CLASS, "beforeSpiPut(Hconn, Hobj, MQMD, MQPMO, SpiPutOptions, int, ByteBuffer, Pint, Pint)", new object[] {hconn, hobj, msgDesc, putMsgOpts, spiPutOpts, java.lang.Integer.valueOf(bufferLength), buffer, cc, rc});
			}

			return retval;
		}

		/// <summary>
		/// Called after MQ API C function <tt>mqiPut</tt> operation.
		/// </summary>
		/// <param name="esePutData"> ESE context in which PUT data was saved before the operation </param>
		/// <param name="hconn"> connection handle </param>
		/// <param name="hobj"> object handle </param>
		/// <param name="msgDesc"> message descriptor </param>
		/// <param name="putMsgOpts"> put options </param>
		/// <param name="buffers"> message buffers </param>
		/// <param name="cc"> completion code </param>
		/// <param name="rc"> reason code </param>
		public virtual void afterJmqiPut(MQPutContext esePutData, Hconn hconn, Hobj hobj, MQMD msgDesc, MQPMO putMsgOpts, ByteBuffer[] buffers, Pint cc, Pint rc)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, CLASS, "afterJmqiPut(MQPutContext, Hconn, Hobj, MQMD, MQPMO, ByteBuffer[], Pint, Pint)", new object[] {esePutData, hconn, hobj, msgDesc, putMsgOpts, buffers, cc, rc});
			}

			afterPut(esePutData, new MQPutParameters(hconn, hobj, msgDesc, putMsgOpts, cc, rc));

			if (Trace.isOn)
			{
				Trace.exit(this, CLASS, "afterJmqiPut(MQPutContext, Hconn, Hobj, MQMD, MQPMO, ByteBuffer[], Pint, Pint)", new object[] {esePutData, hconn, hobj, msgDesc, putMsgOpts, buffers, cc, rc});
			}
		}

		/// <summary>
		/// Called after MQ API C function <tt>mqiPut</tt> operation.
		/// </summary>
		/// <param name="putContext"> ESE context in which PUT data was saved before the operation </param>
		/// <param name="hconn"> connection handle </param>
		/// <param name="hobj"> object handle </param>
		/// <param name="msgDesc"> message descriptor </param>
		/// <param name="putMsgOpts"> put options </param>
		/// <param name="bufferLength"> length of message buffer </param>
		/// <param name="buffer"> message buffer </param>
		/// <param name="cc"> completion code </param>
		/// <param name="rc"> reason code </param>
		public virtual void afterMQPUT(MQPutContext putContext, Hconn hconn, Hobj hobj, MQMD msgDesc, MQPMO putMsgOpts, int bufferLength, ByteBuffer buffer, Pint cc, Pint rc)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, CLASS, "afterMQPUT(MQPutContext, Hconn, Hobj, MQMD, MQPMO, int, ByteBuffer, Pint, Pint)", new object[] {putContext, hconn, hobj, msgDesc, putMsgOpts, java.lang.Integer.valueOf(bufferLength), buffer, cc, rc});
			}

			afterPut(putContext, new MQPutParameters(hconn, hobj, msgDesc, putMsgOpts, cc, rc));

			if (Trace.isOn)
			{
				Trace.exit(this, CLASS, "afterMQPUT(MQPutContext, Hconn, Hobj, MQMD, MQPMO, int, ByteBuffer, Pint, Pint)", new object[] {putContext, hconn, hobj, msgDesc, putMsgOpts, java.lang.Integer.valueOf(bufferLength), buffer, cc, rc});
			}
		}

		/// <summary>
		/// Called after MQ API C function <tt>mqiPut</tt> operation.
		/// </summary>
		/// <param name="esePutBuffer"> ESE context in which PUT data was saved before the operation </param>
		/// <param name="hconn"> connection handle </param>
		/// <param name="hobj"> object handle </param>
		/// <param name="msgDesc"> message descriptor </param>
		/// <param name="putMsgOpts"> put options </param>
		/// <param name="spiPutOpts"> options for PUT (special to this SPI interface) </param>
		/// <param name="bufferLength"> length of message buffer </param>
		/// <param name="buffer"> message buffer </param>
		/// <param name="cc"> completion code </param>
		/// <param name="rc"> reason code </param>
		public virtual void afterSpiPut(MQPutContext esePutBuffer, Hconn hconn, Hobj hobj, MQMD msgDesc, MQPMO putMsgOpts, SpiPutOptions spiPutOpts, int bufferLength, ByteBuffer buffer, Pint cc, Pint rc)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, CLASS, "afterSpiPut(MQPutContext, Hconn, Hobj, MQMD, MQPMO, SpiPutOptions, int, ByteBuffer, Pint, Pint)", new object[] {esePutBuffer, hconn, hobj, msgDesc, putMsgOpts, spiPutOpts, java.lang.Integer.valueOf(bufferLength), buffer, cc, rc});
			}

			afterPut(esePutBuffer, new MQPutParameters(hconn, hobj, msgDesc, putMsgOpts, cc, rc));

			if (Trace.isOn)
			{
				Trace.exit(this, CLASS, "afterSpiPut(MQPutContext, Hconn, Hobj, MQMD, MQPMO, SpiPutOptions, int, ByteBuffer, Pint, Pint)", new object[] {esePutBuffer, hconn, hobj, msgDesc, putMsgOpts, spiPutOpts, java.lang.Integer.valueOf(bufferLength), buffer, cc, rc});
			}
		}

		/// <summary>
		/// Called before MQ API C function <tt>mqiPut</tt> operation for SPI v3 modern applications. This is required for API crossing exit support.
		/// </summary>
		/// <param name="hconn"> is the connection handle </param>
		/// <param name="hobj"> is the handle returned by a previous MQOPEN </param>
		/// <param name="mqmd"> is the message descriptor MQMD </param>
		/// <param name="mqpmo"> is the put message options MQPMO </param>
		/// <param name="buffer"> is the array of ByteBuffers of data the message to put </param>
		/// <param name="triplets"> is an array of SPI triplets published from the SpiPutOptions </param>
		/// <param name="compCode"> will be filled in with the completion code of the operation </param>
		/// <param name="reason"> will be filled in with the reason code of the operation </param>
		public virtual void beforeJmqiPutWithTriplets(Hconn hconn, Hobj hobj, MQMD mqmd, MQPMO mqpmo, ByteBuffer[] buffer, Triplet[] triplets, Pint compCode, Pint reason) 
		{
		}

		/// <summary>
		/// Called after MQ API C function <tt>mqiPut</tt> operation for SPI v3 modern applications. This is required for API crossing exit support.
		/// </summary>
		/// <param name="hconn"> is the connection handle </param>
		/// <param name="hobj"> is the handle returned by a previous MQOPEN </param>
		/// <param name="mqmd"> is the message descriptor MQMD </param>
		/// <param name="mqpmo"> is the put message options MQPMO </param>
		/// <param name="buffer"> is the array of ByteBuffers of data the message to put </param>
		/// <param name="triplets"> is an array of SPI triplets published from the SpiPutOptions </param>
		/// <param name="compCode"> will be filled in with the completion code of the operation </param>
		/// <param name="reason"> will be filled in with the reason code of the operation </param>
		public virtual void afterJmqiPutWithTriplets(Hconn hconn, Hobj hobj, MQMD mqmd, MQPMO mqpmo, ByteBuffer[] buffer, Triplet[] triplets, Pint compCode, Pint reason) 
		{
		}

		/// <summary>
		/// Called before MQ API C function <tt>mqiPut1</tt> operation for SPI v3 modern applications. This is required for API crossing exit support.
		/// </summary>
		/// <param name="hconn"> is the connection handle </param>
		/// <param name="mqod"> is the object description MQOD </param>
		/// <param name="mqmd"> is the message descriptor MQMD </param>
		/// <param name="mqpmo"> is the put message options MQPMO </param>
		/// <param name="buffer"> is the array of ByteBuffers of data the message to put </param>
		/// <param name="triplets"> is an array of SPI triplets published from the SpiPutOptions </param>
		/// <param name="compCode"> will be filled in with the completion code of the operation </param>
		/// <param name="reason"> will be filled in with the reason code of the operation </param>
		public virtual void beforeJmqiPut1WithTriplets(Hconn hconn, MQOD mqod, MQMD mqmd, MQPMO mqpmo, ByteBuffer[] buffer, Triplet[] triplets, Pint compCode, Pint reason) 
		{
		}

		/// <summary>
		/// Called after MQ API C function <tt>mqiPut1</tt> operation for SPI v3 modern applications. This is required for API crossing exit support.
		/// </summary>
		/// <param name="hconn"> is the connection handle </param>
		/// <param name="mqod"> is the object description MQOD </param>
		/// <param name="mqmd"> is the message descriptor MQMD </param>
		/// <param name="mqpmo"> is the put message options MQPMO </param>
		/// <param name="buffer"> is the array of ByteBuffers of data the message to put </param>
		/// <param name="triplets"> is an array of SPI triplets published from the SpiPutOptions </param>
		/// <param name="compCode"> will be filled in with the completion code of the operation </param>
		/// <param name="reason"> will be filled in with the reason code of the operation </param>
		public virtual void afterJmqiPut1WithTriplets(Hconn hconn, MQOD mqod, MQMD mqmd, MQPMO mqpmo, ByteBuffer[] buffer, Triplet[] triplets, Pint compCode, Pint reason) 
		{
		}

		/// <summary>
		/// This class wraps put parameters in an object.
		/// </summary>
		internal sealed class MQPutParameters
		{
			/// <summary>
			/// Plain holder so that the three before and three after entry points can share one
			/// implementation; fields may be null and are checked in validateInput.
			/// </summary>
			public Hconn hconn;
			public Hobj hobj;
			public MQMD msgDesc;
			public MQPMO putMsgOpts;
			public Pint cc;
			public Pint rc;

			public MQPutParameters(Hconn a, Hobj b, MQMD c, MQPMO e, Pint f, Pint h)
			{
				hconn = a;
				hobj = b;
				msgDesc = c;
				putMsgOpts = e;
				cc = f;
				rc = h;
			}
		}
	}

}
