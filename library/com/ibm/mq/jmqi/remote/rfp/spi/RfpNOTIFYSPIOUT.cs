using System;
using com.ibm.msg.client.commonservices.trace;
using IKVM.Attributes;
using IKVM.Runtime;
namespace com.ibm.mq.jmqi.remote.rfp.spi
{
	/// <summary>
	/// Contains a container for the various version of the RfpNOTIFYSPIOUT structure.
	/// </summary>
	public class RfpNOTIFYSPIOUT : RfpVERBSTRUCT
	{
		internal const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, " + "5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. " + "1999, 2011 All Rights Reserved. " + "US Government Users Restricted Rights - Use, duplication " + "or disclosure restricted by GSA ADP Schedule Contract with " + "IBM Corp.";
		
		
		/// <summary> Internal version string (SCCSID) used within the product.</summary>
		public new const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/rfp/spi/RfpNOTIFYSPIOUT.java";
		
		[Modifiers(Modifiers.Static | Modifiers.Private | Modifiers.Final)]
		private static byte[] rfpVB_ID_NOTIFY_OUT;
		[Modifiers(Modifiers.Static | Modifiers.Private | Modifiers.Final)]
		private static byte[] rfpVB_ID_NOTIFY_OUT_ASCII;
		[Modifiers(Modifiers.Static | Modifiers.Private | Modifiers.Final)]
		private static byte[] rfpVB_ID_SUBSCRIBE_OUT_EBCDIC;
		
		//---------------------------------------------------------
		//
		//   FUNCTIONS
		//
		//---------------------------------------------------------
		
		/// <summary> Ensures that the static initialization of this class has run.</summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void EnsureNotifyOutInitialized()
		{
		}
		
		/// <summary> Obtain an instance of an RfpNOTIFYSPIOUT object based upon the target 
		/// version and the buffer provided.
		/// The function will return an object that represents the required version 
		/// of the RfpNOTIFYSPIOUT and overlay the supplied buffer at the offset given. Each object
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
		[LineNumberTable(new byte[] { 18, 103, 223, 21, 143, 99, 211, 105, 162, 137, 106, 130, 103, 199, 103, 176 })]
        public static RfpNOTIFYSPIOUT getInstance(JmqiEnvironment env, com.ibm.mq.jmqi.remote.impl.RemoteSession remoteSession, byte[] buffer, int offset, int targetVersion)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jmqi.remote.rfp.spi.RfpNOTIFYSPIOUT", "getInstance(JmqiEnvironment,RemoteSession,byte [ ],int,int)", new System.Object[]{env, remoteSession, buffer, java.lang.Integer.valueOf(offset), java.lang.Integer.valueOf(targetVersion)});
			}
			
			// We use the spi structure from the hClt since we know there will only
			// ever be one with that numeric value. The classes RfpHCONNSPIIN ad
			// RfpHCONNSPIOUT are packaged together but the strucure id will still vary.
			
