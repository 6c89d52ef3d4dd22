/*
 * Encodes and decodes a length-prefixed text field inside a buffer supplied by the caller. One
 * byte at the structure offset holds the length, and the text starts one byte later. setXaInfo
 * converts the string through the given codepage and TLS helper, then records the length that
 * Int32Codec reports. getXaInfo reads that length byte back and decodes exactly that many bytes. A
 * length outside 0 to 255 is reported through an FFST record and a JmqiException instead of being
 * decoded.
 */
using System;
using ikvm.runtime;
namespace com.ibm.mq.jmqi.remote.rfp
{
	public class RfpXA_INFO : com.ibm.mq.jmqi.remote.rfp.RfpStructure
	{
		internal new const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        public new const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/rfp/RfpXA_INFO.java";
        /// <summary>
        /// Layout: the length byte is at offset+0 and the text starts at offset+1. SIZE 257 covers
        /// the one length byte plus 256 bytes of room for text.
        /// </summary>
        private const int XA_INFO_LENGTH_OFFSET = 0;
        private const int XA_INFO_OFFSET = 1;
        public new const int SIZE = 257;
		
		public static void ForceStaticInit()
		{
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.Throws(new System.String[]{"com.ibm.mq.jmqi.JmqiException"})][global::IKVM.Attributes.LineNumberTable(new byte[]{40, 103, 191, 3, 125, 145, 103, 178})]
		public virtual void  setXaInfo(System.String xaInfo, com.ibm.mq.jmqi.system.JmqiCodepage cp, com.ibm.mq.jmqi.system.JmqiTls tls)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpXA_INFO", "setXaInfo(String,JmqiCodepage,JmqiTls)", new System.Object[]{xaInfo, cp, tls});
			// The text is written before the length because the length is the count that
			// Int32Codec returns after encoding in codepage cp.
			int xaInfoLength = Int32Codec.writeNullTerminatedField(xaInfo, buffer, offset + RfpXA_INFO.XA_INFO_OFFSET, cp, tls);
			// The cast keeps only the low 8 bits, so a returned length of 300 would be stored as
			// 44. Lengths up to 255 are kept unchanged.
			buffer[offset + RfpXA_INFO.XA_INFO_LENGTH_OFFSET] = (byte) xaInfoLength;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpXA_INFO", "setXaInfo(String,JmqiCodepage,JmqiTls)");
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.LineNumberTable(new byte[]{16, 107})]
		public RfpXA_INFO(com.ibm.mq.jmqi.JmqiEnvironment env, byte[] buffer, int offset):base(env, buffer, offset)
		{
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.Throws(new System.String[]{"com.ibm.mq.jmqi.JmqiException"})][global::IKVM.Attributes.LineNumberTable(new byte[]{60, 103, 190, 98, 112, 108, 125, 165, 102, 114, 113, 114, 153, 103, 177, 167, 103, 177})]
		public virtual System.String getXaInfo(com.ibm.mq.jmqi.system.JmqiCodepage cp, com.ibm.mq.jmqi.system.JmqiTls tls)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpXA_INFO", "getXaInfo(JmqiCodepage,JmqiTls)", new System.Object[]{cp, tls});
			// This byte alone decides how many bytes readField decodes; on the read path nothing
			// else marks where the text ends.
			int xaInfoLength = buffer[offset + RfpXA_INFO.XA_INFO_LENGTH_OFFSET];
			System.String xaInfo;
			if (xaInfoLength >= 0 && xaInfoLength <= 255)
			{
				xaInfo = Int32Codec.readField(buffer, offset + RfpXA_INFO.XA_INFO_OFFSET, xaInfoLength, cp, tls);
			}
			else
			{
				// The FFST map records the offending length and a description before the exception
				// is built, so the diagnostic exists even if the caller catches the throw.
				java.util.HashMap ffstMap = new java.util.HashMap();
				ffstMap.put("stringLength", xaInfoLength);
				ffstMap.put("Description", "Invalid xa_info_length encountered");
				com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "sendTSH(RemoteTls,RfpTSH,RemoteSession)", "01", ffstMap, null);
				// Completion code 2 and reason 2195 are passed with no AMQ message. The exception
				// is traced as thrown and then raised, so no string is returned.
				com.ibm.mq.jmqi.JmqiException e = new com.ibm.mq.jmqi.JmqiException(env, com.ibm.mq.jmqi.JmqiException.NO_AMQ_MESSAGE, null, 2, 2195, null);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jmqi.remote.rfp.RfpXA_INFO", "getXaInfo(JmqiCodepage,JmqiTls)", e);
				throw e;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpXA_INFO", "getXaInfo(JmqiCodepage,JmqiTls)", xaInfo);
			return xaInfo;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.LineNumberTable(new byte[]{159, 133, 165, 103, 187})]
		static RfpXA_INFO()
		{
			// The base structure statics are set up before the SCCS id is traced.
			com.ibm.mq.jmqi.remote.rfp.RfpStructure.EnsureStructureInitialized();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.remote.rfp.RfpXA_INFO", "static", "SCCS id", sccsid);
		}
	}
}
