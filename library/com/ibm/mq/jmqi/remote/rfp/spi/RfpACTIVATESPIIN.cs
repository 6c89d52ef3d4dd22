/*
 * Defines the abstract verb structure for the activate input request, plus a factory that gives
 * each remote session one reusable instance of it. getInstance looks up the session's cached
 * structure under the key pair 4 and 1. On the first call it builds an RfpACTIVATESPIIN_V1 and
 * stores it; on later calls it points the cached object at the new buffer and offset. Subclasses
 * supply the field setters. initEyecatcher stamps the four-byte identifier held in the static
 * arrays that the static constructor fills.
 */
using System;
using ikvm.runtime;
namespace com.ibm.mq.jmqi.remote.rfp.spi
{
	public abstract class RfpACTIVATESPIIN : com.ibm.mq.jmqi.remote.rfp.spi.RfpVERBSTRUCT
	{
		internal new const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        public new const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/rfp/spi/RfpACTIVATESPIIN.java";
		/// <summary>
		/// Identifier bytes passed to the base eyecatcher routine. They are assigned only in the
		/// static constructor, so they stay null until it has run.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		internal static byte[] rfpVB_ID_ACTIVATE_IN;
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		internal static byte[] rfpVB_ID_ACTIVATE_IN_ASCII;
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		internal static byte[] rfpVB_ID_ACTIVATE_IN_EBCDIC;
		/// <summary>
		/// These setters are implemented by the version classes. The string setters take a codepage
		/// and a TLS helper and may throw JmqiException.
		/// </summary>
		public abstract void  setOptions(int i, bool b);
		[global::IKVM.Attributes.Throws(new System.String[]{"com.ibm.mq.jmqi.JmqiException"})]
		public abstract void  setQName(System.String str, com.ibm.mq.jmqi.system.JmqiCodepage jc, com.ibm.mq.jmqi.system.JmqiTls jt);
		[global::IKVM.Attributes.Throws(new System.String[]{"com.ibm.mq.jmqi.JmqiException"})]
		public abstract void  setQMgrName(System.String str, com.ibm.mq.jmqi.system.JmqiCodepage jc, com.ibm.mq.jmqi.system.JmqiTls jt);
		public abstract void  setMsgId(byte[] barr);
		
		public static void ForceStaticInit()
		{
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.LineNumberTable(new byte[]{27, 103, 223, 21, 142, 99, 172, 137, 110, 130, 103, 199, 103, 176})]
		public static RfpACTIVATESPIIN getInstance(com.ibm.mq.jmqi.JmqiEnvironment env, com.ibm.mq.jmqi.remote.impl.RemoteSession remoteSession, byte[] buffer, int offset, int targetVersion)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.mq.jmqi.remote.rfp.spi.RfpACTIVATESPIIN", "getInstance(JmqiEnvironment,RemoteSession,byte [ ],int,int)", new System.Object[]{env, remoteSession, buffer, offset, targetVersion });
			// The cached object is shared across calls on the same session, so a caller still
			// holding an earlier result sees its buffer and offset change after the next
			// getInstance.
			RfpACTIVATESPIIN temp = (RfpACTIVATESPIIN) remoteSession.getSpiStruct(4, 1);
			if (temp == null)
			{
				// Every targetVersion, including 1 and any other value such as 3, produces the V1
				// layout. Once a cached instance exists, targetVersion is not looked at.
				switch (targetVersion)
				{
					
					case 1:
						
						temp = new RfpACTIVATESPIIN_V1(env, buffer, offset);
						break;
					
					default: 
						
						temp = new RfpACTIVATESPIIN_V1(env, buffer, offset);
						break;
					
				}
				remoteSession.putSpiStruct(4, 1, temp);
			}
			else
			{
				// Rebinding the buffer and then the offset reuses the object without allocating a
				// new one. The object stays whichever class was chosen on the first call.
				temp.setRfpBuffer(buffer);
				temp.setRfpOffset(offset);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.jmqi.remote.rfp.spi.RfpACTIVATESPIIN", "getInstance(JmqiEnvironment,RemoteSession,byte [ ],int,int)", temp);
			return temp;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.LineNumberTable(new byte[]{63, 109})]
		public virtual void  initEyecatcher()
		{
			// Uses the first array. The ASCII array holds identical bytes and the EBCDIC array
			// holds different ones; neither is used here.
			base.initEyecatcher(rfpVB_ID_ACTIVATE_IN);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.LineNumberTable(new byte[]{12, 109})]
		protected internal RfpACTIVATESPIIN(com.ibm.mq.jmqi.JmqiEnvironment env, byte[] buffer, int offset, int spiVersion):base(env, buffer, offset, spiVersion)
		{
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.LineNumberTable(new byte[]{159, 132, 69, 103, 249, 160, 64, 127, 0, 127, 0})]
		static RfpACTIVATESPIIN()
		{
			// The verb-structure statics are set up first, then the identifier arrays are filled.
			com.ibm.mq.jmqi.remote.rfp.spi.RfpVERBSTRUCT.InitStaticsVerbStruct();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpACTIVATESPIIN", "static", "SCCS id", sccsid);
			rfpVB_ID_ACTIVATE_IN = new byte[]{83, 80, 65, 73};
			rfpVB_ID_ACTIVATE_IN_ASCII = new byte[]{83, 80, 65, 73};
			rfpVB_ID_ACTIVATE_IN_EBCDIC = new byte[]{226, 215, 193, 201};
		}
	}
}
