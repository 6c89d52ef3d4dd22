using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using com.ibm.msg.client.commonservices.trace;
using Trace = com.ibm.msg.client.commonservices.trace.Trace;

using com.ibm.mq.constants;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.@internal;

using String = System.String;

namespace com.ibm.mq.jmqi.system
{
	/// <summary>
	/// All MQI SPI verb invocations take an child of the
	/// SpiObject parent. This is a little different to the other MQI calls which take input as
	/// a plain old Java object (POJO). Several reasons exist for doing things this way.
	/// Efficiency is one, byte swapping is another. But the most important is the ability to
	/// pass the POJO of SpiObject structures to other non Java languages such as C++ and C#.
	/// See the documentation for each of the SpiObjects for more information.<br/>
	/// <br/>
	/// The important methods of this class is the writeToBuffer method.
	/// </summary>
	public class SpiOpenOptions:AbstractMqiStructure
	{
		// Statistical information (not to go public)
		public const String sccsid2 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/system/SpiOpenOptions.java";
		
		private const String lpiOPENOPT_STRUC_ID = "LPOO";
		
		// Sizes of the fields
		private const int SIZEOF_STRUCID = 4;
		private const int SIZEOF_VERSION = 4;
		private const int SIZEOF_OPTIONS = 4;
		private const int SIZEOF_LPIOPTIONS = 4;
		private const int SIZEOF_DEF_PERSISTENCE = 4;
		private const int SIZEOF_DEF_PUT_RESPONSE_TYPE = 4;
		private const int SIZEOF_DEF_READ_AHEAD = 4;
		private const int SIZEOF_PROPERTY_CONTROL = 4;
		private const int SIZEOF_MULTICAST = 4;
		private const int SIZEOF_AMS_FLAGS = 4;

		
		/// <summary>
		/// OpenConnectionOptions Structure version 1
		/// </summary>
		public const int lpiOPENOPT_VERSION_1 = 1;

		/// <summary>
		/// OpenConnectionOptions Structure version 2
		/// </summary>
		public const int lpiOPENOPT_VERSION_2 = 2;

		/// <summary>
		/// OpenConnectionOptions Structure version 3
		/// </summary>
		public const int lpiOPENOPT_VERSION_3 = 3;

		/// <summary>
		/// The current version.
		/// </summary>
		public const int lpiOPENOPTS_CURRENT_VERSION = 3;

		/// <summary>
		/// OpenConnectionOptions options flags
		/// </summary>
		public const int lpiOPENOPTS_NONE = 0x0;

		/// <summary>
		/// OpenConnectionOptions save care identity setting.
		/// Causes MQ to preserve the Identity Context handle after the first
		/// successful subsequent publish or put in the connection.
		/// Takes precedence over lpiOPENOPTS_SAVE_USER_CONTEXT.
		/// </summary>
		public const int lpiOPENOPTS_SAVE_IDENTITY_CTXT = 0x1;

		/// <summary>
		/// OpenConnectionOptions save users care setting.
		/// Causes MQ to preserve the Origin Context handle after the first
		///  successful subsequent publish or put in the connection.
		/// </summary>
		public const int lpiOPENOPTS_SAVE_ORIGIN_CTXT = 0x2;

		/// <summary>
		/// OpenConnectionOptions save users care setting.
		/// Causes MQ to preserve the User Context handle after the first
		/// successful subsequent publish or put in the connection.
		/// Is superceded by   lpiOPENOPTS_SAVE_IDENTITY_CTXT.
		/// </summary>
		public const int lpiOPENOPTS_SAVE_USER_CTXT = 0x4;

		/// <summary>
		/// OpenConnectionOptions multicast supported setting.
		/// Informs MQ the application is processing messages that may be multicast and
		/// has the ability to receive multicast acknowledgements.
		/// </summary>
		public const int lpiOPENOPTS_MULTICAST_SUPPORTED = 0x8;
		
		/// <summary>
		/// Controls whether the native client code will request an AMS policy if one is not supplied
		/// via SPI.
		/// </summary>
		public const int lpiOPENOPTS_REQUEST_AMS_POLICY = 0x20;

