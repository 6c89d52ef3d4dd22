using System;

namespace com.ibm.mq.ese.service
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;
	using com.ibm.msg.client.commonservices.trace;
	using com.ibm.mq.ese.nls;
	using com.ibm.mq.jmqi;
	using com.ibm.mq.jmqi.handles;
	using com.ibm.mq.jmqi.@internal;
	using com.ibm.mq.jmqi.system;

	using HashMap = java.util.HashMap;
	using Integer = java.lang.Integer;
	using Math = java.lang.Math;
	using String = java.lang.String;
	using StringBuilder = java.lang.StringBuilder;
	using ByteBuffer = java.nio.ByteBuffer;
	using UnsupportedEncodingException = java.io.UnsupportedEncodingException;

	public class EseMQServiceImpl : EseMQService
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82, 5724-Z94 (c) Copyright IBM Corp. 2010, 2011, 2012 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/service/EseMQServiceImpl.java";

		/// <summary>
		/// Default pointer size for JMQI.
		/// </summary>
		private const int DEFAULT_JMQI_POINTER_SIZE = 4;

		static EseMQServiceImpl()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.ese.service.EseMQServiceImpl", "static", "SCCS id", sccsid);
			}
			CLASS = typeof(EseMQServiceImpl).FullName;
		}
			//End static

		/// <summary>
		/// CLASS is the class name used in all AmsErrorMessages log methods.
		/// Trace class name is hardcoded inside all trace methods.
		/// </summary>
		private static string CLASS;

		/// <summary>
		/// Default CCSID to use if the original input CCSID is not set.
		/// </summary>
		private const int DEFAULT_CCSID = 1208;

		/// <summary>
		/// Handle to MQ to allow us to call the Jmqi.
		/// </summary>
		protected internal JmqiMQ jmqi;

		/// <summary>
		/// MQ.jmqi.JmqiEnvironment object to allow creation and conversion of new handles etc.
		/// </summary>
		private JmqiEnvironment env;

		///////// JMQI internal functions /////////

		/* *
		 * States of the get/convert state machine used by getMessage.
		 */
		private const int QUIT = 0;
		private const int GET_MESSAGE = 1;
		private const int CONVERT_MESSAGE = 2;

		///////////////////////////////////////////////////////////////////////

		private void inqLongQmgr(Hconn hconn, int[] selectors, int[] intAttrs)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.ese.service.EseMQServiceImpl", "inqLongQmgr(final Hconn, final int[], final int[])", new object[]{hconn});
			}
			Pint cc = env.newPint();
			Pint rc = env.newPint();
			MQOD od = env.newMQOD();
			int openOptions = 8224; // MQOO_INQUIRE | MQOO_FAIL_IF_QUIESCING
			od.setObjectType(5); // MQOT_Q_MGR
			od.setObjectName(null);
			od.setObjectQMgrName(null);
			Phobj objHandle = env.newPhobj();
			if (Trace.isOn)
			{
				Trace.traceInfo(this, "com.ibm.mq.ese.service.EseMQServiceImpl", "inqLongQmgr(final Hconn, final int[], final int[])", "About to call MQOPEN ", new object[] {hconn, od});
			}
			jmqi.MQOPEN(hconn, od, openOptions, objHandle, cc, rc);
			if (cc.x == com.ibm.mq.constants.CMQC.MQCC_FAILED)
			{
				throw exceptionOnMQOPEN(cc, rc);
			}
			if (Trace.isOn)
			{
				Trace.traceInfo(this, "com.ibm.mq.ese.service.EseMQServiceImpl", "inqLongQmgr(final Hconn, final int[], final int[])", "About to call MQINQ ", new object[] {hconn, objHandle, selectors});
			}
			// Integer attributes only: one selector, and one slot in intAttrs receives the value.
			jmqi.MQINQ(hconn, objHandle.getHobj(), 1, selectors, 1, intAttrs, 0, null, cc, rc);
			if (cc.x == com.ibm.mq.constants.CMQC.MQCC_FAILED)
			{
				throw exceptionOnMQINQ(cc, rc);
			}
			// Failure to close is logged instead of thrown, so the attribute already read is still
			// returned.
			jmqi.MQCLOSE(hconn, objHandle, 0, cc, rc);
			if (cc.x == com.ibm.mq.constants.CMQC.MQCC_FAILED)
			{
				logMQCLOSEfailure(cc, rc, "inqLongQmgr(final Hconn, final int[], final int[])");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.ese.service.EseMQServiceImpl", "inqLongQmgr(final Hconn, final int[], final int[])", new object[] {hconn});
			}
		}



		private EseMQException exceptionOnMQOPEN(Pint cc, Pint rc)
		{
			HashMap inserts = new HashMap();
			inserts.put("AMS_INSERT_MQ_REASON_CODE", (new Integer(rc.x)).ToString());

			EseMQException ex = new EseMQException(AmsErrorMessages.AMS_E_MQ_OPEN_FAILED, inserts);
			ex.setReason(rc.x);
			return ex;
		}



		private EseMQException exceptionOnMQINQ(Pint cc, Pint rc)
		{
			HashMap inserts = new HashMap();
			inserts.put("AMS_INSERT_STRINGIFIABLE_OBJECT", "MQINQ");

			EseMQException ex = new EseMQException(AmsErrorMessages.AMS_E_MQ_CALL_FAILED_SP1, inserts);
			ex.setReason(rc.x);
			return ex;
		}



		private void logMQCLOSEfailure(Pint cc, Pint rc, string callingMethod)
		{
			HashMap inserts = new HashMap();
			inserts.put("AMS_INSERT_MQ_REASON_CODE", (new Integer(rc.x)).ToString());
			AmsErrorMessages.log(CLASS, "logMQCLOSEfailure(Pint, Pint, String)", AmsErrorMessages.AMS_W_COULD_NOT_CLOSE_Q, inserts);
			if (Trace.isOn)
			{
				Trace.traceInfo(this, "com.ibm.mq.ese.service.EseMQServiceImpl", "logMQCLOSEfailure(Pint, Pint, String)", (new StringBuilder()).append("MQCLOSE failed with compcode ").append(cc.x).append("reason ").append(rc.x).toString(), "");
			}
		}



		private void inqStringQmgr(Hconn hconn, int[] selectors, int charAttrLength, byte[] charAttrs)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.ese.service.EseMQServiceImpl", "inqStringQmgr(final Hconn, final int[], final int, final byte[])", new object[]{hconn});
			}
			Pint cc = env.newPint();
			Pint rc = env.newPint();
			MQOD od = env.newMQOD();
			int openOptions = 8224; // MQOO_INQUIRE | MQOO_FAIL_IF_QUIESCING
			od.setObjectType(5); // MQOT_Q_MGR
			od.setObjectName(null);
			od.setObjectQMgrName(null);
			Phobj objHandle = env.newPhobj();
			if (Trace.isOn)
			{
				Trace.traceInfo(this, "com.ibm.mq.ese.service.EseMQServiceImpl", "inqStringQmgr(final Hconn, final int[], final int, final byte[])", "About to call MQOPEN ", new object[] {hconn, od});
			}
			jmqi.MQOPEN(hconn, od, openOptions, objHandle, cc, rc);
			if (cc.x == com.ibm.mq.constants.CMQC.MQCC_FAILED)
			{
				throw exceptionOnMQOPEN(cc, rc);
			}
			if (Trace.isOn)
			{
				Trace.traceInfo(this, "com.ibm.mq.ese.service.EseMQServiceImpl", "inqStringQmgr(final Hconn, final int[], final int, final byte[])", "About to call MQINQ ", new object[] {hconn, objHandle, selectors});
			}
			// Character attributes only: charAttrs must hold at least charAttrLength bytes.
			jmqi.MQINQ(hconn, objHandle.getHobj(), 1, selectors, 0, null, charAttrLength, charAttrs, cc, rc);
			if (cc.x == com.ibm.mq.constants.CMQC.MQCC_FAILED)
			{
				throw exceptionOnMQINQ(cc, rc);
			}
			jmqi.MQCLOSE(hconn, objHandle, 0, cc, rc);
			if (cc.x == com.ibm.mq.constants.CMQC.MQCC_FAILED)
			{
				logMQCLOSEfailure(cc, rc, "inqStringQmgr(final Hconn, final int[], final int, final byte[])");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.ese.service.EseMQServiceImpl", "inqStringQmgr(final Hconn, final int[], final int, final byte[])", new object[] {hconn});
			}
		}



		private void logMQOPENfailure(Pint cc, Pint rc, string callingMethod)
		{
			HashMap inserts = new HashMap();
			inserts.put("AMS_INSERT_MQ_REASON_CODE", (new Integer(rc.x)).ToString());
			AmsErrorMessages.log(CLASS, callingMethod, AmsErrorMessages.AMS_E_MQ_OPEN_FAILED, inserts);
			if (Trace.isOn)
			{
				Trace.traceInfo(this, "com.ibm.mq.ese.service.EseMQServiceImpl", "logMQOPENfailure(Pint, Pint, String)", (new StringBuilder()).append("MQOPEN failed with compcode ").append(cc.x).append("reason ").append(rc.x).toString(), "");
			}
		}


		//
		// After MQOPEN the object name differs from the requested name
		// when the queue opened is a dynamic queue.
		//
		private bool isQueueDynamic(string queueName, MQOD od)
		{
			// A name that differs from the requested one, ignoring case and trailing padding, is
			// taken to mean the open created a dynamic queue.
			return od.getObjectName() != null && !String.instancehelper_equalsIgnoreCase(queueName, String.instancehelper_trim(od.getObjectName()));
		}

		private bool isProperQueueType(int qType)
		{
			switch (qType)
			{
			case 1: // MQQT_LOCAL
			case 2: // MQQT_MODEL
			case 3: // MQQT_ALIAS
			case 6: // MQQT_REMOTE
			case 7: // MQQT_CLUSTER
				return true;
			default:
				return false;
			}
		}



		private EseMQException exceptionOnMQCLOSE(Pint compCode, Pint mqReason)
		{
			var inserts = new HashMap();
			inserts.put("AMS_INSERT_MQ_REASON_CODE", (new Integer(mqReason.x)).ToString());

			EseMQException ex = new EseMQException(AmsErrorMessages.AMS_W_COULD_NOT_CLOSE_Q, inserts);
			ex.setReason(mqReason.x);
			return ex;
		}



		private string[] inqResolveRemote(Hconn hconn, string originalQueueName)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.ese.service.EseMQServiceImpl", "inqResolveRemote(final Hconn, final String)");
			}
			MQOD od = env.newMQOD();
			int openOptions = 8224; // MQOO_INQUIRE | MQOO_FAIL_IF_QUIESCING
			Phobj obj_handle = env.newPhobj();
			Pint cc = env.newPint();
			Pint rc = env.newPint();
			od.setObjectName(originalQueueName);
			// open the queue
			jmqi.MQOPEN(hconn, od, openOptions, obj_handle, cc, rc);
			if (cc.x == com.ibm.mq.constants.CMQC.MQCC_FAILED)
			{
				throw exceptionOnMQOPEN(cc, rc);
			}
			// Remote queue manager name of the definition (MQCA_REMOTE_Q_MGR_NAME)
			byte[] remoteQMgr_byte_array = new byte[48];
			jmqi.MQINQ(hconn, obj_handle.getHobj(), 1, new int[]{2017}, 0, null, 48, remoteQMgr_byte_array, cc, rc);
			if (cc.x == com.ibm.mq.constants.CMQC.MQCC_FAILED)
			{
				throw exceptionOnMQINQ(cc, rc);
			}
			// Remote queue name of the definition (MQCA_REMOTE_Q_NAME)
			byte[] remoteQ_byte_array = new byte[48];
			jmqi.MQINQ(hconn, obj_handle.getHobj(), 1, new int[]{2018}, 0, null, 48, remoteQ_byte_array, cc, rc);
			if (cc.x == com.ibm.mq.constants.CMQC.MQCC_FAILED)
			{
				throw exceptionOnMQINQ(cc, rc);
			}
			int ccsid = 0;
			string[] resolvedObjs = new string[2];
			try
			{
				ccsid = hconn.getCcsid();
				string remoteQueueManager_name = JmqiUtils.qmgrBytesToString(env, hconn, remoteQMgr_byte_array, 0, remoteQMgr_byte_array.Length);
				string remoteQueue_name = JmqiUtils.qmgrBytesToString(env, hconn, remoteQ_byte_array, 0, remoteQ_byte_array.Length);
				resolvedObjs[0] = remoteQueueManager_name;
				resolvedObjs[1] = remoteQueue_name;
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.ese.service.EseMQServiceImpl", "inqResolveRemote(final Hconn, final String)", new object[] {resolvedObjs});
				}
				return resolvedObjs;
			}
			catch (UnsupportedEncodingException uee)
			{
				HashMap inserts = new HashMap();
				inserts.put("AMS_INSERT_CHARACTER_ENCODING", (new Integer(ccsid)).ToString());

				EseMQException ex = new EseMQException(AmsErrorMessages.AMS_E_UNSUPPORTED_ENCODING, inserts, uee);
				ex.setReason(2330);
				throw ex;
			}
			catch (JmqiException e)
			{
				throw new EseMQException(e);
			}
			finally
			{
				// The handle is closed on both the success and the exception paths. A close
				// failure here throws, and that replaces any exception already in flight.
				jmqi.MQCLOSE(hconn, obj_handle, 0, cc, rc);
				if (cc.x == com.ibm.mq.constants.CMQC.MQCC_FAILED)
				{
					throw exceptionOnMQCLOSE(cc, rc);
				}
			}
		}



		private string[] inqResolveCluster(Hconn hconn, int options, string clusterQ)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.ese.service.EseMQServiceImpl", "inqResolveCluster(final Hconn, final int, final String)");
			}
			MQOD od = env.newMQOD();
			Phobj obj_handle = env.newPhobj();
			Pint cc = env.newPint();
			Pint rc = env.newPint();
			od.setObjectName(clusterQ);
			// The object descriptor is set to version 4 so that the resolved queue manager and
			// queue names are returned by the open; the checks below still test for version 3 or
			// later.
			od.setVersion(4);
			// open with MQOO_BIND_NOT_FIXED plus the input/browse/output options supplied
			int openOptions = 16384;

			// Only the lowest five option bits, the input, browse and output open options, are
			// carried over and combined with bind-not-fixed. If none are set, output is added so
			// the open still has an access intent.
			openOptions |= (options & 31);
			if (openOptions == 16384)
			{
				openOptions += 16; // MQOO_OUTPUT
			}
			jmqi.MQOPEN(hconn, od, openOptions, obj_handle, cc, rc);
			if (cc.x == com.ibm.mq.constants.CMQC.MQCC_FAILED)
			{
				throw exceptionOnMQOPEN(cc, rc);
			}
			string[] resolvedObjs = new string[2];
			try
			{
				// A resolved name that comes back null leaves its slot null, and inqResolveQueue
				// then reports the resolution as failed.
				if (od.getVersion() >= 3 && od.getResolvedQMgrName() != null)
				{
					resolvedObjs[0] = od.getResolvedQMgrName();
				}
				if (od.getVersion() >= 3 && od.getResolvedQName() != null)
				{
					resolvedObjs[1] = od.getResolvedQName();
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.ese.service.EseMQServiceImpl", "inqResolveCluster(final Hconn, final int, final String)", new object[] {resolvedObjs});
				}
				return resolvedObjs;
			}
			finally
			{
				jmqi.MQCLOSE(hconn, obj_handle, 0, cc, rc);
				if (cc.x == com.ibm.mq.constants.CMQC.MQCC_FAILED)
				{
					throw exceptionOnMQCLOSE(cc, rc);
				}
			}
		}



		private void doInqQmrAlias(Hconn hconn, string objQ, byte[] buf)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.ese.service.EseMQServiceImpl", "doInqQmrAlias(final Hconn, final String, byte[])");
			}
			MQOD od = env.newMQOD();
			int openOptions = 32; // MQOO_INQUIRE
			Phobj obj_handle = env.newPhobj();
			Pint cc = env.newPint();
			Pint rc = env.newPint();
			od.setObjectName(objQ);
			// open the queue
			jmqi.MQOPEN(hconn, od, openOptions, obj_handle, cc, rc);
			if (cc.x == com.ibm.mq.constants.CMQC.MQCC_FAILED)
			{
				throw exceptionOnMQOPEN(cc, rc);
			}
			// The flag is set only after a successful inquire, so the finally block closes the
			// handle only when the inquire threw; on success the close after the try block runs
			// instead, and the handle is never closed twice.
			bool CLOSE_ONLY = false;
			try
			{
				// Remote queue manager name of the definition (MQCA_REMOTE_Q_MGR_NAME)
				jmqi.MQINQ(hconn, obj_handle.getHobj(), 1, new int[]{2017}, 0, null, 48, buf, cc, rc);
				if (cc.x == com.ibm.mq.constants.CMQC.MQCC_FAILED)
				{
					throw exceptionOnMQINQ(cc, rc);
				}
				CLOSE_ONLY = true;
			}
			finally
			{
				if (!CLOSE_ONLY)
				{
					jmqi.MQCLOSE(hconn, obj_handle, 0, cc, rc);
					if (cc.x == com.ibm.mq.constants.CMQC.MQCC_FAILED)
					{
						throw exceptionOnMQCLOSE(cc, rc);
					}
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.mq.ese.service.EseMQServiceImpl", "doInqQmrAlias(final Hconn, final String, byte[])");
					}
				}
			}
			jmqi.MQCLOSE(hconn, obj_handle, 0, cc, rc);
			if (cc.x == com.ibm.mq.constants.CMQC.MQCC_FAILED)
			{
				throw exceptionOnMQCLOSE(cc, rc);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.ese.service.EseMQServiceImpl", "doInqQmrAlias(final Hconn, final String, byte[])");
			}
		}



		private byte[] copyArray(byte[] source, int size)
		{
			byte[] target = new byte[size];
			java.lang.System.arraycopy(source, 0, target, 0, size);
			return target;
		}



		private int getDefaultMaxMessageSize()
		{
			Configuration env_config = this.env.getConfiguration();
			Configuration.IntCfgProperty defaultMaxMsgSizeProperty = Configuration.defaultMaxMsgSizeProperty;
			return env_config.getIntValue(defaultMaxMsgSizeProperty);
		}



		private int getSmallMsgBufferReductionThreshold()
		{
			Configuration env_config = this.env.getConfiguration();
			Configuration.IntCfgProperty smallMsgsBufferReductionThresholdProperty = Configuration.smallMsgsBufferReductionThresholdProperty;
			return env_config.getIntValue(smallMsgsBufferReductionThresholdProperty);
		}


		// If the buffer hasn't been allocated or is too small then make a new buffer.
		// Limit the buffer size to maxMsgLength.

		private PbyteBuffer getMsgAllocateInitialBuffer(ByteBuffer byteBuffer, int expLength, int maxMsgLength, int defaultMaxMsgSize)
		{

			int nDataLength; // Preset buffer to this value if it's valid


			// Ensure there's a buffer and its size is at least as large as
			// our initial size.
			nDataLength = (expLength >= 0) ? expLength : defaultMaxMsgSize;
			nDataLength = Math.min(nDataLength, maxMsgLength);
			PbyteBuffer buf = env.newPbyteBuffer(byteBuffer);
			// The caller's buffer is reused when it is large enough; otherwise a new array-backed
			// buffer replaces it, since later code calls array() on it.
			if (buf.getBuffer() == null || buf.getBuffer().capacity() < nDataLength)
			{
				byte[] sBuffer = new byte[nDataLength];
				buf.setBuffer(ByteBuffer.wrap(sBuffer));
			}
			return buf;
		}


		/// <summary>
		/// Logs a put message in error q failure. </summary>
		/// <param name="rc"> the Pint holding the reason code. </param>
		private void logPutInErrorqFailure(Pint rc)
		{
			HashMap inserts = new HashMap();
			inserts.put("AMS_INSERT_MQ_REASON_CODE", (new Integer(rc.x)).ToString());
			AmsErrorMessages.log(CLASS, "putInErrorq", AmsErrorMessages.AMS_I_COULD_NOT_PUT_Q, inserts);
		}


		/// <summary>
		/// Logs a message in errorq success. </summary>
		/// <param name="q"> the q name </param>
		private void logPutInErrorqSuccess(string q)
		{
			HashMap inserts = new HashMap();
			inserts.put("AMS_INSERT_Q_NAME", q);
			AmsErrorMessages.log(CLASS, "putInErrorq", AmsErrorMessages.AMS_I_SUCC_PUT_Q, inserts);
		}



		public EseMQServiceImpl(JmqiMQ jmqi, JmqiEnvironment env)
		{
			this.jmqi = jmqi;
			this.env = env;
		}

		//////////////  ESE APIs defined within the EseMQService interface ////////////////

		/// <summary>
		/// Opens the queue manager object and issues an MQINQ to retrieve the CCSID. </summary>
		/// <param name="hconn"> handle for the existing connection
		/// </param>
		/// <returns> the CCSID
		/// </returns>
		/// <exception cref="EseMQException"> if there is an error opening the queue manager or issuing the INQ call. </exception>
		public virtual long inqQmgrCcsid(Hconn hconn)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.ese.service.EseMQServiceImpl", "inqQmgrCcsid(final Hconn)", new object[]{hconn});
			}
			int[] ccsidAttribute = new int[1];
			ccsidAttribute[0] = 2; // MQIA_CODED_CHAR_SET_ID
			int[] ccsid_int = new int[1];
			try
			{
				inqLongQmgr(hconn, ccsidAttribute, ccsid_int);
			}
			catch (EseMQException e)
			{
				HashMap inserts = new HashMap();
				inserts.put("AMS_INSERT_MQ_ERROR_CODE", (new Integer(e.getReason())).ToString());

				EseMQException ex = new EseMQException(AmsErrorMessages.AMS_E_DMQPQI_FAILED, inserts,e);
				ex.setReason(e.getReason());
				throw ex;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.ese.service.EseMQServiceImpl", "inqQmgrCcsid(final Hconn)", new object[]{hconn});
			}
			return ccsid_int[0];
		}

		public virtual string inqQmgrDlq(Hconn hconn)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.ese.service.EseMQServiceImpl", "inqQmgrDlq(final Hconn)", new object[]{hconn});
			}
			int[] dlqAttribute = new int[]{2006}; // MQCA_DEAD_LETTER_Q_NAME
			byte[] dlqBuffer = new byte[48];
			try
			{
				inqStringQmgr(hconn, dlqAttribute, 48, dlqBuffer);
			}
			catch (EseMQException e)
			{
				HashMap inserts = new HashMap();
				inserts.put("AMS_INSERT_MQ_ERROR_CODE", (new Integer(e.getReason())).ToString());

				EseMQException ex = new EseMQException(AmsErrorMessages.AMS_E_CANT_DETERMINE_DLQ, inserts,e);
				ex.setReason(e.getReason());
				throw ex;
			}
			// Convert the returned name using the connection's CCSID
			int ccsid = 0;
			string dlqName = null;
			try
			{
				ccsid = hconn.getCcsid();
				dlqName = JmqiUtils.qmgrBytesToString(env, hconn, dlqBuffer, 0, dlqBuffer.Length);
			}
			catch (UnsupportedEncodingException ude)
			{
				HashMap haspMap = new HashMap();
				haspMap.put("AMS_INSERT_CHARACTER_ENCODING", String.valueOf(ccsid));

				EseMQException emos = new EseMQException(AmsErrorMessages.AMS_E_UNSUPPORTED_ENCODING, haspMap, ude);
				emos.setReason(2330);
				throw emos;
			}
			catch (JmqiException e)
			{
				throw new EseMQException(e);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.ese.service.EseMQServiceImpl", "inqQmgrDlq(final Hconn)", new object[]{dlqName});
			}
			return dlqName;
		}

		/// <summary>
		/// Checks whether the given queue can be opened for output; the completion and
		/// reason codes of the open are returned in cc and rc. </summary>
		/// <param name="hconn"> Handle representing the local queue manager. </param>
		/// <param name="queueName"> queue name to check </param>
		/// <param name="cc"> Pint to get the MQCC </param>
		/// <param name="rc"> Pint to get the MQRC </param>
		public virtual void checkQueueExists(Hconn hconn, string queueName, Pint cc, Pint rc)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.ese.service.EseMQServiceImpl", "checkQueueExists(final Hconn, final String, Pint, Pint)", new object[]{hconn, queueName, cc, rc});
			}
			MQOD od = env.newMQOD();
			od.setObjectName(queueName);
			od.setObjectType(1); // MQOT_Q
			try
			{
				string qmgrName = hconn.getName();
				od.setObjectQMgrName(qmgrName);
			}
			catch (JmqiException e)
			{
				throw new EseMQException(e);
			}
			Phobj obj_handle = env.newPhobj();
			jmqi.MQOPEN(hconn, od, 16, obj_handle, cc, rc); // MQOO_OUTPUT
			// cc and rc belong to the caller and report the open result; an unknown object name is
			// expected and is neither logged nor closed, other failures are logged, and a handle
			// is closed only when the open succeeded.
			if (rc.x == 2085) // MQRC_UNKNOWN_OBJECT_NAME
			{
				// the queue does not exist, nothing to close
			}
			else if (cc.x != com.ibm.mq.constants.CMQC.MQCC_OK && rc.x != 2085)
			{
				logMQOPENfailure(cc, rc, "checkQueueExists(final Hconn, final String, Pint, Pint)");
			}
			else if (cc.x == com.ibm.mq.constants.CMQC.MQCC_OK)
			{
				jmqi.MQCLOSE(hconn, obj_handle, 0, cc, rc);
				if (cc.x != com.ibm.mq.constants.CMQC.MQCC_OK)
				{
					logMQCLOSEfailure(cc, rc, "checkQueueExists(final Hconn, final String, Pint, Pint)");
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.ese.service.EseMQServiceImpl", "checkQueueExists(final Hconn, final String, Pint, Pint)", new object[]{hconn, queueName, cc, rc});
			}
		}

		/// <summary>
		/// Provides the queue type of the given input queue. </summary>
		/// <returns> integer the type of the queue (local, model, alias, remote or cluster) </returns>
		/// <param name="hconn"> the JmqiMQ Connection handle (to the local queue manager). </param>
		/// <param name="queueName"> this is the input queue to open. </param>
		/// <exception cref="EseMQException"> MQ exception or can happen if the q is not of a supported type. </exception>
		public virtual int inqQueueType(Hconn hconn, string queueName)
		{
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.ese.service.EseMQServiceImpl", "inqQueueType(final Hconn, String)");
			}
			MQOD od = env.newMQOD();
			od.setObjectName(queueName);
			int openOptions = 32; // MQOO_INQUIRE
			Phobj obj_handle = env.newPhobj();
			Pint cc = env.newPint();
			Pint rc = env.newPint();
			if (Trace.isOn)
			{
				Trace.traceInfo(this, "com.ibm.mq.ese.service.EseMQServiceImpl", "inqQueueType(final Hconn, String)", "About to call MQOPEN ", new object[] {hconn, od});
			}
			jmqi.MQOPEN(hconn, od, openOptions, obj_handle, cc, rc);
			if (cc.x == com.ibm.mq.constants.CMQC.MQCC_FAILED)
			{
				throw exceptionOnMQOPEN(cc, rc);
			}
			try
			{
				int[] queueNameAttribute = new int[]{20}; // MQIA_Q_TYPE
				int[] queueTypeAttribute = new int[1];
				if (Trace.isOn)
				{
					Trace.traceInfo(this, "com.ibm.mq.ese.service.EseMQServiceImpl", "inqQueueType(final Hconn, String)", "About to call MQINQ ", new object[] {hconn, obj_handle, queueNameAttribute});
				}
				jmqi.MQINQ(hconn, obj_handle.getHobj(), queueNameAttribute.Length, queueNameAttribute, queueTypeAttribute.Length, queueTypeAttribute, 0, null, cc, rc);
				if (cc.x == com.ibm.mq.constants.CMQC.MQCC_FAILED)
				{
					throw exceptionOnMQINQ(cc, rc);
				}
				int queueType;
				// A queue opened from a model comes back with a generated name, so it is reported
				// as a model queue instead of using the inquired type.
				if (isQueueDynamic(queueName, od))
				{
					queueType = 2; // MQQT_MODEL
				}
				else
				{
					queueType = queueTypeAttribute[0];
				}
				if (!isProperQueueType(queueType))
				{
					throw new EseMQObjectTypeException();
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.ese.service.EseMQServiceImpl", "inqQueueType(final Hconn, String)", new object[] {Integer.valueOf(queueType)});
				}
				return queueType;
			}
			finally
			{
				jmqi.MQCLOSE(hconn, obj_handle, 0, cc, rc);
				if (cc.x == com.ibm.mq.constants.CMQC.MQCC_FAILED)
				{
					throw exceptionOnMQCLOSE(cc, rc);
				}
			}
		}

		/// <summary>
		/// For a given queue, resolve remote and cluster queues and provide the
		/// resolved queue manager and queue names. </summary>
		/// <param name="hconn">
		///            the JmqiMQ connection handle (to the local queue manager). </param>
		/// <param name="options">
		///            the MQ integer set of options that are used on the MQOPEN of a cluster queue. </param>
		/// <param name="origQmgrName">
		///            original queueManager name as input </param>
		/// <param name="origQueueName">
		///            original queue name as input. </param>
		/// <param name="queueType">
		///            the type of the original queue. </param>
		/// <param name="forceRemoteResolution">
		///            forces remote resolution or not. </param>
		/// <returns> resolvedObjList has queueManager object and queue object at [index 0] and [index 1] respectively. </returns>
		/// <exception cref="EseMQException"> MQ error </exception>
		public virtual string[] inqResolveQueue(Hconn hconn, int options, string origQmgrName, string origQueueName, int queueType, bool forceRemoteResolution)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.ese.service.EseMQServiceImpl", "inqResolveQueue(final Hconn, final int, final String, final String, final int, final boolean)");
			}

			// Local, model and alias queues, and remote queues without forced resolution, return
			// the names passed in unchanged.
			string[] resolvedObjList = new string[]{origQmgrName, origQueueName};

			switch (queueType)
			{
				case 1: // MQQT_LOCAL
				case 2: // MQQT_MODEL
				case 3: // MQQT_ALIAS
				{
					break;
				}
				case 6: // MQQT_REMOTE
				{
					if (forceRemoteResolution)
					{
						string[] resolvedThings = inqResolveRemote(hconn, origQueueName);
						resolvedObjList = new string[]{resolvedThings[0], resolvedThings[1]};
					}
					else
					{
						resolvedObjList = new string[]{origQmgrName, origQueueName};
					}
					break;
				}
				case 7: // MQQT_CLUSTER
				{
					string[] resolvedThings = inqResolveCluster(hconn, options, origQueueName);
					resolvedObjList = new string[]{resolvedThings[0], resolvedThings[1]};
					break;
				}
				default:
				{
					throw new EseMQObjectTypeException();
				}
			}
			// A null name on either side, from the input or from failed resolution, is reported
			// with reason 2035.
			if ((resolvedObjList[1] == null) || (resolvedObjList[0] == null))
			{
				HashMap inserts = new HashMap();
				inserts.put("AMS_INSERT_MQ_ERROR_CODE", (new Integer(2035)).ToString());

				EseMQException ex = new EseMQException(AmsErrorMessages.AMS_E_INT_RESOLVED_SELF, inserts);
				ex.setReason(com.ibm.mq.constants.CMQC.MQRC_NOT_AUTHORIZED);
				throw ex;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.ese.service.EseMQServiceImpl", "inqResolveQueue(final Hconn, final int, final String, final String, final int, final boolean)", new object[] {resolvedObjList});
			}
			return resolvedObjList;
		}

		/// <summary>
		/// For a given queue, resolve a queue manager alias and provide the resolved queue manager and queue. </summary>
		/// <param name="hconn">
		///            the JmqiMQ connection handle (to the local queue manager). </param>
		/// <param name="objectQMgrName"> the queue manager. </param>
		/// <param name="objectName"> the queue objectName. </param>
		/// <param name="queueType"> queueType gives us the queueType type, i.e. Local, Remote etc.. </param>
		/// <returns> resolvedObjList has object queueManager at [0] and object queue at [1]. </returns>
		/// <exception cref="EseMQException"> MQ error </exception>
		public virtual string[] inqResolveQueue2(Hconn hconn, string objectQMgrName, string objectName, int queueType)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.ese.service.EseMQServiceImpl", "inqResolveQueue2(final Hconn, final String, final String, final int)");
			}

			string[] resolvedObjList;
			switch (queueType)
			{
				case 1: // MQQT_LOCAL
				{
					resolvedObjList = new string[]{objectQMgrName, objectName};
					break;
				}
				case 6: // MQQT_REMOTE
				{

					byte[] queueNameBuffer = new byte[48];

					// Send the object q manager name here it is a pseudo queue name
					doInqQmrAlias(hconn, objectQMgrName, queueNameBuffer);
					// Convert the returned name using the connection's CCSID
					int ccsid = 0;
					string queueManagerName;
					try
					{
						ccsid = hconn.getCcsid();

						queueManagerName = JmqiUtils.qmgrBytesToString(env, hconn, queueNameBuffer, 0, queueNameBuffer.Length);
						resolvedObjList = new string[]{queueManagerName, objectName};

					}
					catch (UnsupportedEncodingException ude)
					{
						HashMap inserts = new HashMap();
						inserts.put("AMS_INSERT_CHARACTER_ENCODING", (new Integer(ccsid)).ToString());

						EseMQException ex = new EseMQException(AmsErrorMessages.AMS_E_UNSUPPORTED_ENCODING, inserts, ude);
						ex.setReason(2330);
						throw ex;
					}
					catch (JmqiException e)
					{
						throw new EseMQException(e);
					}
					break;
				}
				default:
				{
					if (Trace.isOn)
					{
						Trace.traceInfo(this, "com.ibm.mq.ese.service.EseMQServiceImpl", "inqResolveQueue2(final Hconn, final String, final String, final int)", "queue manager is not of qlocal or qremote type", "");
					}
					// if it is neither a qmgr or remoteq qmgr just return the values passed in to this
					// implementation
					resolvedObjList = new string[]{objectQMgrName, objectName};
					break;
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.ese.service.EseMQServiceImpl", "inqResolveQueue2(final Hconn, final String, final String, final int)", new object[] {resolvedObjList});
			}
			return resolvedObjList;
		}

		//  getter/setters for jmqi / env.
		internal virtual JmqiMQ getJmqi()
		{
			return this.jmqi;
		}
		internal virtual void setJmqi(JmqiMQ jmqi)
		{
			this.jmqi = jmqi;
		}

		internal virtual JmqiEnvironment getEnv()
		{
			return this.env;
		}
		internal virtual void setEnv(JmqiEnvironment env)
		{
			this.env = env;
		}
		/// <summary>
		/// Makes a copy of an MQGMO which has the same version as the original.
		/// </summary>
		/// <param name="source"> the original object. </param>
		/// <returns> a copy of the original. </returns>
		public virtual MQGMO copyGetMsgOpts(MQGMO source)
		{
			MQGMO newgmo = env.newMQGMO();
			newgmo.setVersion(source.getVersion());
			newgmo.setOptions(source.getOptions());
			newgmo.setWaitInterval(source.getWaitInterval());
			newgmo.setResolvedQName(source.getResolvedQName());
			// Each group of fields is copied only when the source version has it, so the copy
			// never reads fields that a lower version lacks.
			if (source.getVersion() >= 2)
			{
				newgmo.setMatchOptions(source.getMatchOptions());
				newgmo.setGroupStatus(source.getGroupStatus());
				newgmo.setSegmentation(source.getSegmentation());
				newgmo.setSegmentStatus(source.getSegmentStatus());
			}
			if (source.getVersion() >= 3)
			{
				// The message token is copied at its fixed 16-byte length, so the source token
				// must have at least that many bytes.
				byte[] msCorrId = copyArray(source.getMsgToken(), 16); // MQ_MSG_TOKEN_LENGTH
				newgmo.setMsgToken(msCorrId);
				newgmo.setReturnedLength(source.getReturnedLength());
			}
			if (source.getVersion() >= 4)
			{
				newgmo.setMessageHandle(source.getMessageHandle());
			}
			return newgmo;
		}

		/// <summary>
		/// This method is the heart of the ESE.
		/// 
		/// It issues the first MQGET and then will keep re-getting until the message has been retrieved.
		/// </summary>
		/// <param name="hconn"> </param>
		/// <param name="hobj"> </param>
		/// <param name="md"> </param>
		/// <param name="gmo"> </param>
		/// <param name="expectedMsgLength"> </param>
		/// <param name="maxMsgLength"> </param>
		/// <param name="byteBuffer"> </param>
		/// <param name="pDataLength"> </param>
		/// <param name="pCC"> </param>
		/// <param name="pRC"> </param>
		/// <returns> the java.nio.ByteBuffer which contains the data read. </returns>
		public virtual ByteBuffer getMessage(Hconn hconn, Hobj hobj, MQMD md, MQGMO gmo, int expectedMsgLength, int maxMsgLength, ByteBuffer byteBuffer, Pint pDataLength, Pint pCC, Pint pRC)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.ese.service.EseMQServiceImpl", "getMessage(Hconn, Hobj, MQMD, MQGMO, int, int, ByteBuffer, Pint, Pint, Pint)", new object[]{pCC, pRC});
			}

			// Get configuration data from the environment
			// Set the initial default max message size and
			// the reduction threshold from the configuration
			int defaultMaxMessageSize = getDefaultMaxMessageSize();
			int smallMsgBufferReductionThreshold = getSmallMsgBufferReductionThreshold();

			// Allocate a buffer for the incoming length
			Pint incomingDataLength = env.newPint();

			// Get hold of a buffer of minimal size to get the data into
			PbyteBuffer buf = getMsgAllocateInitialBuffer(byteBuffer, expectedMsgLength, maxMsgLength, defaultMaxMessageSize);

			// Save out these message descriptor fields, so they can be restored
			// before a retried get.
			int encoding = md.getEncoding();
			int codedCharSetId = md.getCodedCharSetId();
			byte[] msgId = md.getMsgId();
			byte[] corrId = md.getCorrelId();

			// Save out the get message options
			int gmoOptions = gmo.getOptions();

			int msgRc = 0;

			// Allocate a buffer to pass to the MQConvertMessage call in case we need it
			Pint messageDescRco = env.newPint();

			// Some internal 'useful' variables to keep state between retries
			int msgBufferReadSize = 0;

			// Clean out the buffer (if not already clean)
			buf.getBuffer().limit(buf.getBuffer().capacity());
			buf.getBuffer().position(0);

			int retryFSM = GET_MESSAGE;

			// The various stages of calling MQGET and MQConvert are driven by
			// the following state machine. Each state processes the output from
			// the previous state.
			//
			//  The machine is initialised to GET_MESSAGE
			while (retryFSM != QUIT)
			{
				switch (retryFSM)
				{

				case GET_MESSAGE:
					// Perform the MQGET call
					msgBufferReadSize = Math.min(buf.getBuffer().capacity(), maxMsgLength);
					((JmqiSP) jmqi).jmqiGet(hconn, hobj, md, gmo, msgBufferReadSize, msgBufferReadSize, buf, incomingDataLength, pDataLength, pCC, pRC);

					switch (pRC.x)
					{
						case com.ibm.mq.constants.CMQC.MQRC_NONE: // MQRC_NONE
						{
							retryFSM = QUIT;
							break;
						}
						// The length passed was rejected, so maxMsgLength is replaced by the
						// length the queue manager reported and the next pass recomputes the read
						// size from it.
						case 2010: // MQRC_DATA_LENGTH_ERROR
						{
							// Retry with the returned data length as the maximum
							maxMsgLength = pDataLength.x;

							// Restore the replaced outputs and required inputs to the original settings (they may have been reset by the previous get)
							md.setEncoding(encoding);
							md.setCodedCharSetId(codedCharSetId);
							md.setMsgId(msgId);
							md.setCorrelId(corrId);
							retryFSM = GET_MESSAGE; // retry
							break;
						}
						// The message did not fit and was left on the queue, so the buffer is
						// grown and the get retried; once the reported length reaches maxMsgLength
						// the loop stops and the caller sees this reason code.
						case com.ibm.mq.constants.CMQC.MQRC_TRUNCATED_MSG_FAILED: // MQRC_TRUNCATED_MSG_FAILED
						{
							incomingDataLength.x = 0;
							if (pDataLength.x < maxMsgLength)
							{
								// Grow straight to the reported length when it is larger than the
								// current buffer, otherwise double; for example a 4096-byte buffer
								// and a 6000-byte message gives 6000, capped at maxMsgLength.
								if (msgBufferReadSize < pDataLength.x)
								{
									msgBufferReadSize = Math.min(pDataLength.x, maxMsgLength);
								}
								else
								{
									msgBufferReadSize = Math.min(msgBufferReadSize * 2, maxMsgLength); // double the buffer
								}
								byte[] data = new byte[msgBufferReadSize];
								buf.setBuffer(ByteBuffer.wrap(data));

								// Restore the replaced outputs and required inputs to the original settings (they may have been reset by the previous get)
								md.setEncoding(encoding);
								md.setCodedCharSetId(codedCharSetId);
								md.setMsgId(msgId);
								md.setCorrelId(corrId);
								retryFSM = GET_MESSAGE; // retry
							}
							else
							{
								retryFSM = QUIT; // the message is larger than the maximum, can't go on.
							}
							break;
						}
						// The message data came back but could not be converted in place, so
						// conversion is retried in a larger buffer rather than issuing another
						// get.
						case com.ibm.mq.constants.CMQC.MQRC_CONVERTED_MSG_TOO_BIG: // MQRC_CONVERTED_MSG_TOO_BIG
						case 2190: // MQRC_CONVERTED_STRING_TOO_BIG
						{
							incomingDataLength.x = 0;
							if (pDataLength.x < maxMsgLength)
							{
								msgBufferReadSize = Math.min(pDataLength.x * 2, maxMsgLength);
								retryFSM = CONVERT_MESSAGE;
							}
							else
							{
								retryFSM = QUIT;
							}
							break;
						}
						default: // any other reason code: let the caller deal with it.
						{
							retryFSM = QUIT;
							break;
						}

					}

					break; // end of case GET_MESSAGE:


				// Re-convert state: the MQGET already returned the unconverted data (pDataLength
				// bytes) and reported the converted form would not fit, so the data is copied into
				// a buffer of msgBufferReadSize and converted again without another MQGET.
				case CONVERT_MESSAGE:

					// Copy the unconverted data into a larger buffer
					byte[] bufferArray = buf.getBuffer().array();

					// convert the message
					byte[] convDataArray = new byte[msgBufferReadSize];
					// The copy length is pDataLength, so msgBufferReadSize must be at least that;
					// entry from the get state sets it to min(2 * pDataLength, maxMsgLength),
					// which holds because that path requires pDataLength < maxMsgLength.
					java.lang.System.arraycopy(bufferArray, 0, convDataArray, 0, pDataLength.x);
					buf.setBuffer(ByteBuffer.wrap(convDataArray));
					int i_dataTotal = pDataLength.x;
					// msgRc is never changed from 0 here, so this flag is always passed as false;
					// encoding, codedCharSetId and gmoOptions are the values saved before the
					// first get.
					bool convertSuccess = ((JmqiSP) jmqi).jmqiConvertMessage(hconn, hobj, encoding, codedCharSetId, gmoOptions, msgRc != 0, md, buf.getBuffer(), pDataLength, i_dataTotal, msgBufferReadSize, pCC, pRC, messageDescRco);

					if (convertSuccess)
					{
						retryFSM = QUIT;
					}
					else
					{
						// RC
						switch (pRC.x)
						{
							case com.ibm.mq.constants.CMQC.MQRC_NONE: // MQRC_NONE
							{
								retryFSM = QUIT;
								break;
							}
							case com.ibm.mq.constants.CMQC.MQRC_CONVERTED_MSG_TOO_BIG: // MQRC_CONVERTED_MSG_TOO_BIG
							case 2190: // MQRC_CONVERTED_STRING_TOO_BIG
							{
								// Each failed conversion doubles the target size, capped at
								// maxMsgLength; for example 1000 bytes of data tries 2000, then
								// 4000, until it fits or the cap is reached.
								if (pDataLength.x < maxMsgLength && msgBufferReadSize < maxMsgLength)
								{
									msgBufferReadSize = Math.min(msgBufferReadSize * 2, maxMsgLength); // double the read buf for reget/convert
									retryFSM = CONVERT_MESSAGE;
								}
								else
								{
									retryFSM = QUIT;
								}
								break;
							}
							default:
							{
								retryFSM = QUIT;
								break;
							}
						} // End switch rc
					}
					break;
				} // end of switch FSM

			} // End retryFSM state machine

			ByteBuffer dataBuffer = buf.getBuffer();
			// Buffer tuning and the limit reset happen only when a message was returned with
			// MQCC_OK or MQCC_WARNING; on failure the buffer is returned as it stands.
			if ((pCC.x == com.ibm.mq.constants.CMQC.MQCC_OK) || (pCC.x == com.ibm.mq.constants.CMQC.MQCC_WARNING)) // MQCC_OK or MQCC_WARNING
			{
				// We've got the message, so now reduce the size of the read buffer if appropriate

				if (msgBufferReadSize > pDataLength.x * 2 && msgBufferReadSize > defaultMaxMessageSize)
				{
					// Last successful recv was less than half of buffer size and currentBufferSize is greater than
					// initial default. Move towards a smaller buffer size out of a
					// conservative bent, and to reduce memory impact.
					incomingDataLength.x++;
				}
				else
				{
					incomingDataLength.x = 0;
				}

				if (incomingDataLength.x > smallMsgBufferReductionThreshold)
				{
					// This clears the holder's reference only; dataBuffer still points at the data
					// and is what gets returned.
					buf.setBuffer(null);
					incomingDataLength.x = 0; // Reset to 0
				}

				// Restore properties of the buffer to prepare for reading from it

				int limit = Math.min(dataBuffer.capacity(), Math.max(pDataLength.x, 0));
				dataBuffer.limit(limit);
				dataBuffer.position(0);
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.ese.service.EseMQServiceImpl", "getMessage(Hconn, Hobj, MQMD, MQGMO, int, int, ByteBuffer, Pint, Pint, Pint)", new object[]{pCC, pRC});
			}
			return dataBuffer;
		}

		/// <summary>
		/// This method puts the bad message into the err q, first prefixing the bad message with a DLH.
		/// It firstly attempts to put the message into the given error queue.
		/// In the case of this failing it will then try and put the bad message onto the
		/// queue manager's error queue, if one is given.
		///  
		/// Throws an EseMQException if both puts fail, or the first when no queue manager error queue is given.
		/// </summary>
		/// <exception cref="EseMQException"> </exception>
		public virtual void putInErrorq(Hconn hconn, string errorq, string qmgrErrorq,string qmgr, string queue, MQMD mqmd, bool inSyncpoint, java.nio.ByteBuffer message, int rc)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.ese.service.EseMQServiceImpl", "putInErrorq(Hconn, String, String, String, String, MQMD, boolean, ByteBuffer, int))");
			}
			MQDLH dlh = env.newMQDLH();

			// The destination is the original queue and queue manager
			dlh.setDestQName(queue);
			dlh.setDestQMgrName(qmgr);
			dlh.setEncoding(mqmd.getEncoding());
			dlh.setCodedCharSetId(mqmd.getCodedCharSetId());
			dlh.setFormat(mqmd.getFormat());
			dlh.setPutApplType(mqmd.getPutApplType());
			dlh.setPutApplName(mqmd.getPutApplName());
			dlh.setPutDate(mqmd.getPutDate());
			dlh.setPutTime(mqmd.getPutTime());
			dlh.setReason(rc);
			MQOD od = env.newMQOD();
			od.setObjectType(1); // MQOT_Q
			od.setObjectName(errorq);

			if (Trace.isOn)
			{
				Trace.traceInfo(this, "com.ibm.mq.ese.service.EseMQServiceImpl", "putInErrorq(Hconn, String, String, String, String, MQMD, boolean, ByteBuffer, int))", (new StringBuilder()).append("Going to put defective message into error handling queue ").append(errorq).append(" original queue was ").append(queue).append(" qmgr is ").append(qmgr).toString(), "");
			}
			MQMD newmd = env.newMQMD();
			// The copy on the error queue is marked persistent and given the dead-letter header
			// format, whatever the original message used.
			newmd.setPersistence(1); // MQPER_PERSISTENT
			newmd.setFormat("MQDEAD  ");

			MQPMO pmo = env.newMQPMO();
			// The header is serialised using the version-1 layout and a 4-byte pointer size, which
			// fixes its length at getSizeV1(4) bytes.
			int dlhSize = MQDLH.getSizeV1(DEFAULT_JMQI_POINTER_SIZE);
			byte[] dlhBytes = new byte[dlhSize];
			int encoding = mqmd.getEncoding();
			// Only the integer part of the encoding decides byte order. The flag is passed to
			// writeToBuffer as its swap argument, so a value of 2 (reversed) writes the header
			// little-endian and any other value writes it big-endian.
			int intEncoding = encoding & 15; // MQENC_INTEGER_MASK

			bool isBigEndian = (intEncoding == 2); // MQENC_INTEGER_REVERSED
			int codedCharSetId = mqmd.getCodedCharSetId();
			// A CCSID of 0 would give no code page for the header's text fields, so 1208 is used
			// instead.
			if (codedCharSetId == 0) // if not set, use the default ccsid.
			{
				codedCharSetId = DEFAULT_CCSID;
			}
			try
			{
				JmqiCodepage codepage = JmqiCodepage.getJmqiCodepage(env, codedCharSetId);
				dlh.writeToBuffer(dlhBytes, 0, DEFAULT_JMQI_POINTER_SIZE, isBigEndian, codepage, jmqi);
			}
			catch (JmqiException e)
			{
				throw new EseMQException(e);
			}
			catch (java.lang.Exception e)
			{
				throw new EseMQException(e, com.ibm.mq.constants.CMQC.MQRC_UNEXPECTED_ERROR); // MQRC_UNEXPECTED_ERROR
			}

			// set the put buffer to be big enough to handle both the bad message and
			// the prefixing
			dlhSize += message.limit();
			ByteBuffer bb = ByteBuffer.allocate(dlhSize);
			bb.put(dlhBytes);
			bb.put(message);

			Pint pCC = env.newPint();
			Pint pRC = env.newPint();
			// After both puts the buffer is exactly full, so flip rewinds it for reading; if it
			// were not full, the put would read from the current position.
			if (bb.position() == bb.limit())
			{
				bb.flip();
			}
			if (inSyncpoint)
			{
				pmo.setOptions(pmo.getOptions() | 2); // MQPMO_SYNCPOINT
			}
			jmqi.MQPUT1(hconn, od, newmd, pmo, dlhSize, bb, pCC, pRC);

			if (pCC.x == com.ibm.mq.constants.CMQC.MQCC_FAILED) // MQCC_FAILED
			{
				// Put failed - log the reason and try the queue manager error queue
				// if we've got one
				logPutInErrorqFailure(pRC);

				// The fallback put reuses the same descriptor, options and buffer with only the
				// queue name changed. An empty qmgrErrorq skips it, and then the first put's
				// failure is thrown.
				if (String.instancehelper_length(qmgrErrorq) > 0)
				{
					Pint pCC2 = env.newPint(0);
					Pint pRC2 = env.newPint(0);
					od.setObjectName(qmgrErrorq);
					if (Trace.isOn)
					{
						Trace.traceInfo(this, "com.ibm.mq.ese.service.EseMQServiceImpl", "putInErrorq(Hconn, String, String, String, String, MQMD, boolean, ByteBuffer, int))", "Error queue failed, falling back to ", qmgrErrorq);
					}
					jmqi.MQPUT1(hconn, od, newmd, pmo, dlhSize, bb, pCC2, pRC2);

					if (pCC2.x == 2) // MQCC_FAILED
					{
						HashMap inserts = new HashMap();
						inserts.put("AMS_INSERT_MQ_REASON_CODE", (new Integer(pRC2.x)).ToString());

						EseMQException ex = new EseMQException(AmsErrorMessages.AMS_I_COULD_NOT_PUT_Q, inserts);
						// The exception carries the reason code from the first put, while the
						// logged insert uses the reason from the fallback put.
						ex.setReason(pRC.x);
						throw ex;
					}
					logPutInErrorqSuccess(qmgrErrorq);
				}
				else
				{
					HashMap inserts = new HashMap();
					inserts.put("AMS_INSERT_MQ_REASON_CODE", (new Integer(pRC.x)).ToString());
					EseMQException ex = new EseMQException(AmsErrorMessages.AMS_I_COULD_NOT_PUT_Q, inserts);
					ex.setReason(pRC.x);
					throw ex;
				}
			}
			else
			{
				logPutInErrorqSuccess(errorq);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.ese.service.EseMQServiceImpl", "putInErrorq(Hconn, String, String, String, String, MQMD, boolean, ByteBuffer, int))");
			}
		}
	} // End class - EseMQServiceImpl


}
