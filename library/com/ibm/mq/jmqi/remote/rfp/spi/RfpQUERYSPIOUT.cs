/*
 * Builds, reuses and recognises the per-session query output verb structure. getInstance caches
 * one instance in the remote session under key (1, 2). On the first call it always creates the V1
 * layout; later calls only repoint it at a new buffer and offset. checkID accepts the four bytes
 * at the offset if they match either the ASCII or the EBCDIC eyecatcher table. initEyecatcher
 * writes the plain table, which holds the ASCII bytes. Subclasses supply the array accessors.
 */
using System;

namespace com.ibm.mq.jmqi
{
	using RemoteSession = com.ibm.mq.jmqi.remote.impl.RemoteSession;
	namespace remote.rfp.spi
	{
		public abstract class RfpQUERYSPIOUT : RfpVERBSTRUCT
		{
			 internal const string copyright_notice = "Licensed Materials - Property of IBM " + "5724-H72, 5655-R36, 5724-L26, 5655-L82                " + "(c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users " + "Restricted Rights - Use, duplication or disclosure restricted by GSA ADP " + "Schedule Contract with IBM Corp.";

			 public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/rfp/spi/RfpQUERYSPIOUT.java";

			 /// <summary>
			 /// This is the table initEyecatcher writes; it carries the same bytes as the ASCII
			 /// table.
			 /// </summary>
			 private static byte[] rfpVB_ID_QUERY_OUT;

			 private static byte[] rfpVB_ID_QUERY_OUT_ASCII;

			 private static byte[] rfpVB_ID_QUERY_OUT_EBCDIC;

			 static RfpQUERYSPIOUT()
			 {
				 RfpVERBSTRUCT.InitStaticsVerbStruct();
				 if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				 {
					com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpQUERYSPIOUT", "static", "SCCS id", sccsid);
				 }
				 rfpVB_ID_QUERY_OUT = new byte[]{ 83, 80, 81, 79 };
				 rfpVB_ID_QUERY_OUT_ASCII = new byte[]{ 83, 80, 81, 79 };
				 rfpVB_ID_QUERY_OUT_EBCDIC = new byte[]{ 226, 215, 216, 214 };
			 }

			 /// <summary>
			 /// This method has no body; calling it runs this class's static constructor if that
			 /// has not happened yet.
			 /// </summary>
			 public static void EnsureQuerySpiOutInitialised()
			 {
			 }

			 public static RfpQUERYSPIOUT getInstance(JmqiEnvironment env, RemoteSession remoteSession, byte[] buffer, int offset, int targetVersion)
			 {
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
				   com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.mq.jmqi.remote.rfp.spi.RfpQUERYSPIOUT", "getInstance(JmqiEnvironment,RemoteSession,byte [ ],int,int)", new object[] {env, remoteSession, buffer, Convert.ToInt32(offset), Convert.ToInt32(targetVersion)});
				}
				// The instance is shared per session; targetVersion is consulted only when the
				// cache is empty.
				RfpQUERYSPIOUT instance = (RfpQUERYSPIOUT) remoteSession.getSpiStruct(1, 2);
				if (instance == null)
				{
					switch (targetVersion)
					{
					 case 2:
					 case 1:
					 // No output V0 layout is made here: every targetVersion, 0 included, yields
					 // V1.
					 default:
						instance = new RfpQUERYSPIOUT_V1(env, buffer, offset);
						break;
					}
					remoteSession.putSpiStruct(1, 2, instance);
				}
				else
				{
					// Rebinding changes the shared object, so earlier holders also see the new
					// buffer and offset.
					instance.setRfpBuffer(buffer);
					instance.setRfpOffset(offset);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
				   com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.jmqi.remote.rfp.spi.RfpQUERYSPIOUT", "getInstance(JmqiEnvironment,RemoteSession,byte [ ],int,int)", instance);
				}
				return instance;
			 }

			 /// <summary>
			 /// Abstract: the subclass builds the array, and longVersion is passed through to it
			 /// unchanged.
			 /// </summary>
			 public abstract RfpVerbArray[] getArray(bool longVersion);

			 public abstract int getArraySize(bool longVersion);

			 public virtual bool checkID()
			 {
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
				   com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpQUERYSPIOUT", "checkID()");
				}
				// The condition is true only when the bytes differ from both tables, which yields
				// false; a match with either table yields true. For example, bytes equal to the
				// EBCDIC table make the ASCII test true and the EBCDIC test false, so checkID
				// returns true. It reads offset through offset + 3, so fewer than four bytes from
				// the offset throws IndexOutOfRangeException.
				bool checkIDOK = (buffer[offset] != rfpVB_ID_QUERY_OUT_ASCII[0] || buffer[offset + 1] != rfpVB_ID_QUERY_OUT_ASCII[1] || buffer[offset + 2] != rfpVB_ID_QUERY_OUT_ASCII[2] || buffer[offset + 3] != rfpVB_ID_QUERY_OUT_ASCII[3]) && (buffer[offset] != rfpVB_ID_QUERY_OUT_EBCDIC[0] || buffer[offset + 1] != rfpVB_ID_QUERY_OUT_EBCDIC[1] || buffer[offset + 2] != rfpVB_ID_QUERY_OUT_EBCDIC[2] || buffer[offset + 3] != rfpVB_ID_QUERY_OUT_EBCDIC[3]) ? false : true;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
				   com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpQUERYSPIOUT", "checkID()", Convert.ToBoolean(checkIDOK));
				}
				return checkIDOK;
			 }

			 public virtual void initEyecatcher()
			 {
				// This writes the ASCII-valued bytes, even though checkID also accepts the EBCDIC
				// form.
				initEyecatcher(rfpVB_ID_QUERY_OUT);
			 }

			 protected internal RfpQUERYSPIOUT(JmqiEnvironment env, byte[] buffer, int offset, int spiVersion) : base(env, buffer, offset, spiVersion)
			 {
			 }
		}
	}
}
