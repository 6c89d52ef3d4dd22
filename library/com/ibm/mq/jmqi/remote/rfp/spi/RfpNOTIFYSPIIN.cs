using System;
using com.ibm.msg.client.commonservices.trace;
using IKVM.Attributes;
namespace com.ibm.mq.jmqi.remote.rfp.spi
{
	/// <summary>
	/// Contains a container for the various version of the RfpNOTIFYSPIIN structure.
	/// </summary>
	public abstract class RfpNOTIFYSPIIN : RfpVERBSTRUCT
	{
		internal const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, " + "5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. " + "1999, 2011 All Rights Reserved. " + "US Government Users Restricted Rights - Use, duplication " + "or disclosure restricted by GSA ADP Schedule Contract with " + "IBM Corp.";
		
		
		/// <summary> Internal version string (SCCSID) used within the product.</summary>
		public new const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/rfp/spi/RfpNOTIFYSPIIN.java";
		
		/// <summary>
		/// Filled once by the static constructor and not reassigned afterwards.
		/// </summary>
		[Modifiers(Modifiers.Static | Modifiers.Private | Modifiers.Final)]
		private static byte[] rfpVB_ID_NOTIFY_IN;
		[Modifiers(Modifiers.Static | Modifiers.Private | Modifiers.Final)]
		private static byte[] rfpVB_ID_NOTIFY_IN_ASCII;
		[Modifiers(Modifiers.Static | Modifiers.Private | Modifiers.Final)]
		private static byte[] rfpVB_ID_NOTIFY_IN_EBCDIC;
		
		//---------------------------------------------------------
		//
		//   FUNCTIONS
		//
		//---------------------------------------------------------
		
		/// <summary> Ensures that the static initialization of this class has run.</summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void EnsureNotifyInInitialized()
		{
		}
		
		/// <summary> Obtain an instance of an RfpNOTIFYSPIIN object based upon the target 
		/// version and the buffer provided.
		/// The function will return an object that represents the required version 
		/// of the RfpNOTIFYSPIIN and overlay the supplied buffer at the offset given. Each object
		/// exist once for a RemoteSession and will be re-overlayed as necessary.
		/// 
		/// 
		/// </summary>
		/// <param name="env">- JmqiEnvironment
		/// </param>
		/// <param name="remoteSession">- RemoteSession
		/// </param>
		/// <param name="buffer">- Buffer containing structure to overlay
		/// </param>
		/// <param name="offset">- offset within buffer that structure should be overlaYED
		/// </param>
		/// <param name="targetVersion">- Version required
		/// 
		/// </param>
		[LineNumberTable(new byte[] { 19, 103, 223, 21, 143, 99, 204, 137, 111, 130, 103, 199, 103, 176 })]
        public static RfpNOTIFYSPIIN getInstance(JmqiEnvironment env, com.ibm.mq.jmqi.remote.impl.RemoteSession remoteSession, byte[] buffer, int offset, int targetVersion)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jmqi.remote.rfp.spi.RfpNOTIFYSPIIN", "getInstance(JmqiEnvironment,RemoteSession,byte [ ],int,int)", new System.Object[]{env, remoteSession, buffer, java.lang.Integer.valueOf(offset), java.lang.Integer.valueOf(targetVersion)});
			}
			
			// We use the spi structure from the hClt since we know there will only
			// ever be one with that numeric value. The classes RfpHCONNSPIIN ad
			// RfpHCONNSPIOUT are packaged together but the strucure id will still vary.
			
