using System;
using com.ibm.msg.client.commonservices.trace;
using IKVM.Attributes;
using IKVM.Runtime;
namespace com.ibm.mq.jmqi.remote.rfp.spi
{
	/// <summary>
	/// Contains a container for the various version of the RfpNOTIFYSPIINOUT structure.
	/// </summary>
	public abstract class RfpNOTIFYSPIINOUT : RfpVERBSTRUCT
	{
		internal const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, " + "5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. " + "2008, 2011 All Rights Reserved. " + "US Government Users Restricted Rights - Use, duplication " + "or disclosure restricted by GSA ADP Schedule Contract with " + "IBM Corp.";
		
		
		/// <summary> Internal version string (SCCSID) used within the product.</summary>
		public new const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/rfp/spi/RfpNOTIFYSPIINOUT.java";
		
		[Modifiers(Modifiers.Static | Modifiers.Private | Modifiers.Final)]
		private static byte[] rfpVB_ID_NOTIFY_INOUT;
		[Modifiers(Modifiers.Static | Modifiers.Private | Modifiers.Final)]
		private static byte[] rfpVB_ID_NOTIFY_INOUT_ASCII;
		[Modifiers(Modifiers.Static | Modifiers.Private | Modifiers.Final)]
		private static byte[] rfpVB_ID_NOTIFY_INOUT_EBCDIC;
		
		//---------------------------------------------------------
		//
		//   FUNCTIONS
		//
		//---------------------------------------------------------
		
		/// <summary> Ensures that the static initialization of this class has run.</summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void EnsureNotifyInoutInitialized()
		{
		}
		
		/// <summary> Obtain an instance of an RfpNOTIFYSPIINOUT object based upon the target 
		/// version and the buffer provided.
		/// The function will return an object that represents the required version 
		/// of the RfpNOTIFYSPIINOUT and overlay the supplied buffer at the offset given. Each object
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
		[LineNumberTable(new byte[] { 31, 103, 223, 21, 143, 99, 211, 105, 162, 137, 106, 130, 103, 199, 103, 176 })]
        public static RfpNOTIFYSPIINOUT getInstance(JmqiEnvironment env, com.ibm.mq.jmqi.remote.impl.RemoteSession remoteSession, byte[] buffer, int offset, int targetVersion)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jmqi.remote.rfp.spi.RfpNOTIFYSPIINOUT", "getInstance(JmqiEnvironment,RemoteSession,byte [ ],int,int)", new System.Object[]{env, remoteSession, buffer, java.lang.Integer.valueOf(offset), java.lang.Integer.valueOf(targetVersion)});
			}
			
			// We use the spi structure from the hClt since we know there will only
			// ever be one with that numeric value. The classes RfpHCONNSPIIN ad
			// RfpHCONNSPIOUT are packaged together but the strucure id will still vary.
			