		private const int AMS_POLICY_VS_BUF_SIZE = 10240;

		// -------------------------------------------------------------------------	
		// Attributes
		
		private int version;
		private int options;
		private int lpiOptions;
		private int defPersistence;
		private int defPutResponseType;
		private int defReadAhead;
		private int propertyControl;
		private int multicast;
		private LpiCOMMINFO_ATTR_DATA commInfoAttrData;
		
		private int amsFlags;
		private MQCHARV amsPolicy;
		private String amsErrorQueue;
		
		
		static SpiOpenOptions()
		{
			if (Trace.isOn)
			{
				// This runs once when the type is first used, and only while tracing is enabled.
				Trace.data("com.ibm.mq.jmqi.system.SpiOpenOptions", "static", "SCCS id", sccsid2);
			}
		}
		
		/// <summary>
		/// Gets the connection options.
		/// </summary>
		/// <returns> The connection options. </returns>
		public virtual int getOptions()

		{

			if (Trace.isOn)
			{
				// MQOO_ names are decoded only for the trace text. The returned value is the raw
				// bit mask.
				Trace.data(this, "com.ibm.mq.jmqi.system.SpiOpenOptions", "getOptions()", "getter", Convert.ToString(options) + " (0x" + Convert.ToString(options, 16) + ")" + " - " + MQConstants.decodeOptions(options, "MQOO_.*"));
			}
			return options;

		}
		
		
		/// <summary>
		/// Sets the request version.
		/// </summary>
		/// <param name="version"> The request version. </param>
		public override void setVersion(int version)

		{

			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.SpiOpenOptions", "setVersion(int)", "setter", Convert.ToInt32(version));
			}
			// The value is not checked here. Versions other than 1 to 3 fail later, in getSize or
			// in the buffer methods.
			this.version = version;

		}
		

		// -------------------------------------------------------------------------	
		/// <summary>
		/// Gets the LPI options.
		/// </summary>
		/// <returns> The LPI options. </returns>
		public virtual int getLpiOptions()

		{

			if (Trace.isOn)
			{
				// Decoding the flags into names is done only while tracing is on, so it costs
				// nothing otherwise.
				String mode = decodeOptions(lpiOptions, "lpiOPENOPTS_");
				Trace.data(this, "com.ibm.mq.jmqi.system.SpiOpenOptions", "getLpiOptions()", "getter", Convert.ToString(lpiOptions) + " (0x" + Convert.ToString(lpiOptions, 16) + ")" + " - " + mode);
			}
			return lpiOptions;

		}

		/// <summary>
		/// Sets the LPI options.
		/// </summary>
		/// <param name="lpiOptions"> The LPI options. </param>
		public virtual void setLpiOptions(int lpiOptions)

