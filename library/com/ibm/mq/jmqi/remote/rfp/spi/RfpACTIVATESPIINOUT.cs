/*
 * Defines the abstract verb structure for the activate in/out exchange, plus two concrete layouts,
 * version 0 and version 1. The layout is chosen the first time a remote session asks for one.
 * getInstance caches a single instance per session under the key pair 4 and 0. It creates V0 when
 * the target version is 0 and V1 for every other value, and later calls only rebind that instance
 * to the new buffer and offset. The base class reports a 12-byte structure. V0 shrinks that to 8
 * and reports a length of -1, while V1 adds no overrides and keeps the base behaviour. Each
 * version class's static constructor calls the base ForceStaticInit, so the eyecatcher arrays
 * exist before any instance is used.
 */
using System;
using ikvm.runtime;
namespace com.ibm.mq.jmqi.remote.rfp.spi
{
	public abstract class RfpACTIVATESPIINOUT : com.ibm.mq.jmqi.remote.rfp.spi.RfpVERBSTRUCT
	{
		internal new const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        public new const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/rfp/spi/RfpACTIVATESPIINOUT.java";
		/// <summary>
		/// Identifier bytes for initEyecatcher. They stay null until the static constructor has
		/// run.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		internal static byte[] rfpVB_ID_ACTIVATE_INOUT;
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		internal static byte[] rfpVB_ID_ACTIVATE_INOUT_ASCII;
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		internal static byte[] rfpVB_ID_ACTIVATE_INOUT_EBCDIC;
		
