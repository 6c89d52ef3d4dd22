/*
 * Builds and reuses the per-session query input verb structure over a caller's byte buffer. The
 * static constructor first runs the shared verb-struct statics and then fills three four-byte
 * eyecatcher tables. getInstance looks up a cached instance in the remote session under key (1,
 * 1). On the first call it creates a V0 or V1 subclass; on later calls it only repoints the cached
 * instance at the new buffer and offset. initEyecatcher writes the plain table into the structure.
 */
using System;

namespace com.ibm.mq.jmqi
{
	using RemoteSession = com.ibm.mq.jmqi.remote.impl.RemoteSession;
	namespace remote.rfp.spi
	{
		public abstract class RfpQUERYSPIIN : RfpVERBSTRUCT
		{
			 internal const string copyright_notice = "Licensed Materials - Property of IBM " + "5724-H72, 5655-R36, 5724-L26, 5655-L82                " + "(c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users " + "Restricted Rights - Use, duplication or disclosure restricted by GSA ADP " + "Schedule Contract with IBM Corp.";

			 public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/rfp/spi/RfpQUERYSPIIN.java";

			 /// <summary>
			 /// This is the table initEyecatcher writes; it holds the same four bytes as the ASCII
			 /// table.
			 /// </summary>
			 private static byte[] rfpVB_ID_QUERY_IN;

			 private static byte[] rfpVB_ID_QUERY_IN_ASCII;

			 private static byte[] rfpVB_ID_QUERY_IN_EBCDIC;

			 static RfpQUERYSPIIN()
			 {
				 RfpVERBSTRUCT.InitStaticsVerbStruct();
				 if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				 {
					com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpQUERYSPIIN", "static", "SCCS id", sccsid);
				 }
				 rfpVB_ID_QUERY_IN = new byte[]{ 83, 80, 81, 73 };
				 rfpVB_ID_QUERY_IN_ASCII = new byte[]{ 83, 80, 81, 73 };
				 rfpVB_ID_QUERY_IN_EBCDIC = new byte[]{ 226, 215, 216, 201 };
			 }

			 /// <summary>
			 /// This method has no body. Calling any static method of this class runs its static
			 /// constructor first, which is how the V0 and V1 static constructors make sure the
			 /// eyecatcher tables are filled.
			 /// </summary>
			 public static void EnsureQuerySpiInInitialised()
			 {
			 }

			 public static RfpQUERYSPIIN getInstance(JmqiEnvironment env, RemoteSession remoteSession, byte[] buffer, int offset, int targetVersion)
			 {
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
				   com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.mq.jmqi.remote.rfp.spi.RfpQUERYSPIIN", "getInstance(JmqiEnvironment,RemoteSession,byte [ ],int,int)", new object[] {env, remoteSession, buffer, Convert.ToInt32(offset), Convert.ToInt32(targetVersion)});
				}
				// One instance is shared for the whole session, and targetVersion is read only
				// when nothing is cached. A V0 created by a call with version 0 is still returned
				// by a later call with version 2.
				RfpQUERYSPIIN instance = (RfpQUERYSPIIN) remoteSession.getSpiStruct(1, 1);
				if (instance == null)
				{
					switch (targetVersion)
					{
					 case 0:
						instance = new RfpQUERYSPIIN_V0(env, buffer, offset);
						break;
					 case 1:
					 case 2:
					 // Versions 1 and 2 and any other value, negative ones included, all get the
					 // V1 layout.
					 default:
						instance = new RfpQUERYSPIIN_V1(env, buffer, offset);
						break;
					}
					remoteSession.putSpiStruct(1, 1, instance);
				}
				else
				{
					// Reuse mutates the shared instance, so any earlier holder of it now sees the
					// new buffer and offset too.
					instance.setRfpBuffer(buffer);
					instance.setRfpOffset(offset);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
				   com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.jmqi.remote.rfp.spi.RfpQUERYSPIIN", "getInstance(JmqiEnvironment,RemoteSession,byte [ ],int,int)", instance);
				}
				return instance;
			 }

			 public virtual void initEyecatcher()
			 {
				initEyecatcher(rfpVB_ID_QUERY_IN);
			 }

			 protected internal RfpQUERYSPIIN(JmqiEnvironment env, byte[] buffer, int offset, int spiVersion) : base(env, buffer, offset, spiVersion)
			 {
			 }
		}
	}
}