		{

			if (Trace.isOn)
			{
				String mode = decodeOptions(lpiOptions, "lpiOPENOPTS_");

				Trace.data(this, "com.ibm.mq.jmqi.system.SpiOpenOptions", "setLpiOptions(int)", "setter", Convert.ToString(lpiOptions) + " (0x" + Convert.ToString(lpiOptions, 16) + ")" + " - " + mode);
			}
			// The lpiOPENOPTS_ flags are distinct bits and are meant to be combined with bitwise
			// OR. The value is stored as given.
			this.lpiOptions = lpiOptions;

		}

		
		/// <summary>
		/// Returns the size of the structure, excluding embedded structures.
		/// </summary>
		/// <param name="ptrSize">  the pointer size </param>
		// JAVADOC REVIEWED
		public static int getSizeV1(int ptrSize)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jmqi.system.SpiOpenOptions", "getSizeV1(int)", ptrSize);
			}
			// Calculate the field sizes plus the size of any padding required at the
			// start or end of the structure.
			int size = SpiOpenOptions.getFieldSizeV1();
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jmqi.system.SpiOpenOptions", "getSizeV1(int)", Convert.ToInt32(size));
			}
			return size;
		}

		/// <summary>
		/// Returns the size of the structure, excluding embedded structures.
		/// </summary>
		/// <param name="ptrSize">  the pointer size </param>
		// JAVADOC REVIEWED
		public static int getSizeV2(int ptrSize)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jmqi.system.SpiOpenOptions", "getSizeV2(int)", ptrSize);
			}
			int size = 0;


			// Calculate the field sizes plus the size of any padding required at the
			// start or end of the structure.
			size = getFieldSizeV2(ptrSize);

			// Add in padding for word alignment
			size += JmqiTools.padding(ptrSize, 0, 0, 0);

			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jmqi.system.SpiOpenOptions", "getSizeV2(int)", Convert.ToInt32(size));
			}
			return size;
		}


		/// <summary>
		/// Returns the size of the structure, excluding embedded structures.
		/// </summary>
		/// <param name="ptrSize">  the pointer size. </param>
		// JAVADOC REVIEWED
		public static int getSizeV3(int ptrSize)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jmqi.system.SpiOpenOptions", "getSizeV3(int)", ptrSize);
			}
			int size = 0;


			// Calculate the field sizes plus the size of any padding required at the
			// start or end of the structure.
			size = getFieldSizeV3(ptrSize);

			// Add in padding for word alignment
			size += JmqiTools.padding(ptrSize, 0, 0, 0);

			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jmqi.system.SpiOpenOptions", "getSizeV3(int)", Convert.ToInt32(size));
			}
			return size;
		}


		/// <summary>
		/// Returns the required buffer size for the data structure.
		/// </summary>
		/// <param name="ptrSize"> Pointer size, either MQCD_CLIENT_PTR_SIZE or MQCD_SERVER_PTR_SIZE </param>
		/// <param name="cp"> Codepage in which to read/write string data </param>
		/// <returns> The size of the buffer required to read/write this structure </returns>
		/// <exception cref="JmqiException"> If anything goes wrong </exception>
		public override int getRequiredBufferSize(int ptrSize, JmqiCodepage cp)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.system.SpiOpenOptions", "getRequiredBufferSize(int,JmqiCodepage)",
					ptrSize, cp);
			}

			// Size of SPI header fields + padding
			int size = getSize(env, version, ptrSize);

			// Only version 3 and later carry the AMS policy, whose variable-length data is added
			// on top of the fixed size from getSize.
			if (version >= lpiOPENOPT_VERSION_3)
			{
				size += amsPolicy.getRequiredBufferSize(ptrSize, cp);
			}


			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.system.SpiOpenOptions", "getRequiredBufferSize(int,JmqiCodepage)", Convert.ToInt32(size));
			}

			return size;
		}

		/// <summary>
		/// Serializes this object into a buffer.
		/// </summary>
		/// <param name="buffer"> Buffer to write into </param>
		/// <param name="offset"> Offset into that buffer at which to start writing </param>
		/// <param name="ptrSize"> Pointer size, either MQCD_CLIENT_PTR_SIZE or MQCD_SERVER_PTR_SIZE </param>
		/// <param name="swap"> Whether to byteswap integer fields </param>
		/// <param name="cp"> Codepage in which to read/write string data </param>
		/// <param name="tls"> For thread safety </param>
		/// <returns> The offset to the next free byte in buffer following what was written </returns>
		/// <exception cref="JmqiException"> If anything goes wrong </exception>
		public override int writeToBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
			int byteswap = swap ? 1 : 0;

			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.system.SpiOpenOptions", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new Object[]{buffer, offset, ptrSize, byteswap != 0, cp, tls});
			}
			JmqiDC dc = ((JmqiSystemEnvironment) env).getDC();
			// pos advances through the record as each field is written; originalOffset stays at
			// the record start because the AMS policy is written relative to it.
			int pos = offset;
			// Keep the initial position so we don't need to recalculate the offsets
			// for optional sub-structures later
			int originalOffset = offset;


			// ------------
			// Stuff common to all versions

			// Structure identifier & version
			dc.writeMQField(lpiOPENOPT_STRUC_ID, buffer, pos, SIZEOF_STRUCID, cp, tls);
			pos += SIZEOF_STRUCID;


			dc.writeI32(version, buffer, pos, byteswap != 0);
			pos += SIZEOF_VERSION;

			// OpenOptions/OpenAction
			dc.writeI32(options, buffer, pos, byteswap != 0);
			pos += SIZEOF_OPTIONS;

			// lpiOptions
			dc.writeI32(lpiOptions, buffer, pos, byteswap != 0);
			pos += SIZEOF_LPIOPTIONS;

			// defPersistence
			dc.writeI32(defPersistence, buffer, pos, byteswap != 0);
			pos += SIZEOF_DEF_PERSISTENCE;

			// defPutResponseType
			dc.writeI32(defPutResponseType, buffer, pos, byteswap != 0);
			pos += SIZEOF_DEF_PUT_RESPONSE_TYPE;

			// defReadAhead
			dc.writeI32(defReadAhead, buffer, pos, byteswap != 0);
			pos += SIZEOF_DEF_READ_AHEAD;

			// PropertyControl
			dc.writeI32(propertyControl, buffer, pos, byteswap != 0);
			pos += SIZEOF_PROPERTY_CONTROL;

			// Things we only do for version 2 and above
			if (version >= lpiOPENOPT_VERSION_2)
			{
				// Multicast
				dc.writeI32(multicast, buffer, pos, byteswap != 0);
				pos += SIZEOF_MULTICAST;


				// Add in padding for word alignment
				int padding = JmqiTools.padding(ptrSize, 0, 0, 0);
				// Clear the memory used by padding
				dc.clear(buffer, pos, padding);
				pos += padding;

				// The COMMINFO writer returns the number of bytes written, which is added to pos
				// rather than assigned to it.
				pos += commInfoAttrData.writeToBuffer(buffer, pos, ptrSize, byteswap != 0, cp, tls);
			}


			// Trailing padding on a version 2 structure
			if (version == lpiOPENOPT_VERSION_2)
			{
				int padding = JmqiTools.padding(ptrSize, 0, 0, 0);
				// Clear the memory used by padding
				dc.clear(buffer, pos, padding);
				pos += padding;
			}


			// Things we only do for version 3 and above
			if (version >= lpiOPENOPT_VERSION_3)
			{
				// Add in padding for word alignment
				int padding = JmqiTools.padding(ptrSize, 0, 0, 0);
				// Clear the memory used by padding
				dc.clear(buffer, pos, padding);
				pos += padding;

				// AMS flags
				dc.writeI32(amsFlags, buffer, pos, byteswap != 0);
				pos += SIZEOF_AMS_FLAGS;


				// ams Policy
				int amsPolicyOffset = pos;
				pos += MQCHARV.getSize(ptrSize);

				// Clear the space for the error queue name
				dc.clear(buffer, pos, MQConstants.MQ_Q_NAME_LENGTH);
				pos += MQConstants.MQ_Q_NAME_LENGTH;

				if (amsPolicyOffset > 0)
				{
					// The policy writer receives the record start, the descriptor slot and the
					// first free byte after the fixed fields. Its return value replaces pos, so
					// any policy data it appends counts toward the end of the record.
					pos = amsPolicy.writeToBuffer(buffer, originalOffset, amsPolicyOffset,
						pos, ptrSize, byteswap != 0, cp);
				}
			}

			// Trailing padding on a version 3 structure
			if (version == lpiOPENOPT_VERSION_3)
			{
				// Add in padding for word alignment
				int padding = JmqiTools.padding(ptrSize, 0, 0, 0);
				// Clear the memory used by padding
				dc.clear(buffer, pos, padding);
				pos += padding;
			}


			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.system.SpiOpenOptions", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", Convert.ToInt32(pos));
			}
			return pos;
		}

		/// <summary>
		/// Deserializes this object from a buffer.
		/// </summary>
		/// <param name="buffer"> Buffer to read from </param>
		/// <param name="offset"> Offset into that buffer at which to start reading </param>
		/// <param name="ptrSize"> Pointer size, either MQCD_CLIENT_PTR_SIZE or MQCD_SERVER_PTR_SIZE </param>
		/// <param name="swap"> Whether to byteswap integer fields </param>
		/// <param name="cp"> Codepage in which to read/write string data </param>
		/// <param name="tls"> For thread safety </param>
		/// <returns> The offset to the next unread byte in buffer following this structure </returns>
		/// <exception cref="JmqiException"> If anything goes wrong </exception>
		public override int readFromBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
			int byteswap = swap ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.system.SpiOpenOptions", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)",
						new Object[]{buffer, offset, ptrSize, byteswap != 0, cp, tls});
			}
			JmqiDC dc = ((JmqiSystemEnvironment) env).getDC();
			int pos = offset;
			// Keep the initial position so we don't need to recalculate the offsets
			// for optional sub-structures later
			int originalOffset = offset;

			// maxPos tracks the furthest byte used by variable-length data. -1 means no such data
			// was read, which is the case for versions 1 and 2.
			int maxPos = -1;

			// Read and check the structure id
			String strucId = dc.readMQField(buffer, pos, SIZEOF_STRUCID, cp, tls);
			// A record that does not start with the "LPOO" identifier is rejected with reason 6107
			// before any other field is read.
			if (!strucId.Equals(lpiOPENOPT_STRUC_ID))
			{
				// {0} is not a valid structure identifier
				JmqiException ex;
				// 6107 has no AMQ message text, so the exception carries the reason code alone.
				ex = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, MQConstants.MQCC_FAILED, 6107, null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jmqi.system.SpiOpenOptions", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", ex);
				}
				throw ex;
			}
			pos += SIZEOF_STRUCID;

			// Read version
			version = dc.readI32(buffer, pos, byteswap != 0);
			pos += SIZEOF_VERSION;

			// Read the options
			options = dc.readI32(buffer, pos, byteswap != 0);
			pos += SIZEOF_OPTIONS;

			// Read the lpiOptions
			lpiOptions = dc.readI32(buffer, pos, byteswap != 0);
			pos += SIZEOF_LPIOPTIONS;

			// Read the defaults that need paseeing to the MQ agent.
			// -1 means not yet set ie not known, meaning that persistence and threshold from elsewhere
			// are used
			// read defPersistence
			defPersistence = dc.readI32(buffer, pos, byteswap != 0);
			pos += SIZEOF_DEF_PERSISTENCE;

			defPutResponseType = dc.readI32(buffer, pos, byteswap != 0);
			pos += SIZEOF_DEF_PUT_RESPONSE_TYPE;

			defReadAhead = dc.readI32(buffer, pos, byteswap != 0);
			pos += SIZEOF_DEF_READ_AHEAD;

			// read propertyControl
			propertyControl = dc.readI32(buffer, pos, byteswap != 0);
			pos += SIZEOF_PROPERTY_CONTROL;

			// Things we only do for version 2 and above
			if (version >= lpiOPENOPT_VERSION_2)
			{
				// Read multicast property
				multicast = dc.readI32(buffer, pos, byteswap != 0);
				pos += SIZEOF_MULTICAST;

				// Add in padding for word alignment
				int padding = JmqiTools.padding(ptrSize, 0, 0, 0);
				// Padding is skipped here without being checked, mirroring the bytes that
				// writeToBuffer cleared.
				pos += padding;

				// The COMMINFO reader returns a byte count, not a position, so it is added to pos.
				pos += commInfoAttrData.readFromBuffer(buffer, pos, ptrSize, byteswap != 0, cp, tls);
			}


			// Trailing padding on a version 2 structure
			if (version == lpiOPENOPT_VERSION_2)
			{
				int padding = JmqiTools.padding(ptrSize, 0, 0, 0);
				pos += padding;
				
			}


			// Things we only do for version 3 and above
			if (version >= lpiOPENOPT_VERSION_3)
			{
				// Skip the padding written for word alignment
				int padding = JmqiTools.padding(ptrSize, 0, 0, 0);
				pos += padding;

				// Read AMS flags.
				amsFlags = dc.readI32(buffer, pos, byteswap != 0);
				pos += SIZEOF_AMS_FLAGS;
				
				// AMS Policy data
				pos = amsPolicy.readFromBuffer(buffer, originalOffset, pos, ptrSize, byteswap != 0, tls);
				
				// The policy data can end beyond the fixed part of the record. Its aligned end is
				// kept so the returned position skips over that data too.
				int policyEndPos = amsPolicy.getEndPosAligned(originalOffset);
				
				if (policyEndPos > maxPos)
					maxPos = policyEndPos;
				
				// Read the error queue.
				amsErrorQueue = dc.readMQField(buffer,pos,MQConstants.MQ_Q_NAME_LENGTH,cp,tls);
				pos += MQConstants.MQ_Q_NAME_LENGTH;
				// The queue name is a fixed-length field, so trailing padding is trimmed off the
				// stored string.
				if (amsErrorQueue != null)
					amsErrorQueue = amsErrorQueue.Trim();
			}

			// Trailing padding on a version 3 structure
			if (version == lpiOPENOPT_VERSION_3)
			{
				int padding = JmqiTools.padding(ptrSize, 0, 0, 0);
				pos += padding;
			}

			// The caller receives whichever is further, the end of the fixed fields or the end of
			// the policy data, so the next structure is not read from inside this one.
			if (maxPos > pos)
				pos = maxPos;

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.system.SpiOpenOptions", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", Convert.ToInt32(pos));
			}
			return pos;
		}

		/// <summary>
		/// Returns the structure version.
		/// </summary>
		/// <returns> Structure version </returns>
		public override int getVersion()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.SpiOpenOptions", "getVersion()", "getter", Convert.ToInt32(this.version));
			}
			return version;
		}


		// ------------------------------------------------------
		// Defaults gets
		/// <summary>
		/// Return the default persistence value
		/// </summary>
		/// <returns> The defPersistence value </returns>
		public virtual int getDefPersistence()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.SpiOpenOptions", "getDefPersistence()", "getter", defPersistence);
			}
			return defPersistence;
		}

		/// <summary>
		/// Return the defPutResponseType value
		/// </summary>
		/// <returns> The defPutResponseType value </returns>
		public virtual int getDefPutResponseType()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.SpiOpenOptions", "getDefPutResponseType()", "getter", defPutResponseType);
			}
			return defPutResponseType;
		}

		/// <summary>
		/// Return the defReadAhead value
		/// </summary>
		/// <returns> The defReadAhead value </returns>
		public virtual int getDefReadAhead()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.SpiOpenOptions", "getDefReadAhead()", "getter", defReadAhead);
			}
			return defReadAhead;
		}

		/// <summary>
		/// Return the propertyControl value
		/// </summary>
		/// <returns> The propertyControl value </returns>
		public virtual int getPropertyControl()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.SpiOpenOptions", "getPropertyControl()", "getter", propertyControl);
			}
			return propertyControl;
		}

		// ------------------------------------------------------
		// Defaults sets
		/// <summary>
		/// Sets the connection options.
		/// </summary>
		/// <param name="options"> The connection options. </param>
		public virtual void setOptions(int options)

		{

			if (Trace.isOn)
			{
				String mode = MQConstants.decodeOptions(options, "MQOO_.*");
				Trace.data(this, "com.ibm.mq.jmqi.system.SpiOpenOptions", "setOptions(int)", "setter", Convert.ToString(options) + " (0x" + Convert.ToString(options, 16) + ")" + " - " + mode);
			}
			this.options = options;

		}
	
		/// <summary>
		/// Sets the default persistence value.
		/// </summary>
		/// <param name="defPersistence"> The default persistence value. </param>
		public virtual void setDefPersistence(int defPersistence)

		{

			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.SpiOpenOptions", "setDefPersistence(int)", "setter", Convert.ToInt32(defPersistence));
			}
			this.defPersistence = defPersistence;

		}

		/// <summary>
		/// Sets the default defPutResponseType value.
		/// </summary>
		/// <param name="defPutResponseType"> The default defPutResponseType value. </param>
		public virtual void setDefPutResponseType(int defPutResponseType)

		{

			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.SpiOpenOptions", "setDefPutResponseType(int)", "setter", Convert.ToInt32(defPutResponseType));
			}
			this.defPutResponseType = defPutResponseType;

		}


		/// <summary>
		/// Sets the default defReadAhead value.
		/// </summary>
		/// <param name="defReadAhead"> The default defReadAhead value. </param>
		public virtual void setDefReadAhead(int defReadAhead)

		{

			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.SpiOpenOptions", "setDefReadAhead(int)", "setter", Convert.ToInt32(defReadAhead));
			}
			this.defReadAhead = defReadAhead;

		}


		/// <summary>
		/// Sets the propertyControl value.
		/// </summary>
		/// <param name="propertyControl">  The propertyControl value. </param>
		public virtual void setPropertyControl(int propertyControl)

		{

			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.SpiOpenOptions", "setPropertyControl(int)", "setter", Convert.ToInt32(propertyControl));
			}
			this.propertyControl = propertyControl;

		}
		
		// JAVADOC REVIEWED
		private static int getFieldSizeV1()
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jmqi.system.SpiOpenOptions", "getFieldSizeV1()");
			}
			int size = 0;

			size += SIZEOF_STRUCID;
			size += SIZEOF_VERSION;
			size += SIZEOF_OPTIONS;
			size += SIZEOF_LPIOPTIONS;
			size += SIZEOF_DEF_PERSISTENCE;
			size += SIZEOF_DEF_PUT_RESPONSE_TYPE;
			size += SIZEOF_DEF_READ_AHEAD;
			size += SIZEOF_PROPERTY_CONTROL;

			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jmqi.system.SpiOpenOptions", "getFieldSizeV1()", Convert.ToInt32(size));
			}
			return size;
		}

		// JAVADOC REVIEWED
		private static int getFieldSizeV2(int ptrSize)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jmqi.system.SpiOpenOptions", "getFieldSizeV2(int)", ptrSize);
			}
			int size = 0;

			size += getFieldSizeV1();
			size += SIZEOF_MULTICAST;
			// Padding for alignment
			size += JmqiTools.padding(ptrSize, 0, 0, 0);
			size += LpiCOMMINFO_ATTR_DATA.getStructureSize(ptrSize);

			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jmqi.system.SpiOpenOptions", "getFieldSizeV2(int)", Convert.ToInt32(size));
			}
			return size;
		}

		// JAVADOC REVIEWED
		private static int getFieldSizeV3(int ptrSize)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jmqi.system.SpiOpenOptions", "getFieldSizeV3(int)", ptrSize);
			}
			int size = 0;

			// This must follow the order used by writeToBuffer for version 3: the version 2
			// fields, padding, AMS flags, the descriptor, then the queue-name field.
			size += getFieldSizeV2(ptrSize);
			// Padding for alignment
			size += JmqiTools.padding(ptrSize, 0, 0, 0);
			size += SIZEOF_AMS_FLAGS;

			size += MQCHARV.getSize(ptrSize);
			size += MQConstants.MQ_Q_NAME_LENGTH;


			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jmqi.system.SpiOpenOptions", "getFieldSizeV3(int)", Convert.ToInt32(size));
			}
			return size;
		}

		/// <summary>
		/// Returns the total size of the structure, including embedded structures.
		/// </summary>
		/// <param name="env"> The current JMQI environment </param>
		/// <param name="version"> The structure version (1, 2 or 3)  </param>
		/// <param name="ptrSize">  the pointer size. </param>
		/// <returns> The full size of the structure in bytes </returns>
		/// <exception cref="JmqiException"> If the structure version is invalid. </exception>
		// JAVADOC REVIEWED
		public static int getSize(JmqiEnvironment env, int version, int ptrSize)
		{
			int size;
			// Only versions 1 to 3 have a layout. Any other value, including 0, raises
			// MQRC_UNEXPECTED_ERROR.
			switch (version)
			{
			case lpiOPENOPT_VERSION_1:
				size = getSizeV1(ptrSize);
				break;

			case lpiOPENOPT_VERSION_2:
				size = getSizeV2(ptrSize);
				break;

			case lpiOPENOPT_VERSION_3:
				size = getSizeV3(ptrSize);
				break;

			default:
				// No native equivalent
				JmqiException e = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, MQConstants.MQCC_FAILED, MQConstants.MQRC_UNEXPECTED_ERROR, null);
				// There is no native reason code for this case, so the generic unexpected-error
				// code is used.
				throw e;
			}
			return size;
		}


		// ------------------------------------------------------
		/// <summary>
		/// Return the multicast property
		/// </summary>
		/// <returns> multicast property </returns>
		public virtual int getMulticast()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.SpiOpenOptions", "getMulticast()", "getter", multicast);
			}
			return multicast;
		}

		/// <summary>
		/// Sets the multicast control
		/// </summary>
		/// <param name="value"> The multicast control value </param>
		public virtual void setMulticast(int value)

		{

			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.SpiOpenOptions", "setMulticast(int)", "setter", Convert.ToInt32(value));
			}
			multicast = value;

		}


		/// <summary>
		/// Returns the COMMINFO attribute data
		/// </summary>
		/// <returns> the COMMINFO attribute data </returns>
		public virtual LpiCOMMINFO_ATTR_DATA getCommInfoAttrData()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.SpiOpenOptions", "getCommInfoAttrData()", "getter", commInfoAttrData);
			}
			return commInfoAttrData;
		}


		/// <seealso cref= com.ibm.mq.jmqi.Struct#addFieldsToFormatter </seealso>
		public override void addFieldsToFormatter(JmqiStructureFormatter fmt)
		{

			fmt.add("version", version);
			fmt.add("options", options);
			// Options and lpiOptions use different name sets, MQOO_ and lpiOPENOPTS_ respectively,
			// so each is decoded with its own prefix.
			String mode = MQConstants.decodeOptions(options, "MQOO_.*");
			fmt.add("option flags", mode);

			fmt.add("lpiOptions", lpiOptions);
			String optmode = decodeOptions(lpiOptions, "lpiOPENOPTS_");
			// Both decoded sets are added under the same "option flags" label, each placed right
			// after its raw value.
			fmt.add("option flags", optmode);

			fmt.add("defPersistence", defPersistence);
			fmt.add("defPutResponseType", defPutResponseType);
			fmt.add("defReadAhead", defReadAhead);
			fmt.add("propertyControl", propertyControl);
			fmt.add("multicast", multicast);
			fmt.add("commInfoAttrData", commInfoAttrData);
			fmt.add("amsPolicyInfo", amsPolicy);
			fmt.add("amsErrorQueue", amsErrorQueue);

		}

		
		/// <summary>
		/// Constructor with environment supplied.
		/// </summary>
		/// <param name="env"> The current JMQI environment. </param>
		public SpiOpenOptions(JmqiEnvironment env) : base(env)
		{
			// A new record is version 1, so the version 2 and 3 fields are neither sized nor
			// written until setVersion raises it.
			this.version = lpiOPENOPT_VERSION_1;
			this.options = lpiOPENOPTS_NONE;
			this.lpiOptions = lpiOPENOPTS_NONE;
			// -1 marks a default as not set, so persistence and the other values are taken from
			// elsewhere.
			this.defPersistence = -1;
			this.defPutResponseType = -1;
			this.defReadAhead = -1;
			this.propertyControl = -1;
			this.multicast = -1;

			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.system.SpiOpenOptions", "<init>(JmqiEnvironment)", env);
			}

			// commInfoAttrData is created eagerly because versions 2 and 3 write and read it
			// without a null check.
			commInfoAttrData = new LpiCOMMINFO_ATTR_DATA(env);
			amsFlags = 0;
			// We set the amsPolicy.vsBufSize() to 0 and the vsString to an
			// empty string by default.
			amsPolicy = new MQCHARV(env);
			// An empty policy with a zero buffer size keeps the version 3 size to just its fixed
			// part until a policy is supplied.
			amsPolicy.setVsBufSize(0);
			amsPolicy.setVsString("");
			// An empty string rather than null, so callers need not handle null.
			amsErrorQueue = ""; // An empty string rather than null, so callers need not handle null.

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.system.SpiOpenOptions", "<init>(JmqiEnvironment)");
			}

		}
		
	}
	
	
}