		public static void ForceStaticInit()
		{
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.LineNumberTable(new byte[]{29, 103, 223, 21, 142, 99, 211, 105, 162, 137, 105, 130, 103, 199, 103, 176})]
		public static RfpACTIVATESPIINOUT getInstance(com.ibm.mq.jmqi.JmqiEnvironment env, com.ibm.mq.jmqi.remote.impl.RemoteSession remoteSession, byte[] buffer, int offset, int targetVersion)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.mq.jmqi.remote.rfp.spi.RfpACTIVATESPIINOUT", "getInstance(JmqiEnvironment,RemoteSession,byte [ ],int,int)", new System.Object[]{env, remoteSession, buffer, offset, targetVersion });
			// The lookup uses the key pair 4 and 0, whereas the input-only structure uses 4 and 1.
			RfpACTIVATESPIINOUT temp = (RfpACTIVATESPIINOUT) remoteSession.getSpiStruct(4, 0);
			if (temp == null)
			{
                // For example, targetVersion 0 gives V0 and 1 gives V1, while 2 or -1 fall to the
                // default and also give V1.
                switch (targetVersion)
                {

                    case 0:

                        temp = new RfpACTIVATESPIINOUT_V0(env, buffer, offset);
                        break;

                    case 1:

                        temp = new RfpACTIVATESPIINOUT_V1(env, buffer, offset);
                        break;
					
					default: 

						temp = new RfpACTIVATESPIINOUT_V1(env, buffer, offset);
						break;
					
				}
				// Stored so that later calls on this session return the same object. The version
				// chosen now is kept even if a later call passes a different targetVersion.
				remoteSession.putSpiStruct(4, 0, temp);
			}
			else
			{
				// The cached object is pointed at the new buffer and then the new offset, and no
				// version is chosen again.
				temp.setRfpBuffer(buffer);
				temp.setRfpOffset(offset);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.jmqi.remote.rfp.spi.RfpACTIVATESPIINOUT", "getInstance(JmqiEnvironment,RemoteSession,byte [ ],int,int)", temp);
			return temp;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.LineNumberTable(new byte[]{73, 103, 188})]
		public override int  getStructSize()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpACTIVATESPIINOUT", "getStructSize()", "getter", 12);
			return 12;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.LineNumberTable(new byte[]{65, 109})]
		public virtual void  initEyecatcher()
		{
			// Uses the first array. The ASCII array holds identical bytes and the EBCDIC array
			// holds different ones.
			base.initEyecatcher(rfpVB_ID_ACTIVATE_INOUT);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.LineNumberTable(new byte[]{14, 109})]
		protected internal RfpACTIVATESPIINOUT(com.ibm.mq.jmqi.JmqiEnvironment env, byte[] buffer, int offset, int spiVersion):base(env, buffer, offset, spiVersion)
		{
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.LineNumberTable(new byte[]{159, 133, 101, 103, 249, 83, 127, 0, 127, 0})]
		static RfpACTIVATESPIINOUT()
		{
			// The verb-structure statics are set up before the identifier arrays are assigned.
			com.ibm.mq.jmqi.remote.rfp.spi.RfpVERBSTRUCT.InitStaticsVerbStruct();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpACTIVATESPIINOUT", "static", "SCCS id", sccsid);
			rfpVB_ID_ACTIVATE_INOUT = new byte[]{83, 80, 65, 85};
			rfpVB_ID_ACTIVATE_INOUT_ASCII = new byte[]{83, 80, 65, 85};
			rfpVB_ID_ACTIVATE_INOUT_EBCDIC = new byte[]{226, 215, 193, 228};
		}
	}
	/// <summary>
	/// Version 0 layout: 4 bytes shorter than the base, and it reports a constant length of -1.
	/// </summary>
	[global::IKVM.Attributes.SourceFile("RfpACTIVATESPIINOUT.java")]
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Super)]
	sealed class RfpACTIVATESPIINOUT_V0 : com.ibm.mq.jmqi.remote.rfp.spi.RfpACTIVATESPIINOUT
	{
		
		/// <summary>
		/// The body is empty; calling it triggers this class's static constructor.
		/// </summary>
		public static void ForceStaticInit2()
		{
		}
        /// <summary>
        /// Fixes the SPI version passed to the base class at 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.LineNumberTable(new byte[]{100, 108})]
		protected internal RfpACTIVATESPIINOUT_V0(com.ibm.mq.jmqi.JmqiEnvironment env, byte[] buffer, int offset):base(env, buffer, offset, 0)
		{
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.LineNumberTable(new byte[]{159, 103, 130, 103, 223, 0, 162, 103, 182})]
		public override int  getLength(bool swap)
		{
			int iswap;
			if (swap)
				iswap = 1;
			else
				iswap = 0;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpACTIVATESPIINOUT_V0", "getLength(boolean)", new System.Object[]{ iswap == 1 ? true : false });
			int temp = -1;
		
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpACTIVATESPIINOUT_V0", "getLength(boolean)", temp);
			return temp;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.LineNumberTable(new byte[]{125, 98, 103, 187})]
		public override int  getStructSize()
		{
			// 8 bytes, which is 4 fewer than the 12 that RfpACTIVATESPIINOUT reports.
			int temp = 8;
		
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpACTIVATESPIINOUT_V0", "getStructSize()", "getter", temp);
			return temp;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.LineNumberTable(new byte[]{159, 109, 133, 103, 187})]
		static RfpACTIVATESPIINOUT_V0()
		{
			// Calling the base ForceStaticInit runs the RfpACTIVATESPIINOUT static constructor, so
			// the eyecatcher arrays are set before this class is used.
			com.ibm.mq.jmqi.remote.rfp.spi.RfpACTIVATESPIINOUT.ForceStaticInit();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpACTIVATESPIINOUT_V0", "static", "SCCS id", sccsid);
		}
	}
	/// <summary>
	/// Version 1 layout. It overrides nothing, so it reports the 12-byte size from
	/// RfpACTIVATESPIINOUT and takes getLength from the verb-structure base.
	/// </summary>
	[global::IKVM.Attributes.SourceFile("RfpACTIVATESPIINOUT.java")]
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Super)]
	sealed class RfpACTIVATESPIINOUT_V1 : com.ibm.mq.jmqi.remote.rfp.spi.RfpACTIVATESPIINOUT
	{
		
		public static void ForceStaticInit3()
		{
		}
        /// <summary>
        /// Fixes the SPI version passed to the base class at 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.LineNumberTable(new byte[]{160, 89, 108})]
		protected internal RfpACTIVATESPIINOUT_V1(com.ibm.mq.jmqi.JmqiEnvironment env, byte[] buffer, int offset):base(env, buffer, offset, 1)
		{
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.LineNumberTable(new byte[]{159, 96, 133, 103, 187})]
		static RfpACTIVATESPIINOUT_V1()
		{
			// Follows the same static order as V0: the base statics first, then this class's SCCS
			// id trace.
			com.ibm.mq.jmqi.remote.rfp.spi.RfpACTIVATESPIINOUT.ForceStaticInit();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpACTIVATESPIINOUT_V1", "static", "SCCS id", sccsid);
		}
	}
}