			// When implementing a new target version, copy this
			//  block - and modify as required.
			RfpNOTIFYSPIIN rfp = (RfpNOTIFYSPIIN) remoteSession.getSpiStruct(11, 1);
			// The cached instance is reused whatever targetVersion is passed later, so the version
			// chosen on the first call for a session stays fixed for that session.
			if (rfp == null)
			{
				// Only one layout exists for this structure, so every targetVersion, including
				// unknown ones, maps to version 1.
				switch (targetVersion)
				{
					
					default:  rfp = new RfpNOTIFYSPIIN_V1(env, buffer, offset); break;
					
				}
				// The key (11, 1) must differ from the INOUT (11, 0) and OUT (11, 2) keys, or one
				// structure would be cast to another type on the next lookup.
				remoteSession.putSpiStruct(11, 1, rfp);
			}
			else
			{
				// Re-overlaying points the shared instance at the new buffer and offset; any
				// earlier holder of this instance now sees the new location too.
				rfp.setRfpBuffer(buffer);
				rfp.setRfpOffset(offset);
			}
			
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jmqi.remote.rfp.spi.RfpNOTIFYSPIIN", "getInstance(JmqiEnvironment,RemoteSession,byte [ ],int,int)", rfp);
			}
			
			return rfp;
		}
		
		// This structure defines the attributes and methods that
		// are present in all versions of the NOTIFYSPIIN structure.
		
		/// <summary> Sets the options field.
		/// 
		/// </summary>
		/// <param name="options">specifies the value to which to set the options field.
		/// </param>
		public abstract void  setOptions(int options, bool bPrimitive);
		
		/// <summary> Sets the reason field.
		/// 
		/// </summary>
		/// <param name="reason">specifies the value to which to set the reason field.
		/// </param>
		public abstract void  setReason(int reason, bool bPrimitive);
		
		/// <summary> Sets the ConnectionId field.
		/// 
		/// </summary>
		/// <param name="barr">specifies the value to which to set the ConnectionId field.
		/// </param>
		public abstract void setConnectionId(byte[] barr);
		
		/// <summary> Set the eyecatcher for the structure.
		/// </summary>
		[LineNumberTable(new byte[] { 58, 109 })]
        public virtual void  initEyecatcher()
		{
			// Writes the four-byte "SPNI" marker that identifies this structure in the buffer.
			base.initEyecatcher(rfpVB_ID_NOTIFY_IN);
		}
		
		//---------------------------------------------------------
		//
		//   CONSTRUCTORS
		//
		//---------------------------------------------------------
		
		/// <summary> Constructs a new RfpNOTIFYSPIIN object.
		/// 
		/// </summary>
		/// <param name="env">- JmqiEnvironment,
		/// </param>
		/// <param name="buffer">data buffer in which the RfpNOTIFYSPIIN object resides.
		/// </param>
		/// <param name="offset">offset into the data buffer at which the RfpNOTIFYSPIIN object
		/// begins.
		/// </param>
		/// <param name="spiVersion">The Version of the SPI structure to create.
		/// 
		/// </param>
		[LineNumberTable(new byte[] { 4, 109 })]
        protected internal RfpNOTIFYSPIIN(JmqiEnvironment env, byte[] buffer, int offset, int spiVersion):base(env, buffer, offset, spiVersion)
		{
		}
		#region Static constructor
		//---------------------------------------------------------
		//
		//   INITIALIZER
		//
		//---------------------------------------------------------
		[LineNumberTable(new byte[] { 159, 134, 69, 103, 249, 160, 65, 159, 0, 159, 0 })]
		static RfpNOTIFYSPIIN()
		{
			// Base statics are initialised first so the base class is ready before this class
			// traces or builds its markers.
			RfpVERBSTRUCT.InitStaticsVerbStruct();
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpNOTIFYSPIIN", "static", "SCCS id", sccsid);
			}
			{
				
				
				// The plain and ASCII markers hold the same bytes; the EBCDIC form encodes the
				// same four letters for EBCDIC peers, and only the plain form is written by
				// initEyecatcher.
				rfpVB_ID_NOTIFY_IN = new byte[]{(byte) (sbyte) (Char.Parse("S")), (byte) (sbyte) (Char.Parse("P")), (byte) (sbyte) (Char.Parse("N")), (byte) (sbyte) (Char.Parse("I"))};
				rfpVB_ID_NOTIFY_IN_ASCII = new byte[]{(byte) (sbyte) (Char.Parse("S")), (byte) (sbyte) (Char.Parse("P")), (byte) (sbyte) (Char.Parse("N")), (byte) (sbyte) (Char.Parse("I"))};
				rfpVB_ID_NOTIFY_IN_EBCDIC = new byte[]{ 0xE2, 0xD7, 0xD5, 0xC9 };
				
			}
		}
		#endregion
	}
}
