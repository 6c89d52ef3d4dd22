/*
 * Holds the version and option flags of an MQCMHO structure and converts them to and from a
 * 12-byte layout: a four-character "CMHO" identifier, then version and options as 32-bit integers.
 * getRequiredBufferSize sizes the buffer through getSize, which accepts only version 1.
 * writeToBuffer then fills the buffer from a given offset and returns the position just past the
 * structure. readFromBuffer checks the identifier and steps over the two integers without
 * assigning them. Trace output is produced only while Trace.isOn is set.
 */
using System;

using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.system;

namespace com.ibm.mq.jmqi
{
	using com.ibm.mq.constants;
	using com.ibm.mq.jmqi.@internal;
	using com.ibm.msg.client.commonservices.trace;

	public class MQCMHO : AbstractMqiStructure
	{
		/// <summary>
		/// Starts at 1, the only version getSize accepts; any other value makes sizing throw.
		/// </summary>
		private int version = 1;

	    /// <summary>
	    /// Zero means no option flags are set.
	    /// </summary>
	    private int options = 0;

		private const int SIZEOF_STRUCID = 4;
		private const int SIZEOF_VERSION = 4;
		private const int SIZEOF_OPTIONS = 4;

		public const String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/MQCMHO.java";

		static MQCMHO()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jmqi.MQCMHO", "static", "SCCS id", sccsid);
			}
		}

		protected internal MQCMHO(JmqiEnvironment env) : base(env)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.MQCMHO", "<init>(JmqiEnvironment)", new Object[] {env});
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.MQCMHO", "<init>(JmqiEnvironment)");
			}
		}

		/// <summary>
		/// Return the size of a MQCMHO structure.
		/// </summary>
		public static int getSizeV1(int sizeofNativePointer)
		{
			// sizeofNativePointer is not used because the layout has no pointer fields, so the
			// result is always 4 + 4 + 4 = 12 bytes.
			int size = SIZEOF_STRUCID;

			size += SIZEOF_VERSION;
			size += SIZEOF_OPTIONS;

			return size;
		}

		/// <summary>
		/// Return the size of a MQCMHO structure.
		/// </summary>
		public static int getSize(JmqiEnvironment env, int version, int sizeofNativePointer)
		{
			int size;

			// Version 1 gives 12; any other version, for example 2, throws a JmqiException with
			// MQCC_FAILED and MQRC_CMHO_ERROR instead of returning a size.
			switch (version)
			{
				case 1 :
					size = getSizeV1(sizeofNativePointer);
					break;

				default :
					throw new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null,
							MQConstants.MQCC_FAILED,
							MQConstants.MQRC_CMHO_ERROR,
							null);
			}

			return size;
		}

		public override int getVersion()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQCMHO", "getVersion()","getter", version);
			}
			return version;
		}

		public override void setVersion(int version)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQCMHO", "setVersion(int)","setter", version);
			}
			this.version = version;
		}

		public virtual int getOptions()
		{
			if (Trace.isOn)
			{
				// The flag names are decoded only while tracing, so untraced calls skip the
				// decoding cost.
				String decodedOptions = MQConstants.decodeOptions(options, "MQCMHO_.*");
				Trace.data(this, "com.ibm.mq.jmqi.MQCMHO", "getOptions()", "getter", (options + " (0x" + Convert.ToString(options, 16) + ") - " + decodedOptions));
			}
			return options;
		}

		public virtual void setOptions(int options)
		{
			if (Trace.isOn)
			{
				String decodedOptions = MQConstants.decodeOptions(options, "MQCMHO_.*");
				Trace.data(this, "com.ibm.mq.jmqi.MQCMHO", "setOptions(int)", "setter", (options + " (0x" + Convert.ToString(options, 16) + ") - " + decodedOptions));
			}
			this.options = options;
		}

		public override int getRequiredBufferSize(int ptrSize, JmqiCodepage cp)
		{
			// The size depends only on version, not on ptrSize or cp, and an unsupported version
			// throws here before any write is attempted.
			int size = getSize(env, version, ptrSize);

			return size;
		}

		public override int writeToBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.MQCMHO", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new Object[] {buffer,Convert.ToInt32(offset),Convert.ToInt32(ptrSize),Convert.ToBoolean(swap),cp,tls});
			}
			int pos = offset;

			// The cast throws InvalidCastException unless env is a JmqiSystemEnvironment.
			JmqiDC dc = ((JmqiSystemEnvironment)env).getDC();

			// The identifier is encoded through the codepage, matching how readFromBuffer decodes
			// it before comparing.
			dc.writeMQField("CMHO", buffer, pos, 4, cp, tls);
			pos += 4;

			// swap selects the byte order used for both integers.
			dc.writeI32(version, buffer, pos, swap);
			pos += 4;

			dc.writeI32(options, buffer, pos, swap);
			pos += 4;

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.MQCMHO", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", Convert.ToInt32(pos));
			}
			// pos is now offset + 12, so a caller can write the next structure directly after this
			// one.
			return pos;
		}

		public override int readFromBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.MQCMHO", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new Object[] {buffer,Convert.ToInt32(offset),Convert.ToInt32(ptrSize),Convert.ToBoolean(swap),cp,tls});
			}
			int pos = offset;

			JmqiDC dc = ((JmqiSystemEnvironment)env).getDC();
			String sValue = dc.readMQField(buffer, pos, 4, cp, tls);
			// On a mismatched identifier the method throws before pos advances, so no field is
			// changed.
			if (!sValue.Equals("CMHO"))
			{
				JmqiException e = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, MQConstants.MQCC_FAILED, MQConstants.MQRC_CMHO_ERROR, null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jmqi.MQCMHO", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", e);
				}
				throw e;
			}
			pos += 4;
			// Skips version and options (4 bytes each) without reading them, so this object keeps
			// its earlier values.
			pos += 8;

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.MQCMHO", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", Convert.ToInt32(pos));
			}
			return pos;
		}

		public override void addFieldsToFormatter(JmqiStructureFormatter fmt)
		{
			// Lists the raw numbers first, then the options decoded into flag names.
			fmt.add("Version", version);
			fmt.add("Options", options);
			String decodedOptions = MQConstants.decodeOptions(options, "MQCMHO_.*");
			fmt.add("option flags", decodedOptions);
		}
	}
}
