/*
 * Provides the base for views over binary structures held in a byte buffer. Each instance holds a
 * buffer, a start offset and a data converter, and subclasses read and write their fields relative
 * to that offset. newRfp is the factory that maps a numeric structure index to the matching
 * subclass, and it throws for any index it has no case for. The buffer and offset can be replaced
 * after construction, so one instance can be moved over different data.
 */
namespace com.ibm.mq.jmqi.remote.rfp
{
	public abstract class RfpStructure : JmqiObject
	{
		/// <summary>Called to make this class's static initializer run first.</summary>
		public static void EnsureStructureInitialized()
		{
		}

		/// <summary>
		/// The converter is taken only when env is a JmqiSystemEnvironment; for any other
		/// environment dc keeps its default value.
		/// </summary>
		public RfpStructure(JmqiEnvironment env, byte[] buffer, int offset) : base(env)
		{
			this.buffer = null;
			this.offset = 0;
			this.buffer = buffer;
			this.offset = offset;
			if (env is com.ibm.mq.jmqi.system.JmqiSystemEnvironment)
			{
				com.ibm.mq.jmqi.system.JmqiSystemEnvironment jmqiSystemEnvironment = (com.ibm.mq.jmqi.system.JmqiSystemEnvironment)env;
				this.dc = jmqiSystemEnvironment.getDC();
			}
		}

