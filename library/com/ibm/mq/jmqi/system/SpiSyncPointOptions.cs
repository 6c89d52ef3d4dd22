/*
 * Holds a 16-byte sync-point options record (identifier, version, options, actions) and converts
 * it to and from a byte buffer through the environment's data converter. getRequiredBufferSize
 * delegates to getSize, which accepts only version 1 and throws otherwise. writeToBuffer writes
 * the four fields in order, while readFromBuffer checks the identifier and then reads options and
 * actions; both return the offset just past the record. Both cast the environment to
 * JmqiSystemEnvironment, so an instance must be built with one. The lpiSYNCPT_ values name the
 * option codes that trace and formatter output decode.
 */
using com.ibm.mq.jmqi.@internal;
using com.ibm.msg.client.commonservices.trace;
using java.lang;
using com.ibm.mq.jmqi;
namespace com.ibm.mq.jmqi.system
{
	public class SpiSyncPointOptions : AbstractMqiStructure
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/system/SpiSyncPointOptions.java";
		/// <summary>
		/// Written as the first four bytes of every record, and required to match exactly when
		/// reading.
		/// </summary>
		private const string lpiSPO_STRUC_ID = "LSO ";
		private const int lpiSPO_VERSION_1 = 1;
		private const int SIZEOF_STRUCID = 4;
		private const int SIZEOF_VERSION = 4;
		private const int SIZEOF_OPTIONS = 4;
		private const int SIZEOF_ACTIONS = 4;
		/// <summary>
		/// Option codes 0 to 6, assigned in the static constructor; their shared prefix is the one
		/// passed to decodeOptions, so decoded text can name them.
		/// </summary>
		public static int lpiSYNCPT_NONE;
		public static int lpiSYNCPT_START;
		public static int lpiSYNCPT_END;
		public static int lpiSYNCPT_PREPARE;
		public static int lpiSYNCPT_COMMIT;
		public static int lpiSYNCPT_ROLLBACK;
		public static int lpiSYNCPT_ASYNC_COMMIT;
		/// <summary>
		/// Starts at 1 in the constructor; getSize supports no other value.
		/// </summary>
		private int version;
		private int options;
		private int actions;
		static SpiSyncPointOptions()
		{
			// Runs before the option codes are assigned.
			AbstractMqiStructure.xk();
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jmqi.system.SpiSyncPointOptions", "static", "SCCS id", sccsid);
			}
			lpiSYNCPT_NONE = 0;
			lpiSYNCPT_START = 1;
			lpiSYNCPT_END = 2;
			lpiSYNCPT_PREPARE = 3;
			lpiSYNCPT_COMMIT = 4;
			lpiSYNCPT_ROLLBACK = 5;
			lpiSYNCPT_ASYNC_COMMIT = 6;
		}
		public static void InitializeStatics()
		{
		}
		/// <summary>
		/// Four 4-byte fields give 16 bytes; ptrSize has no effect because the record holds no
		/// pointers.
		/// </summary>
		public static int getSizeV1(int ptrSize)
		{
			return 16;
		}
		public override int getRequiredBufferSize(int ptrSize, JmqiCodepage cp)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.system.SpiSyncPointOptions", "getRequiredBufferSize(int,JmqiCodepage)", new object[2]
				{
                    Integer.valueOf(ptrSize),
					cp
				});
			}
			// Throws when version is not 1, so after setVersion(2) this call fails rather than
			// returning a size.
			int size = getSize(env, version, ptrSize);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.system.SpiSyncPointOptions", "getRequiredBufferSize(int,JmqiCodepage)", Integer.valueOf(size));
			}
			return size;
		}
		public override int writeToBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.system.SpiSyncPointOptions", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new object[6]
				{
                    buffer,
                    Integer.valueOf(offset),
                    Integer.valueOf(ptrSize),
                    Boolean.valueOf(swap),
					cp,
					tls
				});
			}
			// Tracks the write position: the identifier goes at offset+0, version at +4, options
			// at +8 and actions at +12, so the result is offset+16.
			int num = offset;
			com.ibm.mq.jmqi.@internal.JmqiDC dc = ((JmqiSystemEnvironment)this.env).getDC();
			// The identifier is written as a 4-byte text field in code page cp.
			dc.writeMQField("LSO ", buffer, num, 4, cp, tls);
			num += 4;
			// swap chooses the byte order of each integer, and readFromBuffer must be given the
			// same setting to recover the values.
			dc.writeI32(version, buffer, num, swap);
			num += 4;
			dc.writeI32(options, buffer, num, swap);
			num += 4;
			dc.writeI32(actions, buffer, num, swap);
			num += 4;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.system.SpiSyncPointOptions", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", Integer.valueOf(num));
			}
			return num;
		}
		public override int readFromBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.system.SpiSyncPointOptions", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new object[6]
				{
                    buffer,
                    Integer.valueOf(offset),
                    Integer.valueOf(ptrSize),
                    Boolean.valueOf(swap),
					cp,
					tls
				});
			}
			int num = offset;
			com.ibm.mq.jmqi.@internal.JmqiDC dc = ((JmqiSystemEnvironment)this.env).getDC();
			// Read and checked before any field is taken, so a buffer with a wrong identifier
			// leaves options and actions unchanged.
			string aString = dc.readMQField(buffer, num, 4, cp, tls);
			if (!String.instancehelper_equals(aString, "LSO "))
			{
				// Reason 6107 with MQCC_FAILED is thrown on an identifier mismatch.
				JmqiException ex = new JmqiException(this.env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.MQConstants.MQCC_FAILED, 6107, null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jmqi.system.SpiSyncPointOptions", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", ex);
				}
				throw ex;
			}
			num += 4;
			// Skips the stored version word, so this.version keeps whatever value the object
			// already had.
			num += 4;
			options = dc.readI32(buffer, num, swap);
			num += 4;
			actions = dc.readI32(buffer, num, swap);
			num += 4;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.system.SpiSyncPointOptions", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", Integer.valueOf(num));
			}
			return num;
		}
		/// <summary>
		/// New records default to version 1 with options and actions at 0.
		/// </summary>
		public SpiSyncPointOptions(JmqiEnvironment env)
			: base(env)
		{
			version = 1;
			options = 0;
			actions = 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.system.SpiSyncPointOptions", "<init>(JmqiEnvironment)", new object[1]
				{
					env
				});
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.system.SpiSyncPointOptions", "<init>(JmqiEnvironment)");
			}
		}
		/// <summary>
		/// Static, so a buffer can be sized from a version number alone; env is only used to build
		/// the exception.
		/// </summary>
		public static int getSize(JmqiEnvironment env, int version, int ptrSize)
		{
			int sizeV;
			if (version == 1)
			{
				sizeV = SpiSyncPointOptions.getSizeV1(ptrSize);
			}
			else
			{
				JmqiException ex = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.MQConstants.MQCC_FAILED, com.ibm.mq.constants.MQConstants.MQRC_UNEXPECTED_ERROR, null);
				throw ex;
			}
			return sizeV;
		}
		public override int getVersion()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.SpiSyncPointOptions", "getVersion()", "getter", Integer.valueOf(version));
			}
			return version;
		}
		public override void setVersion(int version)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.SpiSyncPointOptions", "setVersion(int)", "setter", Integer.valueOf(version));
			}
			this.version = version;
		}
		public virtual int getOptions()
		{
			if (Trace.isOn)
			{
				// Option decoding happens only while trace is on, so the getter costs nothing
				// extra otherwise.
				string text = decodeOptions(options, "lpiSYNCPT_");
				Trace.data(this, "com.ibm.mq.jmqi.system.SpiSyncPointOptions", "getOptions()", "getter", String.format("%d (0x%x) - %s", Integer.valueOf(options), Integer.valueOf(options), text));
			}
			return options;
		}
		public virtual void setOptions(int options)
		{
			if (Trace.isOn)
			{
				string text = decodeOptions(options, "lpiSYNCPT_");
				Trace.data(this, "com.ibm.mq.jmqi.system.SpiSyncPointOptions", "setOptions(int)", "setter", String.format("%d (0x%x) - %s", Integer.valueOf(options), Integer.valueOf(options), text));
			}
			this.options = options;
		}
		public virtual int getActions()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.SpiSyncPointOptions", "getActions()", "getter", Integer.valueOf(actions));
			}
			return actions;
		}
		public virtual void setActions(int actions)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.SpiSyncPointOptions", "setActions(int)", "setter", Integer.valueOf(actions));
			}
			this.actions = actions;
		}
		public override void addFieldsToFormatter(JmqiStructureFormatter fmt)
		{
			fmt.add("version", version);
			fmt.add("options", options);
			// The formatter shows the raw options value followed by its decoded names.
			string text = decodeOptions(options, "lpiSYNCPT_");
			fmt.add("option flags", text);
			fmt.add("actions", actions);
		}
	}
}