			// When implementing a new target version, copy this
			//  block - and modify as required.
			RfpNOTIFYSPIOUT rfp = (RfpNOTIFYSPIOUT) remoteSession.getSpiStruct(11, 2);
			// The cached instance is reused whatever targetVersion is passed later, so the version
			// chosen on the first call for a session stays fixed for that session.
			if (rfp == null)
			{
				// Version 0 gets its own layout; version 1 and any other value get the base class
				// as version 1, since no separate version 1 layout is shown.
				switch (targetVersion)
				{
					
					case 0:  rfp = new RfpNOTIFYSPIOUT_V0(env, buffer, offset); break;
					
					case 1:  rfp = new RfpNOTIFYSPIOUT_V1(env, buffer, offset); break;
					
					default:  rfp = new RfpNOTIFYSPIOUT_V1(env, buffer, offset); break;
					
				}
				// The key (11, 2) must stay distinct from the IN (11, 1) and INOUT (11, 0) keys so
				// lookups never return the wrong structure type.
				remoteSession.putSpiStruct(11, 2, rfp);
			}
			else
			{
				// The shared instance is moved to the new buffer and offset; callers must not keep
				// relying on the old position.
				rfp.setRfpBuffer(buffer);
				rfp.setRfpOffset(offset);
			}
			
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jmqi.remote.rfp.spi.RfpNOTIFYSPIOUT", "getInstance(JmqiEnvironment,RemoteSession,byte [ ],int,int)", rfp);
			}
			
			return rfp;
		}
		// This structure defines the attributes and methods that
		// are present in all versions of the NOTIFYSPIOUT structure.
		
		/// <summary> Set the eyecatcher for the structure.
		/// </summary>
		[LineNumberTable(new byte[] { 61, 109 })]
		public virtual void  initEyecatcher()
		{
			// Writes the four-byte "SPNO" marker that identifies this structure in the buffer.
			base.initEyecatcher(rfpVB_ID_NOTIFY_OUT);
		}
		
		//---------------------------------------------------------
		//
		//   CONSTRUCTORS
		//
		//---------------------------------------------------------
		
		/// <summary> Constructs a new RfpNOTIFYSPIOUT object.
		/// 
		/// </summary>
		/// <param name="env">- JmqiEnvironment,
		/// </param>
		/// <param name="buffer">data buffer in which the RfpNOTIFYSPIOUT object resides.
		/// </param>
		/// <param name="offset">offset into the data buffer at which the RfpNOTIFYSPIOUT object
		/// begins.
		/// </param>
		/// <param name="spiVersion">The Version of the SPI structure to create.
		/// 
		/// </param>
		[LineNumberTable(new byte[] { 3, 109 })]
        protected internal RfpNOTIFYSPIOUT(JmqiEnvironment env, byte[] buffer, int offset, int spiVersion):base(env, buffer, offset, spiVersion)
		{
		}
		#region Static constructor
		//---------------------------------------------------------
		//
		//   INITIALIZER
		//
		//---------------------------------------------------------
		[LineNumberTable(new byte[] { 159, 135, 165, 103, 249, 160, 69, 159, 0, 159, 0 })]
		static RfpNOTIFYSPIOUT()
		{
			// Base statics are initialised first so the base class is ready before this class
			// traces or builds its markers.
			RfpVERBSTRUCT.InitStaticsVerbStruct();
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpNOTIFYSPIOUT", "static", "SCCS id", sccsid);
			}
			{
				
				
				// Plain and ASCII markers are identical; the EBCDIC bytes encode the same letters,
				// and only the plain form is written by initEyecatcher.
				rfpVB_ID_NOTIFY_OUT = new byte[]{(byte) (sbyte) (Char.Parse("S")), (byte) (sbyte) (Char.Parse("P")), (byte) (sbyte) (Char.Parse("N")), (byte) (sbyte) (Char.Parse("O"))};
				rfpVB_ID_NOTIFY_OUT_ASCII = new byte[]{(byte) (sbyte) (Char.Parse("S")), (byte) (sbyte) (Char.Parse("P")), (byte) (sbyte) (Char.Parse("N")), (byte) (sbyte) (Char.Parse("O"))};
				rfpVB_ID_SUBSCRIBE_OUT_EBCDIC = new byte[]{ 0xE2, 0xD7, 0xD5, 0xD6 };
				
			}
		}
		#endregion
	}
    
    /// <summary>
    /// Version 0 reply layout: an 8-byte structure that reports its length as -1.
    /// </summary>
    [SourceFile("RfpNOTIFYSPIOUT.java")]
    [Modifiers(Modifiers.Super)]
    sealed class RfpNOTIFYSPIOUT_V0 : RfpNOTIFYSPIOUT
    {
        /// <summary> Ensures that the static initialization of this class has run.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public static void EnsureNotifyOutV0Initialized()
        {
        }
        
        #region Constructors
        [LineNumberTable(new byte[] { 82, 108 })]
        protected internal RfpNOTIFYSPIOUT_V0(JmqiEnvironment @base, byte[] buffer, int offset) : base(@base, buffer, offset, 0)
        {
        }
        #endregion
        
        #region Methods
        [LineNumberTable(new byte[] { 159, 107, 66, 103, 223, 0, 162, 103, 182 })]
        public override int getLength(bool @base)
        {
            // The flag only feeds the trace; the result does not depend on it.
            int primitive = (@base == true ? 1 : 0);
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpNOTIFYSPIOUT_V0", "getLength(boolean)", new System.Object[]{java.lang.Boolean.valueOf(primitive != 0)});
            }
            // Always -1 for this version, whatever the flag.
            int i = - 1;
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpNOTIFYSPIOUT_V0", "getLength(boolean)", java.lang.Integer.valueOf(i));
            }
            return i;
        }
        
        /// <summary> Obtain the length of the structure.
        /// 
        /// </summary>
        /// <returns> The length of the structure.
        /// </returns>
        [LineNumberTable(new byte[] { 107, 98, 103, 187 })]
        public override int getStructSize()
        {
            // Fixed 8-byte size for this version.
            int i = 8;
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpNOTIFYSPIOUT_V0", "getStructSize()", "getter", java.lang.Integer.valueOf(i));
            }
            return i;
        }
        #endregion
        #region Static constructor
        
        [LineNumberTable(new byte[] { 159, 113, 101, 103, 187 })]
        static RfpNOTIFYSPIOUT_V0()
        {
            // Forces the parent's static setup, including its markers, to run before this class is
            // used.
            com.ibm.mq.jmqi.remote.rfp.spi.RfpNOTIFYSPIOUT.EnsureNotifyOutInitialized();
            if (Trace.isOn)
            {
                Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpNOTIFYSPIOUT_V0", "static", "SCCS id", sccsid);
            }
        }
        #endregion
    }
}
