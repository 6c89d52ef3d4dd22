/*
 * Base for the output put structure, with a factory that reuses one instance per session and
 * helpers that write or recognise its four-byte eyecatcher. getInstance looks the object up in the
 * session under the key pair (2, 2), builds a version-0 or version-1 subclass only when nothing is
 * stored and saves it, and otherwise points the stored object at the new buffer and offset.
 * checkID accepts the identifier in either of two encodings, so both the ASCII and the EBCDIC form
 * are recognised.
 */
namespace com.ibm.mq.jmqi.remote.rfp.spi
{
	using Trace = com.ibm.msg.client.commonservices.trace.Trace;
	public abstract class RfpPUTSPIOUT : RfpVERBSTRUCT
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/rfp/spi/RfpPUTSPIOUT.java";
		private static byte[] rfpVB_ID_PUT_OUT;
		private static byte[] rfpVB_ID_PUT_OUT_ASCII;
		private static byte[] rfpVB_ID_PUT_OUT_EBCDIC;
		public static RfpPUTSPIOUT getInstance(JmqiEnvironment env, com.ibm.mq.jmqi.remote.impl.RemoteSession remoteSession, byte[] buffer, int offset, int targetVersion)
		{
			RfpPUTSPIOUT retval;
			if (Trace.isOn)
				Trace.entry("com.ibm.mq.jmqi.remote.rfp.spi.RfpPUTSPIOUT", "getInstance(JmqiEnvironment,RemoteSession,byte [ ],int,int)", env, remoteSession, buffer, offset, targetVersion);
			retval = (RfpPUTSPIOUT)remoteSession.getSpiStruct(2, 2);
			if (retval == null)
			{
				// Only 0 selects version 0; every other value, negative ones included, selects
				// version 1. A stored object is returned even when its version differs from
				// targetVersion.
				if (targetVersion == 0)
				{
					retval = new RfpPUTSPIOUT_V0(env, buffer, offset);
				}

				else
				{
					retval = new RfpPUTSPIOUT_V1(env, buffer, offset);
				}
				remoteSession.putSpiStruct(2, 2, retval);
			}

			else
			{
				// Rebinding is needed because the stored object still refers to the previous
				// call's buffer and position.
				retval.setRfpBuffer(buffer);
				retval.setRfpOffset(offset);
			}
			if (Trace.isOn)
				Trace.exit("com.ibm.mq.jmqi.remote.rfp.spi.RfpPUTSPIOUT", "getInstance(JmqiEnvironment,RemoteSession,byte [ ],int,int)", retval);
			return retval;
		}

		protected internal RfpPUTSPIOUT(JmqiEnvironment env, byte[] buffer, int offset, int spiVersion) : base(env, buffer, offset, spiVersion)
		{
		}

		public virtual void initEyecatcher()
		{
			// Writes the same bytes as the ASCII form that checkID accepts.
			base.initEyecatcher(rfpVB_ID_PUT_OUT);
		}

		public virtual bool checkID()
		{
			bool retval;
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpPUTSPIOUT", "checkID()");
			// Reads four bytes starting at offset, so the buffer must hold at least offset + 4
			// bytes.
			retval = buffer[offset] == rfpVB_ID_PUT_OUT_ASCII[0] && buffer[offset + 1] == rfpVB_ID_PUT_OUT_ASCII[1] && buffer[offset + 2] == rfpVB_ID_PUT_OUT_ASCII[2] && buffer[offset + 3] == rfpVB_ID_PUT_OUT_ASCII[3] || buffer[offset] == rfpVB_ID_PUT_OUT_EBCDIC[0] && buffer[offset + 1] == rfpVB_ID_PUT_OUT_EBCDIC[1] && buffer[offset + 2] == rfpVB_ID_PUT_OUT_EBCDIC[2] && buffer[offset + 3] == rfpVB_ID_PUT_OUT_EBCDIC[3];
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpPUTSPIOUT", "checkID()", retval);
			return retval;
		}

		static RfpPUTSPIOUT()
		{
			if (Trace.isOn)
				Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpPUTSPIOUT", "static", "SCCS id", sccsid);
			rfpVB_ID_PUT_OUT = new byte[] { 83, 80, 80, 79 };
			rfpVB_ID_PUT_OUT_ASCII = new byte[] { 83, 80, 80, 79 };
			rfpVB_ID_PUT_OUT_EBCDIC = new byte[] { 0xE2, 0xD7, 0xD7, 0xD6 };
		}
	}
}
