/*
 * Holds the four integer settings of an MQSMPO structure (version, options, value encoding and
 * value CCSID) and converts them to and from the byte layout used across the MQI. Callers size a
 * buffer with getRequiredBufferSize, which defers to getSize and accepts only MQSMPO_VERSION_1.
 * They then call writeToBuffer, which lays out the structure identifier followed by four 32-bit
 * integers starting at a given offset. readFromBuffer checks that the bytes at an offset begin
 * with the MQSMPO identifier and returns the offset just past the structure. Every getter, every
 * setter and both buffer methods write trace records only while tracing is on, so their formatting
 * work is skipped otherwise.
 */
namespace com.ibm.mq.jmqi
{
	
	/// <summary>
	/// Takes env and the buffer contract from AbstractMqiStructure; getVersion, setVersion and the
	/// three buffer and formatter methods override members of that base.
	/// </summary>
	public class MQSMPO : global::com.ibm.mq.jmqi.@internal.AbstractMqiStructure
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 67, 233, 19, 103, 103, 107, 232, 107, 103, 154, 103, 146 })]
		protected internal MQSMPO(global::com.ibm.mq.jmqi.JmqiEnvironment env)
			: base(env)
		{
			
			// The defaults are version 1, no options, MQENC_NATIVE and MQCCSI_APPL. They are
			// assigned before the trace entry record is written, and a caller that needs other
			// values must set them after construction.
			version = 1;
			options = 0;
			valueEncoding = global::com.ibm.mq.constants.CMQC_Constants_Fields.MQENC_NATIVE;
			valueCCSID = global::com.ibm.mq.constants.CMQC_Constants_Fields.MQCCSI_APPL;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.MQSMPO", "<init>(JmqiEnvironment)", new global::System.Object[] { env });
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.MQSMPO", "<init>(JmqiEnvironment)");
			}
		}
		
		public static int getSizeV1(int sizeofNativePointer)
		{
			// Five 4-byte fields, so the result is 5 × 4 = 20 bytes. sizeofNativePointer is not
			// used, because none of the fields is a pointer.
			return SIZEOF_STRUCID + SIZEOF_VERSION + SIZEOF_OPTIONS + SIZEOF_VALUE_ENCODING + SIZEOF_VALUE_CCSID;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 48, 98, 139, 103, 130, 148, 135 })]
		public static int getSize(global::com.ibm.mq.jmqi.JmqiEnvironment env, int version, int sizeofNativePointer)
		{
			int size;
			// Only the version-1 layout has a size. Any other version, including 0 or a value
			// stored through the unchecked setVersion, raises a JmqiException with MQCC_FAILED and
			// reason 2463 instead of returning a size.
			if (version == global::com.ibm.mq.constants.CMQC_Constants_Fields.MQSMPO_VERSION_1)
			{
				size = getSizeV1(sizeofNativePointer);
			}
			else
			{
				global::com.ibm.mq.jmqi.JmqiException jmqiex = new global::com.ibm.mq.jmqi.JmqiException(env, global::com.ibm.mq.jmqi.JmqiException.NO_AMQ_MESSAGE, null, global::com.ibm.mq.constants.CMQC_Constants_Fields.MQCC_FAILED, 2463, null);
				throw jmqiex;
			}
			return size;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 83, 103, 191, 1 })]
		public override int getVersion()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQSMPO", "getVersion()", "getter", global::java.lang.Integer.valueOf(version));
			}
			return version;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 96, 103, 187, 103 })]
		public override void setVersion(int version)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQSMPO", "setVersion(int)", "setter", global::java.lang.Integer.valueOf(version));
			}
			// No range check is made here. An unsupported version is rejected only later, when
			// getSize or getRequiredBufferSize runs.
			this.version = version;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 109, 103, 113, 191, 38 })]
		public virtual int getOptions()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				// decodeOptions runs only inside the trace guard, so turning flag bits into names
				// matched by the MQSMPO_.* pattern costs nothing when tracing is off. The record
				// shows the value in decimal, in hex and as names.
				global::System.String optionsText = global::com.ibm.mq.constants.MQConstants.decodeOptions(this.options, "MQSMPO_.*");
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQSMPO", "getOptions()", "getter", global::java.lang.String.format("%d (0x%x) - %s", new object[] { global::java.lang.Integer.valueOf(this.options), global::java.lang.Integer.valueOf(this.options), optionsText }));
			}
			return options;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 123, 103, 108, 191, 28, 103 })]
		public virtual void setOptions(int options)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::System.String options_val = global::com.ibm.mq.constants.MQConstants.decodeOptions(options, "MQSMPO_.*");
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQSMPO", "setOptions(int)", "setter", global::java.lang.String.format("%d (0x%x) - %s", new object[] { global::java.lang.Integer.valueOf(options), global::java.lang.Integer.valueOf(options), options_val }));
			}
			// Stored exactly as given; bits that no MQSMPO_ option defines are neither masked nor
			// rejected.
			this.options = options;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 73, 103, 191, 1 })]
		public virtual int getValueEncoding()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQSMPO", "getValueEncoding()", "getter", global::java.lang.Integer.valueOf(valueEncoding));
			}
			return valueEncoding;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 86, 103, 187, 103 })]
		public virtual void setValueEncoding(int valueEncoding)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQSMPO", "setValueEncoding(int)", "setter", global::java.lang.Integer.valueOf(valueEncoding));
			}
			// Like the other setters, this stores the value unchecked; it reaches the buffer
			// unchanged at the next writeToBuffer.
			this.valueEncoding = valueEncoding;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 99, 103, 191, 1 })]
		public virtual int getValueCCSID()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQSMPO", "getValueCCSID()", "getter", global::java.lang.Integer.valueOf(valueCCSID));
			}
			return valueCCSID;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 112, 103, 187, 103 })]
		public virtual void setValueCCSID(int valueCCSID)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQSMPO", "setValueCCSID(int)", "setter", global::java.lang.Integer.valueOf(valueCCSID));
			}
			this.valueCCSID = valueCCSID;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 125, 115 })]
		public override int getRequiredBufferSize(int ptrSize, global::com.ibm.mq.jmqi.system.JmqiCodepage cp)
		{
			// cp is not used. The size depends only on the current version, so this throws when
			// version is not MQSMPO_VERSION_1, even though writeToBuffer itself would not check
			// it.
			return getSize(env, version, ptrSize);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 80, 99, 103, 223, 32, 98, 145, 114, 132, 111, 132, 111, 132, 111, 132, 111, 164, 103, 182 })]
		public override int writeToBuffer(byte[] buffer, int offset, int ptrSize, bool swap, global::com.ibm.mq.jmqi.system.JmqiCodepage cp, global::com.ibm.mq.jmqi.system.JmqiTls tls)
		{
			bool swapBytes = swap;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.MQSMPO", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new object[] { buffer, global::java.lang.Integer.valueOf(offset), global::java.lang.Integer.valueOf(ptrSize), global::java.lang.Boolean.valueOf(swapBytes), cp, tls });
			}
			// currentOffset moves forward through the buffer. The caller's offset is where the
			// identifier starts, and the returned value is the first byte after the structure.
			int currentOffset = offset;
			// The cast requires env to be a JmqiSystemEnvironment; otherwise it throws
			// InvalidCastException before anything is written. The DC object does the byte-level
			// encoding.
			global::com.ibm.mq.jmqi.@internal.JmqiDC dc = ((global::com.ibm.mq.jmqi.system.JmqiSystemEnvironment)(object)env).getDC();
			// The identifier is written as text through code page cp into a field
			// MQ_STRUC_ID_LENGTH bytes wide.
			dc.writeMQField(global::com.ibm.mq.constants.CMQC_Constants_Fields.MQSMPO_STRUCID, buffer, currentOffset, global::com.ibm.mq.constants.CMQC_Constants_Fields.MQ_STRUC_ID_LENGTH, cp, tls);
			currentOffset += global::com.ibm.mq.constants.CMQC_Constants_Fields.MQ_STRUC_ID_LENGTH;
			// Each integer takes 4 bytes, and swapBytes tells writeI32 whether to reverse the byte
			// order. The order in the buffer is version, options, value encoding, value CCSID.
			dc.writeI32(version, buffer, currentOffset, swapBytes);
			currentOffset += 4;
			dc.writeI32(options, buffer, currentOffset, swapBytes);
			currentOffset += 4;
			dc.writeI32(valueEncoding, buffer, currentOffset, swapBytes);
			currentOffset += 4;
			dc.writeI32(valueCCSID, buffer, currentOffset, swapBytes);
			currentOffset += 4;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.MQSMPO", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", global::java.lang.Integer.valueOf(currentOffset));
			}
			// Example: with offset 100 the result is 100 + MQ_STRUC_ID_LENGTH + 16. The caller
			// must provide a buffer long enough to hold that many bytes from offset onward.
			return currentOffset;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 71, 163, 103, 223, 32, 98, 145, 110, 141, 218, 103, 178, 136, 164, 133, 103, 182 })]
		public override int readFromBuffer(byte[] buffer, int offset, int ptrSize, bool swap, global::com.ibm.mq.jmqi.system.JmqiCodepage cp, global::com.ibm.mq.jmqi.system.JmqiTls tls)
		{
			bool swapBytes = swap;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.MQSMPO", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new object[] { buffer, global::java.lang.Integer.valueOf(offset), global::java.lang.Integer.valueOf(ptrSize), global::java.lang.Boolean.valueOf(swapBytes), cp, tls });
			}
			int currentOffset = offset;
			global::com.ibm.mq.jmqi.@internal.JmqiDC dc = ((global::com.ibm.mq.jmqi.system.JmqiSystemEnvironment)(object)env).getDC();
			// The identifier is decoded through cp and compared by exact string equality, so a
			// buffer that holds a different structure at this offset fails the check.
			global::System.String structId = dc.readMQField(buffer, currentOffset, global::com.ibm.mq.constants.CMQC_Constants_Fields.MQ_STRUC_ID_LENGTH, cp, tls);
			if (!structId.Equals(global::com.ibm.mq.constants.CMQC_Constants_Fields.MQSMPO_STRUCID))
			{
				// Uses the same completion and reason codes as the unsupported-version case in
				// getSize. When tracing is on, the exception is logged before it propagates.
				global::com.ibm.mq.jmqi.JmqiException jmqiex = new global::com.ibm.mq.jmqi.JmqiException(env, global::com.ibm.mq.jmqi.JmqiException.NO_AMQ_MESSAGE, null, global::com.ibm.mq.constants.CMQC_Constants_Fields.MQCC_FAILED, 2463, null);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jmqi.MQSMPO", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", jmqiex);
				}
				throw jmqiex;
			}
			currentOffset += global::com.ibm.mq.constants.CMQC_Constants_Fields.MQ_STRUC_ID_LENGTH;
			// The 16 bytes after the identifier are the four 4-byte integers. They are skipped,
			// not read, so this object's fields keep their values from before the call and only
			// the returned offset moves past them.
			currentOffset += 16;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.MQSMPO", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", global::java.lang.Integer.valueOf(currentOffset));
			}
			return currentOffset;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 214, 113, 113, 113, 108, 113, 115 })]
		public override void addFieldsToFormatter(global::com.ibm.mq.jmqi.@internal.JmqiStructureFormatter fmt)
		{
			// Fields are added in buffer order. Options appear twice, as the raw number and as
			// flag names decoded with the MQSMPO_.* pattern; unlike the getters, this always runs
			// decodeOptions, whether or not tracing is on.
			fmt.add("Version", version);
			fmt.add("Options", options);
			global::System.String optionFlags = global::com.ibm.mq.constants.MQConstants.decodeOptions(this.options, "MQSMPO_.*");
			fmt.add("option flags", optionFlags);
			fmt.add("ValueEncoding", valueEncoding);
			fmt.add("ValueCCSID", valueCCSID);
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 130, 69, 103, 155 })]
		static MQSMPO()
		{
			// Runs once, when the class is first used, and records the sccsid string only if
			// tracing is already on at that moment.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.MQSMPO", "static", "SCCS id", sccsid);
			}
		}
		
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/MQSMPO.java";
		/// <summary>
		/// These byte widths are used only by getSizeV1, where they add up to 20.
		/// </summary>
		private const int SIZEOF_STRUCID = 4;
		private const int SIZEOF_VERSION = 4;
		private const int SIZEOF_OPTIONS = 4;
		private const int SIZEOF_VALUE_ENCODING = 4;
		private const int SIZEOF_VALUE_CCSID = 4;
		
		/// <summary>
		/// Holds whatever setVersion was given; getSize checks it, the setter does not.
		/// </summary>
		private int version;
		
		private int options;
		
		private int valueEncoding;
		
		private int valueCCSID;
	}
}