			// When implementing a new target version, copy this
			//  block - and modify as required.
			RfpNOTIFYSPIINOUT rfp = (RfpNOTIFYSPIINOUT) remoteSession.getSpiStruct(11, 0);
			// The cached instance is reused whatever targetVersion is passed later, so the version
			// chosen on the first call for a session stays fixed for that session.
			if (rfp == null)
			{
				// Version 0 gets its own layout; 1 and any unknown or higher version fall back to
				// version 1, the newest layout here.
				switch (targetVersion)
				{
					
					case 0:  rfp = new RfpNOTIFYSPIINOUT_V0(env, buffer, offset); break;
					
					case 1:  rfp = new RfpNOTIFYSPIINOUT_V1(env, buffer, offset); break;
					
					default:  rfp = new RfpNOTIFYSPIINOUT_V1(env, buffer, offset); break;
					
				}
				// The key (11, 0) must stay distinct from the IN (11, 1) and OUT (11, 2) keys so
				// lookups never return the wrong structure type.
				remoteSession.putSpiStruct(11, 0, rfp);
			}
			else
			{
				// The shared instance is moved to the new buffer and offset instead of being
				// recreated; callers must not keep relying on the old position.
				rfp.setRfpBuffer(buffer);
				rfp.setRfpOffset(offset);
			}
			
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jmqi.remote.rfp.spi.RfpNOTIFYSPIINOUT", "getInstance(JmqiEnvironment,RemoteSession,byte [ ],int,int)", rfp);
			}
			
			return rfp;
		}
		
		/// <summary> Obtain the length of the structure.
		/// 
		/// </summary>
		/// <returns> The length of the structure.
		/// </returns>
		[LineNumberTable(new byte[] { 75, 103, 188 })]
		public override int getStructSize()
		{
			// Version 1 inherits this size of 12 bytes; version 0 overrides it with 8.
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpNOTIFYSPIINOUT", "getStructSize()", "getter", java.lang.Integer.valueOf(12));
			}
			return 12;
		}
		
		/// <summary> Set the eyecatcher for the structure.
		/// </summary>
		[LineNumberTable(new byte[] { 67, 109 })]
		public virtual void  initEyecatcher()
		{
			// Writes the four-byte "SPNU" marker that identifies this structure in the buffer.
			base.initEyecatcher(rfpVB_ID_NOTIFY_INOUT);
		}
		
		//---------------------------------------------------------
		//
		//   CONSTRUCTORS
		//
		//---------------------------------------------------------
		
		/// <summary> Constructs a new RfpNOTIFYSPIINOUT object.
		/// 
		/// </summary>
		/// <param name="env">- JmqiEnvironment,
		/// </param>
		/// <param name="buffer">data buffer in which the RfpNOTIFYSPIINOUT object resides.
		/// </param>
		/// <param name="offset">offset into the data buffer at which the RfpNOTIFYSPIINOUT object
		/// begins.
		/// </param>
		/// <param name="spiVersion">The Version of the SPI structure to create.
		/// 
		/// </param>
		[LineNumberTable(new byte[] { 16, 109 })]
        protected internal RfpNOTIFYSPIINOUT(JmqiEnvironment env, byte[] buffer, int offset, int spiVersion):base(env, buffer, offset, spiVersion)
		{
		}
		#region Static constructor
		//---------------------------------------------------------
		//
		//   INITIALIZER
		//
		//---------------------------------------------------------
		[LineNumberTable(new byte[] { 159, 133, 101, 103, 249, 83, 159, 0, 159, 0 })]
		static RfpNOTIFYSPIINOUT()
		{
			// Base statics are initialised first so the base class is ready before this class
			// traces or builds its markers.
			RfpVERBSTRUCT.InitStaticsVerbStruct();
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpNOTIFYSPIINOUT", "static", "SCCS id", sccsid);
			}
			{
				
				
				// Plain and ASCII markers are identical; the EBCDIC bytes encode the same letters,
				// and only the plain form is written by initEyecatcher.
				rfpVB_ID_NOTIFY_INOUT = new byte[]{(byte) (sbyte) (Char.Parse("S")), (byte) (sbyte) (Char.Parse("P")), (byte) (sbyte) (Char.Parse("N")), (byte) (sbyte) (Char.Parse("U"))};
				rfpVB_ID_NOTIFY_INOUT_ASCII = new byte[]{(byte) (sbyte) (Char.Parse("S")), (byte) (sbyte) (Char.Parse("P")), (byte) (sbyte) (Char.Parse("N")), (byte) (sbyte) (Char.Parse("U"))};
				rfpVB_ID_NOTIFY_INOUT_EBCDIC = new byte[]{ 0xE2, 0xD7, 0xD5, 0xE4 };
				
			}
		}
		#endregion
	}
    
    /// <summary>
    /// Version 0 layout: an 8-byte structure that reports its length as -1.
    /// </summary>
    [SourceFile("RfpNOTIFYSPIINOUT.java")]
    [Modifiers(Modifiers.Super)]
    sealed class RfpNOTIFYSPIINOUT_V0 : RfpNOTIFYSPIINOUT
    {
        /// <summary> Ensures that the static initialization of this class has run.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public static void EnsureNotifyInoutV0Initialized()
        {
        }
        
        #region Constructors
        [LineNumberTable(new byte[] { 102, 108 })]
        protected internal RfpNOTIFYSPIINOUT_V0(JmqiEnvironment @base, byte[] buffer, int offset) : base(@base, buffer, offset, 0)
        {
        }
        #endregion
        
        #region Methods
        [LineNumberTable(new byte[] { 159, 102, 66, 103, 223, 0, 162, 103, 182 })]
        public override int getLength(bool @base)
        {
            // The flag only feeds the trace; the result does not depend on it.
            int primitive = (@base == true ? 1 : 0);
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpNOTIFYSPIINOUT_V0", "getLength(boolean)", new System.Object[]{java.lang.Boolean.valueOf(primitive != 0)});
            }
            // Always -1 for this version, whatever the flag.
            int i = - 1;
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpNOTIFYSPIINOUT_V0", "getLength(boolean)", java.lang.Integer.valueOf(i));
            }
            return i;
        }
        
        /// <summary> Obtain the length of the structure.
        /// 
        /// </summary>
        /// <returns> The length of the structure.
        /// </returns>
        [LineNumberTable(new byte[] { 127, 98, 103, 187 })]
        public override int getStructSize()
        {
            // Version 0 is 8 bytes, 4 fewer than the 12 bytes of version 1.
            int i = 8;
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpNOTIFYSPIINOUT_V0", "getStructSize()", "getter", java.lang.Integer.valueOf(i));
            }
            return i;
        }
        #endregion
        #region Static constructor
        
        [LineNumberTable(new byte[] { 159, 108, 69, 103, 187 })]
        static RfpNOTIFYSPIINOUT_V0()
        {
            // Forces the parent's static setup, including its markers, to run before this class is
            // used.
            com.ibm.mq.jmqi.remote.rfp.spi.RfpNOTIFYSPIINOUT.EnsureNotifyInoutInitialized();
            if (Trace.isOn)
            {
                Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpNOTIFYSPIINOUT_V0", "static", "SCCS id", sccsid);
            }
        }
        #endregion
    }
    
    /// <summary>
    /// Version 1 layout: adds nothing of its own, so it takes its 12-byte size from the parent.
    /// </summary>
    [SourceFile("RfpNOTIFYSPIINOUT.java")]
    [Modifiers(Modifiers.Super)]
    sealed class RfpNOTIFYSPIINOUT_V1 : RfpNOTIFYSPIINOUT
    {
        /// <summary> Ensures that the static initialization of this class has run.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public static void EnsureNotifyInoutV1Initialized()
        {
        }
        
        #region Constructors
        [LineNumberTable(new byte[] { 160, 91, 108 })]
        protected internal RfpNOTIFYSPIINOUT_V1(JmqiEnvironment @base, byte[] buffer, int offset) : base(@base, buffer, offset, 1)
        {
        }
        #endregion
        #region Static constructor
        
        [LineNumberTable(new byte[] { 159, 95, 69, 103, 187 })]
        static RfpNOTIFYSPIINOUT_V1()
        {
            // Forces the parent's static setup to run before this class is used.
            com.ibm.mq.jmqi.remote.rfp.spi.RfpNOTIFYSPIINOUT.EnsureNotifyInoutInitialized();
            if (Trace.isOn)
            {
                Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpNOTIFYSPIINOUT_V1", "static", "SCCS id", sccsid);
            }
        }
        #endregion
    }
    
    /// <summary>
    /// Version 1 notify request: options at 12, reason at 16, a 24-byte connection id at 20, for 44
    /// bytes in all.
    /// </summary>
    [SourceFile("RfpNOTIFYSPIIN.java")]
    [Modifiers(Modifiers.Super)]
    sealed class RfpNOTIFYSPIIN_V1 : RfpNOTIFYSPIIN
    {
        //offsets in the byte structure  for members
        private const int OPTIONS_OFFSET = 12;
        
        /// <summary>
        /// Options take 4 bytes from 12, so reason starts at 16.
        /// </summary>
        private const int REASON_OFFSET = 16;
        
        /// <summary>
        /// Reason takes 4 bytes from 16, so the connection id starts at 20 and ends at 44.
        /// </summary>
        private const int CONNECTIONID_OFFSET = 20;
        
        /// <summary> Ensures that the static initialization of this class has run.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public static void EnsureNotifyInV1Initialized()
        {
        }
        
        #region Constructors
        [LineNumberTable(new byte[] { 98, 108 })]
        protected internal RfpNOTIFYSPIIN_V1(JmqiEnvironment @base, byte[] buffer, int offset) : base(@base, buffer, offset, 1)
        {
        }
        #endregion
        
        #region Methods
        /// <summary> 
        /// Sets the options field.
        /// 
        /// </summary>
        /// <param name="options">specifies the value to which to set the options field.
        /// </param>
        [LineNumberTable(new byte[] { 159, 103, 130, 103, 191, 9, 188, 103, 178 })]
        public override void setOptions(int options, bool primitive)
        {
            int primitive_1_ = (primitive == true ? 1 : 0);
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpNOTIFYSPIIN_V1", "setOptions(int,boolean)", new System.Object[]{java.lang.Integer.valueOf(options), java.lang.Boolean.valueOf(primitive_1_ != 0)});
            }
            // The bool passed to the 32-bit writer is the caller's flag and selects how the value
            // is encoded; offset 12 is relative to the structure start.
            Int32Codec.writeI32(options, buffer, offset + 12, primitive_1_ != 0);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpNOTIFYSPIIN_V1", "setOptions(int,boolean)");
            }
        }
        
        /// <summary> 
        /// Sets the reason field.
        /// </summary>
        /// <param name="reason">specifies the value to which to set the reason field.
        /// </param>
        [LineNumberTable(new byte[] { 159, 98, 98, 103, 191, 9, 188, 103, 178 })]
        public override void setReason(int reason, bool primitive)
        {
            int primitive_2_ = (primitive == true ? 1 : 0);
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpNOTIFYSPIIN_V1", "setReason(int,boolean)", new System.Object[]{java.lang.Integer.valueOf(reason), java.lang.Boolean.valueOf(primitive_2_ != 0)});
            }
            // Same encoding rule as the options field, written 4 bytes further at offset 16.
            Int32Codec.writeI32(reason, buffer, offset + 16, primitive_2_ != 0);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpNOTIFYSPIIN_V1", "setReason(int,boolean)");
            }
        }
        
        /// <summary> 
        /// Sets the ConnectionId field.
        /// 
        /// </summary>
        /// <param name="connectionId">specifies the value to which to set the ConnectionId field.
        /// </param>
        [LineNumberTable(new byte[] { 160, 80, 103, 182, 154 })]
        public override void  setConnectionId(byte[] connectionId)
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpNOTIFYSPIIN_V1", "setConnectionId(byte [ ])", "setter", connectionId);
            }
            // Exactly 24 bytes are copied, so connectionId must hold at least 24 bytes; the buffer
            // must have room up to offset + 44.
            Array.Copy(connectionId, 0, buffer, offset + 20, 24);
        }
        
        /// <summary> 
        /// Obtain the length of the structure.
        /// 
        /// </summary>
        /// <returns> The length of the structure.
        /// </returns>
        [LineNumberTable(new byte[] { 160, 93, 99, 103, 187 })]
        public override int getStructSize()
        {
            // 20 bytes before the connection id plus its 24 bytes gives 44.
            int i = 44;
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpNOTIFYSPIIN_V1", "getStructSize()", "getter", java.lang.Integer.valueOf(i));
            }
            return i;
        }
        #endregion
        #region Static constructor
        
        [LineNumberTable(new byte[] { 159, 110, 101, 103, 187 })]
        static RfpNOTIFYSPIIN_V1()
        {
            // Forces the parent's static setup, including its markers, to run before this class is
            // used.
            RfpNOTIFYSPIIN.EnsureNotifyInInitialized();
            if (Trace.isOn)
            {
                Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpNOTIFYSPIIN_V1", "static", "SCCS id", sccsid);
            }
        }
        #endregion
    }
}
