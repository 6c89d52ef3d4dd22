using System;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.constants;
using com.ibm.mq.jmqi.system;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.@internal;

namespace com.ibm.mq.jmqi
{
	using Trace = com.ibm.msg.client.commonservices.trace.Trace;

	/// <summary>
	/// This class represents the MQSRO
	/// </summary>
	public class MQSRO : AbstractMqiStructure
	{
		/// <summary>
		/// CMVC_ID
		/// 
		/// </summary>
		/// <remarks>
		/// CMVC_ID
		/// </remarks>
		public new const string sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/MQSRO.java";

		private const int SIZEOF_STRUCID = 4;

		private const int SIZEOF_VERSION = 4;

		private const int SIZEOF_OPTIONS = 4;

		private const int SIZEOF_NUMPUBS = 4;

		/// <summary>
		/// New instances start at version 1, so the sizing calls succeed unless setVersion changes
		/// the version.
		/// </summary>
		private int version = MQConstants.MQSRO_VERSION_1;

		private int options;

		private int numPubs;

		static MQSRO()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jmqi.MQSRO", "static", "SCCS id", sccsid1);
			}
		}

		/// <summary>
		/// 
		/// </summary>
		protected internal MQSRO(JmqiEnvironment env) : base(env)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.MQSRO", "<init>(JmqiEnvironment)", new object[] {env});
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.MQSRO", "<init>(JmqiEnvironment)");
			}
		}

		// get the size of MQSRO depending on which version we use and the size of a pointer
		/// <summary>
		/// 
		/// </summary>
		public static int getSizeV1(int ptrSize)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jmqi.MQSRO", "getSizeV1(int)", new object[] {ptrSize});
			}

			// The V1 length is a fixed constant and does not depend on the pointer size passed in.
			int ret = MQConstants.MQ_SRO_LENGTH_1;

			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jmqi.MQSRO", "getSizeV1(int)", ret);
			}

			return ret;
		}

		/// <summary>
		/// 
		/// </summary>
		private static int getSize(JmqiEnvironment env, int version, int ptrSize)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jmqi.MQSRO", "getSize(JmqiEnvironment,int,int)", new object[] {env, version, ptrSize});
			}

			int ret;
			// Version 1 is the only version accepted. Any other value set through setVersion makes
			// sizing fail with MQRC_SRO_ERROR.
			if (version == MQConstants.MQSRO_VERSION_1)
			{
				ret = getSizeV1(ptrSize);
			}
			else
			{
				JmqiException jmqie = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, MQConstants.MQCC_FAILED, MQConstants.MQRC_SRO_ERROR, null);

				if (Trace.isOn)
				{
					Trace.throwing("com.ibm.mq.jmqi.MQSRO", "getSize(JmqiEnvironment,int,int)", jmqie);
				}

				throw jmqie;
			}

			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jmqi.MQSRO", "getSize(JmqiEnvironment,int,int)", ret);
			}

			return ret;
		}

		/// <summary>
		/// 
		/// </summary>
		public override int getVersion()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQSRO", "getVersion()", "getter", version);
			}
			return version;
		}

		/// <summary>
		/// 
		/// </summary>
		public override void setVersion(int version)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQSRO", "setVersion(int)", "setter", version);
			}
			this.version = version;
		}

		/// <summary>
		/// Option flags that apply to the subscription request.
		/// 
		/// </summary>
		/// <returns> option flags that apply to the subscription request. </returns>
		public virtual int getOptions()
		{
			if (Trace.isOn)
			{
				// The flags are decoded into names only when tracing is on, so this work is
				// skipped when tracing is off.
				string opts = MQConstants.decodeOptions(options, "MQSRO_.*");
				Trace.data(this, "com.ibm.mq.jmqi.MQSRO", "getOptions()", "getter", string.Format("{0:D} (0x{0:x}) - {1}", options, opts));
			}
			return options;
		}

		/// <summary>
		/// Sets the option flags that apply to the subscription request.
		/// </summary>
		public virtual void setOptions(int options)
		{
			if (Trace.isOn)
			{
				string opts = MQConstants.decodeOptions(options, "MQSRO_.*");
				Trace.data(this, "com.ibm.mq.jmqi.MQSRO", "setOptions(int)", "setter", string.Format("{0:D} (0x{0:x}) - {1}", options, opts));
			}
			this.options = options;
		}


		/// <summary>
		/// The number of publications.
		/// 
		/// </summary>
		/// <returns> the number of publications. </returns>
		public virtual int getNumPublications()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQSRO", "getNumPublications()", "getter", numPubs);
			}
			return numPubs;
		}

		/// <summary>
		/// Sets the number of publications.
		/// </summary>
		public virtual void setNumPublications(int numPubs)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQSRO", "setNumPublications(int)", "setter", numPubs);
			}
			this.numPubs = numPubs;
		}


		/// <summary>
		/// Gets the size of the buffer required to store this structure when it is flattened into a buffer.
		/// 
		/// Derives the size from the size of the pointers on the target platform, as specified on the
		/// constructor of this instance.
		/// 
		/// </summary>
		/// <returns> the required size of the buffer to store this structure when it is flattened to a buffer
		/// 
		/// </returns>
		/// <exception cref="JmqiException">
		/// Thrown if the structure version is not supported. </exception>
		public override int getRequiredBufferSize(int ptrSize, com.ibm.mq.jmqi.system.JmqiCodepage cp)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.MQSRO", "getRequiredBufferSize(int,JmqiCodepage)", new object[] {ptrSize, cp});
			}

			// A version this structure does not support makes this call throw instead of returning
			// a size. Callers sizing a buffer therefore find the problem before writing.
			int ret = getSize(env, version, ptrSize);

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.MQSRO", "getRequiredBufferSize(int,JmqiCodepage)", ret);
			}

			return ret;
		}


		// Write the structure to a buffer
		// @return offset of next byte available in buffer
		/// <summary>
		/// Writes this structure into the supplied buffer.
		/// 
		/// Any of the array-based arguments to this method may be null. If so,
		/// no transform will be applied.
		/// 
		/// @exception JmqiException
		/// </summary>
		public override int writeToBuffer(byte[] buffer, int offset, int ptrSize, bool swap, com.ibm.mq.jmqi.system.JmqiCodepage cp, JmqiTls tls)
		{
			bool swapLocal = swap;

			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.MQSRO", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new object[] {buffer, offset, ptrSize, swapLocal, cp, tls});
			}

			// The fields are written in a fixed order: identifier, version, options, publication
			// count. Each one advances the offset by its 4-byte width, so 16 bytes are written in
			// all. A start offset of 0 returns 16.
			int currentOffset = offset;

			JmqiDC dc = ((JmqiSystemEnvironment)env).getDC();

			// This flattens the structure from the data items in this instance, into
			// a byte array, taking acount of the specified, or default, encoding and codepage.

			// structID
			dc.writeMQField(MQConstants.MQSRO_STRUC_ID, buffer, currentOffset, SIZEOF_STRUCID, cp, tls);
			// The identifier is written as text through the codepage, not as an integer, so the
			// byte-order swap does not apply to it.
			currentOffset += SIZEOF_STRUCID;

			// Version
			dc.writeI32(version, buffer, currentOffset, swapLocal);
			// Only the three integer fields use the swap flag, which sets their byte order for the
			// receiver.
			currentOffset += SIZEOF_VERSION;

			// Options
			dc.writeI32(options, buffer, currentOffset, swapLocal);
			currentOffset += SIZEOF_OPTIONS;

			// NumPubs
			dc.writeI32(numPubs, buffer, currentOffset, swapLocal);
			currentOffset += SIZEOF_NUMPUBS;

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.MQSRO", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", currentOffset);
			}

			return currentOffset;
		} // End of writeToBuffer


		// Read the structure from an byte array
		// @return offset of next byte to be read in buffer
		// Any of the array-based arguments to this method may be null. This indicates
		// that no transform should be applied.
		/// <summary>
		/// Reads the structure from a buffer of bytes.
		/// 
		/// Any of the array-based arguments to this method may be null. If so,
		/// no transform will be applied.
		/// 
		/// @exception JmqiException
		/// </summary>
		public override int readFromBuffer(byte[] buffer, int offset, int ptrSize, bool swap, com.ibm.mq.jmqi.system.JmqiCodepage cp, JmqiTls tls)
		{
			bool swapLocal = swap;

			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.MQSRO", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new object[] {buffer, offset, ptrSize, swapLocal, cp, tls});
			}

			// The offsets must follow the same order and widths as writeToBuffer. For a start
			// offset of 100, the identifier is at 100, version at 104, options at 108 and NumPubs
			// at 112, and 116 is returned.
			int currentOffset = offset;

			JmqiDC dc = ((JmqiSystemEnvironment)env).getDC();

			// This restores the structure to the data items in this instance, from
			// the byte array, taking acount of the specified, or default, encoding and codepage.

			// StructId
			string structId = dc.readMQField(buffer, currentOffset, SIZEOF_STRUCID, cp, tls);
			// Data that does not start with the MQSRO identifier is rejected with MQRC_SRO_ERROR
			// before any field is read, so this instance is left unchanged.
			if (!MQConstants.MQSRO_STRUC_ID.Equals(structId))
			{
				JmqiException jmqie = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, MQConstants.MQCC_FAILED, MQConstants.MQRC_SRO_ERROR, null);

				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jmqi.MQSRO", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", jmqie);
				}

				throw jmqie;
			}
			// The offset still moves past the version and options fields below, so NumPubs is read
			// from its fixed position. Only NumPubs is copied into this instance; version and
			// options keep the values they already had.
			currentOffset += SIZEOF_STRUCID;

			// Version
			currentOffset += SIZEOF_VERSION;

			// Options
			currentOffset += SIZEOF_OPTIONS;

			// NumPubs
			numPubs = dc.readI32(buffer, currentOffset, swapLocal);
			currentOffset += SIZEOF_NUMPUBS;

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.MQSRO", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", currentOffset);
			}

			return currentOffset;
		}

		/// <summary>
		/// Adds fields in this structure to the supplied formatter with values.
		/// </summary>
		public override void addFieldsToFormatter(com.ibm.mq.jmqi.@internal.JmqiStructureFormatter fmt)
		{
			fmt.add("version", version);
			fmt.add("options", options);
			// Option flags are shown both as a number and as decoded MQSRO_ names, so unknown bits
			// can still be seen in the number.
			string flags = MQConstants.decodeOptions(options, "MQSRO_.*");
			fmt.add("option flags", flags);
			fmt.add("numPubs", numPubs);
		}
	}

}
