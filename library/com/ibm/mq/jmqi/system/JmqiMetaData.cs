/*
 * Holds the characteristics a connected queue manager reports (structure version, a bitmask of
 * supported features, a command level and a 48-character level string) and converts them to and
 * from a fixed 64-byte buffer layout. writeToBuffer and readFromBuffer walk the same fields in the
 * same order at the same widths, each advancing an offset and returning the position just past the
 * block so that callers can chain further structures after it. Both take their data converter from
 * env, so env must be a JmqiSystemEnvironment. readFromBuffer rejects a block whose first four
 * bytes are not the expected structure id. The getters and setters expose the fields and emit
 * trace data when tracing is on.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi.@internal;
namespace com.ibm.mq.jmqi.system
{
	// A JmqiMetaData object identifies characteristics of the queue manager with
	// whom the JmqiEnvironment is connected.
	public class JmqiMetaData : AbstractMqiStructure
	{
		/// <summary>
		/// Calling this empty static method makes the runtime run this class's static constructor
		/// first, the same way the static constructor below uses the base class's method.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		new static public void TriggerStaticInit()
		{
		}

		// SCCS info
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		public const string sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/system/JmqiMetaData.java";
		
		/// <summary>
		/// Four characters including the trailing space, matching SIZEOF_STRUCID; readFromBuffer
		/// compares the decoded id against this exact string.
		/// </summary>
		private const string STRUC_ID = "JMD ";
		public const int    VERSION_1 = 1;
		public const int    CURRENT_VERSION = VERSION_1;
		
		/// <summary>
		/// Field widths in bytes, in serialization order; they add up to the 64-byte block size
		/// that getSizeV1 returns.
		/// </summary>
		private const int SIZEOF_STRUCID     = 4;
		private const int SIZEOF_VERSION     = 4;
		private const int SIZEOF_FLAGS       = 4;
		private const int SIZEOF_CMDLEVEL    = 4;
		private const int SIZEOF_CMVCLEVEL   = 48;

		// ISUPPORT flags
		// It is a feature flag, not a set of versions.
		public const int ISUPPORT_SPICONNECT = 0x0001;  // Queue manager supports SPI Connect function
		/// <summary>
		/// The values are distinct bits, so they combine in flags, for example 0x0001 | 0x0004 =
		/// 0x0005 for SPI Connect plus SPI Get, and each one is tested with flags &amp; ISUPPORT_x
		/// != 0.
		/// </summary>
		public const int ISUPPORT_SPIPUT = 0x0002;  // Queue manager supports SPI Put function
		public const int ISUPPORT_SPIGET = 0x0004;  // Queue manager supports SPI Get function
		public const int ISUPPORT_SPISYNCPOINT = 0x0008;  // Queue manager supports SPI SyncPoint function
		public const int ISUPPORT_SPIACTIVATEMESSAGE = 0x0010;  // Queue manager supports SPI ActivateMessage function

		public const int ISUPPORT_SPISUBSCRIBE = 0x0020;  // Queue manager supports SPI Subscribe function
		public const int ISUPPORT_SPIUNSUBSCRIBE = 0x0040;  // Queue manager supports SPI Unsubscribe function
		public const int ISUPPORT_SPINOTIFY = 0x0080;  // Queue manager supports SPI notifications support
		public const int ISUPPORT_MESSAGE_HANDLE = 0x0100;  // Queue manager supports message handle support

		// Values
		private int    version;
		/// <summary>
		/// Bitmask of ISUPPORT_ values, filled from the buffer by readFromBuffer or by setFlags.
		/// </summary>
		private int    flags;
		private int    cmdLevel;
		/// <summary>
		/// Null until setCmvcLevel or readFromBuffer assigns it; the constructor does not set it.
		/// </summary>
		private String cmvcLevel;

		// Methods
		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]{110, 103, 187, 103})]
		public override void setVersion(int version)
		{
			// Any int is stored without being checked against CURRENT_VERSION, and the buffer
			// layout does not change with the version.
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.system.JmqiMetaData", "setVersion(int)", "setter", version);
			
			this.version = version;
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]{160, 79, 103, 187})]
		public virtual String getCmvcLevel()
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.system.JmqiMetaData", "getCmvcLevel()", "getter", cmvcLevel);
			
			return cmvcLevel;
		}

		[Throws(new String[] {"com.ibm.mq.jmqi.JmqiException"})]
		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(252)]
		public override int getRequiredBufferSize(int ptrSize, JmqiCodepage cp)
		{
			// Always 64 bytes; neither ptrSize nor the codepage affects the size, because every
			// field has a fixed width.
			return(getSizeV1(ptrSize));
		}

		[Throws(new String[] {"com.ibm.mq.jmqi.JmqiException"})]
		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]{159, 77, 99, 98, 177, 114, 164, 111, 164, 111, 164, 111, 164, 116, 133})]
		public override int writeToBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
			// The byte order of the three integer fields follows swap.
			int swapped = (swap) ? 1 : 0;
			int currentOffset = offset;
			// The cast throws InvalidCastException if env is any other kind of environment.
			JmqiDC dc = ((JmqiSystemEnvironment) env).getDC();

			// The write order must match readFromBuffer exactly, or a round trip would place
			// values in the wrong fields.
			dc.writeMQField(JmqiMetaData.STRUC_ID, buffer, currentOffset, SIZEOF_STRUCID, cp, tls);
			currentOffset += SIZEOF_STRUCID;
			dc.writeI32(version, buffer, currentOffset, swapped == 1);
			currentOffset += SIZEOF_VERSION;
			dc.writeI32(flags, buffer, currentOffset, swapped == 1);
			currentOffset += SIZEOF_FLAGS;
			dc.writeI32(cmdLevel, buffer, currentOffset, swapped == 1);
			currentOffset += SIZEOF_CMDLEVEL;
			dc.writeMQField(cmvcLevel, buffer, currentOffset, SIZEOF_CMVCLEVEL, cp, tls);
			currentOffset += SIZEOF_CMVCLEVEL;

			// Returns offset + 64, for example 16 becomes 80, which is where the next structure
			// begins.
			return(currentOffset);
		}

		[Throws(new String[] {"com.ibm.mq.jmqi.JmqiException"})]
		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
		                                                           	{
		                                                           		159, 69, 99, 98, 177, 110, 109, 154, 103, 178, 136, 164, 111, 164, 111, 164, 
		                                                           		111, 164, 116, 113, 133
		                                                           	})]
		public override int readFromBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
			int     swapped = (swap) ? 1 : 0;
			int     currentOffset = offset;
			JmqiDC  dc = ((JmqiSystemEnvironment) env).getDC();
			String  id;
			
			// The id is decoded with the same codepage as the text fields.
			id = dc.readMQField(buffer, currentOffset, SIZEOF_STRUCID, cp, tls);
			// On a mismatch the exception is thrown before any field is assigned, so the object
			// keeps its previous values.
			if (!id.Equals(JmqiMetaData.STRUC_ID))
			{
				JmqiException ex = new JmqiException(env, 
				                                     JmqiException.NO_AMQ_MESSAGE,
				                                     null,
				                                     com.ibm.mq.constants.MQConstants.MQCC_FAILED,
				                                     6107,
				                                     null);
				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.mq.jmqi.system.JmqiMetaData", "readFromBuffer(byte[],int,int,boolean,JmqiCodepage,JmqiTls )", ex);
				throw ex;
			}
			currentOffset += SIZEOF_STRUCID;
			
			version = dc.readI32(buffer, currentOffset, swapped == 1);
			currentOffset += SIZEOF_VERSION;
			flags = dc.readI32(buffer, currentOffset, swapped == 1);
			currentOffset += SIZEOF_FLAGS;
			cmdLevel = dc.readI32(buffer, currentOffset, swapped == 1);
			currentOffset += SIZEOF_CMDLEVEL;
			cmvcLevel = dc.readMQField(buffer, currentOffset, SIZEOF_CMVCLEVEL, cp, tls);
			// Removes leading and trailing whitespace, so filler in the 48-byte field does not
			// reach getCmvcLevel; for example "abc" followed by spaces becomes "abc".
			cmvcLevel = cmvcLevel.Trim();
			currentOffset += SIZEOF_CMVCLEVEL;
			
		    return(currentOffset);
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]{121, 103, 191, 1})]
		public virtual int getCmdLevel()
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.system.JmqiMetaData", "getCmdLevel()", "getter", cmdLevel);
			
			return cmdLevel;
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]{86, 103, 187, 103})]
		public virtual void setFlags(int flags)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.system.JmqiMetaData", "setFlags(int)", "setter", flags);
			
			this.flags = flags;
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]{160, 102, 103, 190, 99, 103, 149})]
		new public static int getSizeV1(int ptrSize)
		{
			int size;

			if (Trace.isOn)
				Trace.entry("com.ibm.mq.jmqi.system.JmqiMetaData", "getSizeV1(int)", ptrSize);

			// 4 + 4 + 4 + 4 + 48 = 64, regardless of ptrSize.
			size  = SIZEOF_STRUCID + SIZEOF_VERSION + SIZEOF_FLAGS + SIZEOF_CMDLEVEL + SIZEOF_CMVCLEVEL;

			if (Trace.isOn)
				Trace.exit("com.ibm.mq.jmqi.system.JmqiMetaData", "getSizeV1(int)", size);
			return size;
		}

		// Construct a JmqiMetaData object
		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]{60, 233, 55, 231, 74, 103, 186, 103, 146})]
		public JmqiMetaData(JmqiEnvironment env) : base(env)
		{
			// Only version is given a starting value; flags and cmdLevel stay 0 and cmvcLevel
			// stays null until they are set or read.
			version = VERSION_1;
			
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.system.JmqiMetaData", "<init>(JmqiEnvironment)", env);
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.system.JmqiMetaData", "<init>(JmqiEnvironment)");
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]{75, 103, 191, 1})]
		public virtual int getFlags()
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.system.JmqiMetaData", "getFlags()", "getter", flags);
			
			return flags;
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]{98, 103, 191, 1})]
		public override int getVersion()
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.system.JmqiMetaData", "getVersion()", "getter", version);
			
			return version;
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]{160, 68, 103, 187, 103})]
		public virtual void setCmdLevel(int cmdLevel)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.system.JmqiMetaData", "setCmdLevel(int)", "setter", cmdLevel);
			
			this.cmdLevel = cmdLevel;
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]{160, 90, 103, 182, 103})]
		public virtual void setCmvcLevel(String cmvcLevel)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.system.JmqiMetaData", "setCmvcLevel(String)", "setter", cmvcLevel);
			
			this.cmvcLevel = cmvcLevel;
		}

		[Throws(new String[] {"com.ibm.mq.jmqi.JmqiException"})]
		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]{160, 120, 103, 191, 4, 135, 103, 182})]
		public virtual int getSize(JmqiEnvironment env, int ptrSize)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.system.JmqiMetaData", "getSize(JmqiEnvironment,int)", env, ptrSize);
			
			// Delegates to getSizeV1; the env argument is only traced, so the result is always 64.
			int i = getSizeV1(ptrSize);
			
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.system.JmqiMetaData", "getSize(JmqiEnvironment,int)", i);
			
			return i;
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]{160, 223, 113, 113, 113, 115})]
		public override void addFieldsToFormatter(JmqiStructureFormatter fmt)
		{
			// Field labels are passed in declaration order, which is the order in which the
			// formatter receives them.
			fmt.add("version", version);
			fmt.add("flags", flags);
			fmt.add("cmdLevel", cmdLevel);
			fmt.add("cmvcLevel", cmvcLevel);
		}

		[LineNumberTable(new byte[]{159, 130, 101, 103, 187})]
		static JmqiMetaData()
		{
			// Runs the base structure's static initialization before this class traces its SCCS
			// id.
			AbstractMqiStructure.TriggerStaticInit();
			if (Trace.isOn)
				Trace.data("com.ibm.mq.jmqi.system.JmqiMetaData", "static", "SCCS id", sccsid1);
		}
    }
}