		public static RfpStructure newRfp(JmqiEnvironment env, int index, byte[] buffer, int offset)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.mq.jmqi.remote.rfp.RfpStructure", "newRfp(JmqiEnvironment,int,byte [ ],int)", new object[]
				{
					env,
					index,
					buffer,
					offset
				});
			}
			RfpStructure rfpStructure;
			// Index values follow the _RFP_ constants below; for example, index 16 yields an
			// RfpSOCKACT over the same buffer and offset, while indices 2 and 17, negatives and
			// anything above 23 fall to the default case.
			switch (index)
			{
			case 0:
				rfpStructure = new RfpTSH(env, buffer, offset);
				break;
			case 1:
				rfpStructure = new RfpMQAPI(env, buffer, offset);
				break;
			case 3:
				rfpStructure = new RfpUID(env, buffer, offset);
				break;
			case 4:
				rfpStructure = new RfpMQCONN(env, buffer, offset);
				break;
			case 5:
				rfpStructure = new RfpMQCLOSE(env, buffer, offset);
				break;
			case 6:
				rfpStructure = new RfpMQINQ(env, buffer, offset);
				break;
			case 7:
				rfpStructure = new RfpMQSET(env, buffer, offset);
				break;
			case 8:
				rfpStructure = new RfpFAPMQCNO(env, buffer, offset);
				break;
			case 9:
				rfpStructure = new RfpMQOPEN_PRIV(env, buffer, offset);
				break;
			case 10:
				rfpStructure = new com.ibm.mq.jmqi.remote.rfp.spi.RfpVERBSTRUCT(env, buffer, offset);
				break;
			case 11:
				rfpStructure = new RfpXA_COMPLETE(env, buffer, offset);
				break;
			case 12:
				rfpStructure = new RfpXA_INFO(env, buffer, offset);
				break;
			case 13:
				rfpStructure = new RfpXAID(env, buffer, offset);
				break;
			case 14:
				rfpStructure = new RfpXAIDS(env, buffer, offset);
				break;
			case 15:
				rfpStructure = new RfpMQSTAT(env, buffer, offset);
				break;
			case 16:
				rfpStructure = new RfpSOCKACT(env, buffer, offset);
				break;
			case 18:
				rfpStructure = new RfpASYNC_MESSAGE(env, buffer, offset);
				break;
			case 19:
				rfpStructure = new RfpREQUEST_MSGS(env, buffer, offset);
				break;
			case 20:
				rfpStructure = new RfpNOTIFICATION(env, buffer, offset);
				break;
			case 21:
				rfpStructure = new RfpESH(env, buffer, offset);
				break;
			case 22:
				rfpStructure = new RfpMPH(env, buffer, offset);
				break;
			// Index 23 builds an RfpMQAPI, the same class as index 1.
			case 23:
				rfpStructure = new RfpMQAPI(env, buffer, offset);
				break;
			default:
			{
				// For an index with no case, a failure record holding the index and a description
				// is written through Trace.ffst, and then a JmqiException with MQCC_FAILED and
				// MQRC_UNEXPECTED_ERROR is thrown, so the caller receives no structure.
				java.util.HashMap dictionary = new java.util.HashMap();
				dictionary.put("index", java.lang.Integer.valueOf(index));
				dictionary.put("Description", "Unexpected flow received from server");
				com.ibm.msg.client.commonservices.trace.Trace.ffst("com.ibm.mq.jmqi.remote.rfp.RfpStructure", "newRfp(JmqiEnvironment,int,byte [ ],int)", "01", dictionary, null);
				JmqiException ex = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, com.ibm.mq.constants.CMQC.MQRC_UNEXPECTED_ERROR, null);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.mq.jmqi.remote.rfp.RfpStructure", "newRfp(JmqiEnvironment,int,byte [ ],int)", ex);
				}
				throw ex;
			}
			}
			RfpStructure rfpStructure2 = rfpStructure;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.jmqi.remote.rfp.RfpStructure", "newRfp(JmqiEnvironment,int,byte [ ],int)", rfpStructure2);
			}
			return rfpStructure2;
		}

		public virtual int getRfpOffset()
		{
			return this.offset;
		}

		public virtual byte[] getRfpBuffer()
		{
			return this.buffer;
		}

		/// <summary>
		/// Replaces the buffer without any check; subclass accessors compute positions from buffer
		/// and offset at call time, so the next access uses the new array.
		/// </summary>
		public virtual void setRfpBuffer(byte[] buffer)
		{
			this.buffer = buffer;
		}

		/// <summary>
		/// The new offset takes effect on the next field access and is not checked against the
		/// buffer length.
		/// </summary>
		public virtual void setRfpOffset(int offset)
		{
			this.offset = offset;
		}

		/// <summary>
		/// Writes the source identifier to trace once, when the class is first used and tracing is
		/// on; EnsureStructureInitialized only forces this to run.
		/// </summary>
		static RfpStructure()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.remote.rfp.RfpStructure", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/rfp/RfpStructure.java");
			}
		}

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/rfp/RfpStructure.java";

		/// <summary>
		/// These are the structure indices passed to newRfp; _RFP_MAX equals the highest one, 23.
		/// </summary>
		public const int _RFP_TSH = 0;

		public const int _RFP_MQAPI = 1;

		public const int _RFP_ID = 2;

		public const int _RFP_UID = 3;

		public const int _RFP_MQCONN = 4;

		public const int _RFP_MQCLOSE = 5;

		public const int _RFP_MQINQ = 6;

		public const int _RFP_MQSET = 7;

		public const int _RFP_FAPMQCNO = 8;

		public const int _RFP_MQOPEN_PRIV = 9;

		public const int _RFP_VERBSTRUCT = 10;

		public const int _RFP_XA_COMPLETE = 11;

		public const int _RFP_XA_INFO = 12;

		public const int _RFP_XAID = 13;

		public const int _RFP_XAIDS = 14;

		public const int _RFP_MQSTAT = 15;

		public const int _RFP_SOCKACT = 16;

		public const int _RFP_SET_SELECTION = 17;

		public const int _RFP_ASYNC_MESSAGE = 18;

		public const int _RFP_REQUEST_MSGS = 19;

		public const int _RFP_NOTIFICATION = 20;

		public const int _RFP_ESH = 21;

		public const int _RFP_MPH = 22;

		public const int _RFP_MQNOTIFY = 23;

		public const int _RFP_MAX = 23;

		/// <summary>
		/// This converter is used by subclasses for every integer read and write, and is obtained
		/// from the environment in the constructor.
		/// </summary>
		protected internal com.ibm.mq.jmqi.@internal.JmqiDC dc;

		protected internal byte[] buffer;

		/// <summary>
		/// Start of this structure within buffer; because the field is public, it can also be
		/// changed directly without setRfpOffset.
		/// </summary>
		public int offset;
	}
}
