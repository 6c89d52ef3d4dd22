/*
 * Builds and reuses the per-session query in-out verb structure over a caller's byte buffer. The
 * static constructor runs the shared verb-struct statics before filling three four-byte eyecatcher
 * tables. getInstance caches one instance in the remote session under key (1, 0). On the first
 * call it picks V0 for targetVersion 0 and V1 otherwise; on later calls it only repoints the
 * cached instance at the new buffer and offset. The default structure size is 12 bytes, and V0
 * overrides it with 8.
 */
using System;

namespace com.ibm.mq.jmqi
{
	using RemoteSession = com.ibm.mq.jmqi.remote.impl.RemoteSession;
	namespace remote.rfp.spi
	{
		public abstract class RfpQUERYSPIINOUT : RfpVERBSTRUCT
		{
			 internal const string copyright_notice = "Licensed Materials - Property of IBM " + "5724-H72, 5655-R36, 5724-L26, 5655-L82                " + "(c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users " + "Restricted Rights - Use, duplication or disclosure restricted by GSA ADP " + "Schedule Contract with IBM Corp.";

			 public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/rfp/spi/RfpQUERYSPIINOUT.java";

			 /// <summary>
			 /// This is the table initEyecatcher writes; its bytes equal the ASCII table.
			 /// </summary>
			 private static byte[] rfpVB_ID_QUERY_INOUT;

			 private static byte[] rfpVB_ID_QUERY_INOUT_ASCII;

			 private static byte[] rfpVB_ID_QUERY_INOUT_EBCDIC;

			 static RfpQUERYSPIINOUT()
			 {
				 RfpVERBSTRUCT.InitStaticsVerbStruct();
				 if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				 {
					com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpQUERYSPIINOUT", "static", "SCCS id", sccsid);
				 }
				 rfpVB_ID_QUERY_INOUT = new byte[]{ 83, 80, 81, 85 };
				 rfpVB_ID_QUERY_INOUT_ASCII = new byte[]{ 83, 80, 81, 85 };
				 rfpVB_ID_QUERY_INOUT_EBCDIC = new byte[]{ 226, 215, 216, 228 };
			 }

			 /// <summary>
			 /// This method has no body; calling it from a subclass's static constructor runs this
			 /// class's static constructor, so the eyecatcher tables are set first.
			 /// </summary>
			 public static void EnsureQuerySpiInOutInitialised()
			 {
			 }

			 public static RfpQUERYSPIINOUT getInstance(JmqiEnvironment env, RemoteSession remoteSession, byte[] buffer, int offset, int targetVersion)
			 {
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
				   com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.mq.jmqi.remote.rfp.spi.RfpQUERYSPIINOUT", "getInstance(JmqiEnvironment,RemoteSession,byte [ ],int,int)", new object[] {env, remoteSession, buffer, Convert.ToInt32(offset), Convert.ToInt32(targetVersion)});
				}
				// targetVersion matters only when the session holds no instance yet. After that,
				// the first version chosen is kept for every later call.
				RfpQUERYSPIINOUT instance = (RfpQUERYSPIINOUT) remoteSession.getSpiStruct(1, 0);
				if (instance == null)
				{
					switch (targetVersion)
					{
					 case 0:
						instance = new RfpQUERYSPIINOUT_V0(env, buffer, offset);
						break;
					 case 1:
					 case 2:
					 // Version 0 is the only value that yields V0; 1, 2 and any other number give
					 // V1.
					 default:
						instance = new RfpQUERYSPIINOUT_V1(env, buffer, offset);
						break;
					}
					remoteSession.putSpiStruct(1, 0, instance);
				}
				else
				{
					// The cached object is rebound in place, so a caller still holding it from an
					// earlier call now reads the new buffer.
					instance.setRfpBuffer(buffer);
					instance.setRfpOffset(offset);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
				   com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.jmqi.remote.rfp.spi.RfpQUERYSPIINOUT", "getInstance(JmqiEnvironment,RemoteSession,byte [ ],int,int)", instance);
				}
				return instance;
			 }

			 /// <summary>
			 /// V1 inherits this 12-byte size unchanged, while V0 overrides it with 8.
			 /// </summary>
			 public override int getStructSize()
			 {
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
				   com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpQUERYSPIINOUT", "getStructSize()", "getter", Convert.ToInt32(12));
				}
				return 12;
			 }

			 public virtual void initEyecatcher()
			 {
				initEyecatcher(rfpVB_ID_QUERY_INOUT);
			 }

			 protected internal RfpQUERYSPIINOUT(JmqiEnvironment env, byte[] buffer, int offset, int spiVersion) : base(env, buffer, offset, spiVersion)
			 {
			 }
		}
	}
}
