/*
 * Holds the fields of a fixed-layout structure tagged "IMPO" and converts it to and from a byte
 * buffer through the environment's data converter. A caller sizes the buffer with
 * getRequiredBufferSize, then calls writeToBuffer, or parses incoming bytes with readFromBuffer.
 * Both walk the same layout: eight 4-byte fields, then a name descriptor whose size depends on
 * pointer width, then an 8-byte type string. The returned name is a separate MQCHARV object
 * created from the environment in the constructor, and its own size, read and write methods handle
 * the variable data that the descriptor refers to. Only layout version 1 has a known size. Each
 * accessor writes a trace record first when tracing is on.
 */
#pragma warning disable 1591

namespace com.ibm.mq.jmqi
{
	using global::java.lang;

	public class MQIMPO : global::com.ibm.mq.jmqi.@internal.AbstractMqiStructure
	{
		
		/// <summary>
		/// Runs once for the type: it calls the base class's NoOp and, when tracing is on, records
		/// the sccsid constant.
		/// </summary>
		static MQIMPO()
		{
			global::com.ibm.mq.jmqi.@internal.AbstractMqiStructure.NoOp();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.MQIMPO", "static", "SCCS id", sccsid);
		}

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/MQIMPO.java";

		private const int SIZEOF_STRUCID = 4;

		private const int SIZEOF_VERSION = 4;

		private const int SIZEOF_OPTIONS = 4;

		private const int SIZEOF_REQUESTED_ENCODING = 4;

		private const int SIZEOF_REQUESTED_CCSID = 4;

		private const int SIZEOF_RETURNED_ENCODING = 4;

		private const int SIZEOF_RETURNED_CCSID = 4;

		private const int SIZEOF_RESERVED1 = 4;

		private const int SIZEOF_TYPE_STRING = 8;

		/// <summary>
		/// Layout version. getSize and getRequiredBufferSize accept only 1, but setVersion stores
		/// any value and writeToBuffer writes it without checking it.
		/// </summary>
		private int version;

		/// <summary>
		/// Bit flags. The getter, the setter and the formatter decode them against constant names
		/// matching MQIMPO_.* only for trace and display output.
		/// </summary>
		private int options;

		private int requestedEncoding;

		private int requestedCCSID;

		/// <summary>
		/// Sent by writeToBuffer and replaced by readFromBuffer; the constructor starts it at the
		/// same value as requestedEncoding.
		/// </summary>
		private int returnedEncoding;

		private int returnedCCSID;

		private int reserved1;

		/// <summary>
		/// Descriptor for the variable-length name. It must be non-null whenever the structure is
		/// sized, written or read, because those methods call into it without a null check.
		/// </summary>
		private global::com.ibm.mq.jmqi.MQCHARV returnedName;

		/// <summary>
		/// Serialized as a fixed 8-byte character field straight after the name descriptor, using
		/// the codepage passed to writeToBuffer.
		/// </summary>
		private string typeString;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void NoOp()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 97, 233, 6, 103, 103, 107, 104, 107, 103, 103, 103, 235, 115, 103, 154, 140, 103, 146 })]
		protected internal MQIMPO(global::com.ibm.mq.jmqi.JmqiEnvironment env) : base(env)
		{
			// Every field gets its default before the trace entry. returnedName is null only until
			// env.newMQCHARV() replaces it further down, so env must be non-null or that call
			// fails.
			this.version = 1;
			this.options = 0;
			this.requestedEncoding = 273;
			this.requestedCCSID = -3;
			this.returnedEncoding = 273;
			this.returnedCCSID = 0;
			this.reserved1 = 0;
			this.returnedName = null;
			this.typeString = "";
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.MQIMPO", "<init>(JmqiEnvironment)", new object[]{env});
			this.returnedName = env.newMQCHARV();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.MQIMPO", "<init>(JmqiEnvironment)");
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 57, 236, 70 })]
		public static int getSizeV1(int ptrSize)
		{
			// The 32 covers the eight 4-byte fields from StrucId through Reserved1, and the
			// trailing 8 is the type string, with the name descriptor between them. For example,
			// if MQCHARV.getSize(ptrSize) returned 20, the total would be 32 + 20 + 8 = 60. Only
			// the fixed part is counted here; getRequiredBufferSize adds the variable name data.
			return 32 + global::com.ibm.mq.jmqi.MQCHARV.getSize(ptrSize) + 8;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 78, 98, 139, 103, 130, 148, 135 })]
		public static int getSize(global::com.ibm.mq.jmqi.JmqiEnvironment env, int version, int sizeofNativePointer)
		{
			int result;
			// Version 1 maps to getSizeV1. Every other value, including 0 and negative numbers,
			// throws a JmqiException built with 2 and 2464 instead of returning a size.
			switch ((version))
			{
			case 1:
				{
					result = global::com.ibm.mq.jmqi.MQIMPO.getSizeV1(sizeofNativePointer);
					break;
				}
			default:
				{
					global::com.ibm.mq.jmqi.JmqiException up = new global::com.ibm.mq.jmqi.JmqiException(env, global::com.ibm.mq.jmqi.JmqiException.NO_AMQ_MESSAGE, null, 2, 2464, null);
					throw up;
				}
			}
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 116, 103, 191, 1 })]
		public override int getVersion()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQIMPO", "getVersion()", "getter", global::java.lang.Integer.valueOf(this.version));
			return this.version;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 66, 103, 187, 103 })]
		public override void setVersion(int version)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQIMPO", "setVersion(int)", "setter", global::java.lang.Integer.valueOf(version));
			// No range check is made here. A bad version only surfaces at the next getSize or
			// getRequiredBufferSize call, and it is written to the buffer as given.
			this.version = version;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 79, 103, 113, 191, 38 })]
		public virtual int getOptions()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				// Decoding runs only when tracing is on. The trace value shows the options in
				// decimal and in hex, followed by the matching names; for example, 3 is shown as
				// "3 (0x3) - " followed by the decoded names.
				string decoded = global::com.ibm.mq.constants.MQConstants.decodeOptions(this.options, "MQIMPO_.*");
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQIMPO", "getOptions()", "getter", global::java.lang.String.format("%d (0x%x) - %s", new object[]{global::java.lang.Integer.valueOf(this.options), global::java.lang.Integer.valueOf(this.options), decoded}));
			}
			return this.options;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 93, 103, 108, 191, 28, 103 })]
		public virtual void setOptions(int options)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				string decoded = global::com.ibm.mq.constants.MQConstants.decodeOptions(options, "MQIMPO_.*");
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQIMPO", "setOptions()", "setter", global::java.lang.String.format("%d (0x%x) - %s", new object[]{global::java.lang.Integer.valueOf(options), global::java.lang.Integer.valueOf(options), decoded}));
			}
			// Stored as given; no combination of flags is checked here.
			this.options = options;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 107, 103, 191, 1 })]
		public virtual int getRequestedEncoding()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQIMPO", "getRequestedEncoding()", "getter", global::java.lang.Integer.valueOf(this.requestedEncoding));
			return this.requestedEncoding;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 120, 103, 187, 103 })]
		public virtual void setRequestedEncoding(int requestedEncoding)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQIMPO", "setRequestedEncoding(int)", "setter", global::java.lang.Integer.valueOf(requestedEncoding));
			// Stored without validation. writeToBuffer sends it at offset 12, and readFromBuffer
			// overwrites it with whatever the buffer holds there.
			this.requestedEncoding = requestedEncoding;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 133, 103, 191, 1 })]
		public virtual int getRequestedCCSID()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQIMPO", "getRequestedCCSID()", "getter", global::java.lang.Integer.valueOf(this.requestedCCSID));
			return this.requestedCCSID;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 146, 103, 187, 103 })]
		public virtual void setRequestedCCSID(int requestedCCSID)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQIMPO", "setRequestedCCSID(int)", "setter", global::java.lang.Integer.valueOf(requestedCCSID));
			// Written at offset 16 by writeToBuffer and overwritten from the same offset by
			// readFromBuffer.
			this.requestedCCSID = requestedCCSID;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 159, 103, 191, 1 })]
		public virtual int getReturnedEncoding()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQIMPO", "getReturnedEncoding()", "getter", global::java.lang.Integer.valueOf(this.returnedEncoding));
			return this.returnedEncoding;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 172, 103, 187, 103 })]
		public virtual void setReturnedEncoding(int returnedEncoding)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQIMPO", "setReturnedEncoding(int)", "setter", global::java.lang.Integer.valueOf(returnedEncoding));
			// Matters only for writeToBuffer, which puts it at offset 20; a later readFromBuffer
			// replaces it with the buffer's value.
			this.returnedEncoding = returnedEncoding;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 185, 103, 191, 1 })]
		public virtual int getReturnedCCSID()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQIMPO", "getReturnedCCSID()", "getter", global::java.lang.Integer.valueOf(this.returnedCCSID));
			return this.returnedCCSID;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 198, 103, 187, 103 })]
		public virtual void setReturnedCCSID(int returnedCCSID)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQIMPO", "setReturnedCCSID(int)", "setter", global::java.lang.Integer.valueOf(returnedCCSID));
			// Written at offset 24; readFromBuffer replaces it with the value the buffer holds
			// there.
			this.returnedCCSID = returnedCCSID;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 211, 103, 191, 1 })]
		public virtual int getReserved1()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQIMPO", "getReserved1()", "getter", global::java.lang.Integer.valueOf(this.reserved1));
			return this.reserved1;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 224, 103, 187, 103 })]
		public virtual void setReserved1(int reserved1)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQIMPO", "setReserved1(int)", "setter", global::java.lang.Integer.valueOf(reserved1));
			// writeToBuffer writes this value at offset 28, but readFromBuffer skips that slot, so
			// a read never refreshes it.
			this.reserved1 = reserved1;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 237, 103, 155 })]
		public virtual global::com.ibm.mq.jmqi.MQCHARV getReturnedName()
		{
			// Returns the held descriptor object itself, so changes made through it affect later
			// size calculations and writes.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQIMPO", "getReturnedName()", "getter", this.returnedName);
			return this.returnedName;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 249, 103, 182, 103 })]
		public virtual void setReturnedName(global::com.ibm.mq.jmqi.MQCHARV returnedName)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQIMPO", "setReturnedName(MQCHARV)", "setter", returnedName);
			// Replaces the descriptor object outright. Passing null makes later calls to
			// getRequiredBufferSize, writeToBuffer and readFromBuffer fail when they call into it.
			this.returnedName = returnedName;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 6, 103, 155 })]
		public virtual string getTypeString()
		{
			// After readFromBuffer, this holds the 8-byte field as the converter decoded it with
			// the codepage passed in.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQIMPO", "getTypeString()", "getter", this.typeString);
			return this.typeString;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 18, 103, 150, 103 })]
		public virtual void setTypeString(string typeString)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQIMPO", "setTypeString(String)", "setter", typeString);
			// Stored as is, with no length check here; writeToBuffer puts it into an 8-byte field
			// through the converter.
			this.typeString = typeString;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 32, 179, 144 })]
		public override int getRequiredBufferSize(int ptrSize, global::com.ibm.mq.jmqi.system.JmqiCodepage cp)
		{
			// Adds the fixed part, which throws for any version other than 1, to whatever the name
			// descriptor needs for its data in codepage cp. For example, a 60-byte fixed part plus
			// 12 bytes of name data gives 72.
			int requiredSize = global::com.ibm.mq.jmqi.MQIMPO.getSize(this.env, this.version, ptrSize);
			requiredSize += this.returnedName.getRequiredBufferSize(ptrSize, cp);
			return requiredSize;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 38, 67, 103, 223, 32, 98, 98, 98, 145, 114, 132, 111, 132, 111, 132, 111, 132, 111, 132, 111, 132, 111, 132, 111, 164, 99, 137, 115, 132, 149, 103, 182 })]
		public override int writeToBuffer(byte[] buffer, int offset, int ptrSize, bool swap, global::com.ibm.mq.jmqi.system.JmqiCodepage cp, global::com.ibm.mq.jmqi.system.JmqiTls tls)
		{
			bool swap_bool = swap;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.MQIMPO", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new object[]{buffer, global::java.lang.Integer.valueOf(offset), global::java.lang.Integer.valueOf(ptrSize), global::java.lang.Boolean.valueOf(swap_bool), cp, tls});
			// structStart is kept because the descriptor's writeToBuffer needs the start of this
			// structure as well as positions inside it.
			int structStart = offset;
			// The converter comes from casting env to JmqiSystemEnvironment, so env must be of
			// that type or the cast throws an InvalidCastException.
			global::com.ibm.mq.jmqi.@internal.JmqiDC dc = ((global::com.ibm.mq.jmqi.system.JmqiSystemEnvironment)(object)this.env).getDC();
			// The tag is written through the codepage as a 4-byte field; readFromBuffer rejects a
			// buffer whose first field does not decode to the same text.
			dc.writeMQField("IMPO", buffer, offset, 4, cp, tls);
			offset += 4;
			// The seven integer fields follow at offsets 4 to 28 from structStart, in declaration
			// order. Each one passes swap to the converter unchanged. Version is not checked here.
			dc.writeI32(this.version, buffer, offset, swap_bool);
			offset += 4;
			dc.writeI32(this.options, buffer, offset, swap_bool);
			offset += 4;
			dc.writeI32(this.requestedEncoding, buffer, offset, swap_bool);
			offset += 4;
			dc.writeI32(this.requestedCCSID, buffer, offset, swap_bool);
			offset += 4;
			dc.writeI32(this.returnedEncoding, buffer, offset, swap_bool);
			offset += 4;
			dc.writeI32(this.returnedCCSID, buffer, offset, swap_bool);
			offset += 4;
			dc.writeI32(this.reserved1, buffer, offset, swap_bool);
			offset += 4;
			// offsetEnd marks where the descriptor slot begins, at structStart + 32. That slot is
			// skipped for now and filled by the returnedName call below.
			int offsetEnd = offset;
			offset += global::com.ibm.mq.jmqi.MQCHARV.getSize(ptrSize);
			// The type string comes after the descriptor slot. With structStart 100 and a 20-byte
			// descriptor, it occupies bytes 152 to 159, and offset then reaches 160, the end of
			// the fixed part.
			dc.writeMQField(this.typeString, buffer, offset, 8, cp, tls);
			offset += 8;
			// The descriptor receives the structure start, its own slot position and the end of
			// the fixed part. Whatever position it returns becomes this method's result.
			offset = this.returnedName.writeToBuffer(buffer, structStart, offsetEnd, offset, ptrSize, swap_bool, cp);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.MQIMPO", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", global::java.lang.Integer.valueOf(offset));
			return offset;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 24, 99, 103, 223, 32, 98, 98, 130, 146, 112, 142, 186, 103, 178, 136, 164, 164, 112, 164, 112, 164, 112, 164, 112, 228, 69, 228, 69, 115, 110, 101, 195, 116, 164, 100, 162, 103, 182 })]
		public override int readFromBuffer(byte[] buffer, int offset, int ptrSize, bool swap, global::com.ibm.mq.jmqi.system.JmqiCodepage cp, global::com.ibm.mq.jmqi.system.JmqiTls tls)
		{
			bool swap_bool = swap;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.MQIMPO", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new object[]{buffer, global::java.lang.Integer.valueOf(offset), global::java.lang.Integer.valueOf(ptrSize), global::java.lang.Boolean.valueOf(swap_bool), cp, tls});
			// requiredSize tracks how far the name data reaches, so the returned offset can be
			// moved past it.
			int structStart = offset;
			int requiredSize = 0;
			global::com.ibm.mq.jmqi.@internal.JmqiDC dc = ((global::com.ibm.mq.jmqi.system.JmqiSystemEnvironment)(object)this.env).getDC();
			string structId = dc.readMQField(buffer, offset, 4, cp, tls);
			// A tag that does not match throws the same JmqiException that getSize throws for an
			// unsupported version, after a trace record when tracing is on. No field has been
			// changed at that point.
			if (!structId.Equals("IMPO"))
			{
				global::com.ibm.mq.jmqi.JmqiException up = new global::com.ibm.mq.jmqi.JmqiException(this.env, global::com.ibm.mq.jmqi.JmqiException.NO_AMQ_MESSAGE, null, 2, 2464, null);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jmqi.MQIMPO", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", up);
				throw up;
			}
			offset += 4;
			// Version and options at offsets 4 and 8 are skipped, so this object keeps the version
			// and options it already had. The version 1 layout is assumed whatever version the
			// buffer holds.
			offset += 8;
			this.requestedEncoding = dc.readI32(buffer, offset, swap_bool);
			offset += 4;
			this.requestedCCSID = dc.readI32(buffer, offset, swap_bool);
			offset += 4;
			this.returnedEncoding = dc.readI32(buffer, offset, swap_bool);
			offset += 4;
			this.returnedCCSID = dc.readI32(buffer, offset, swap_bool);
			offset += 4;
			// Skips the reserved slot at offset 28 and leaves reserved1 unchanged.
			offset += 4;
			// The descriptor is read from structStart + 32. The offset it returns is where the
			// type string is read from next.
			offset = this.returnedName.readFromBuffer(buffer, structStart, offset, ptrSize, swap_bool, tls);
			// getEndPosAligned gives the end of the name data, measured from the same structStart.
			// The maximum below covers the case where that end lies past the type string.
			int offsetEnd = this.returnedName.getEndPosAligned(structStart);
			if (offsetEnd > requiredSize)
				requiredSize = offsetEnd;
			this.typeString = dc.readMQField(buffer, offset, 8, cp, tls);
			offset += 8;
			// The result is the larger of the end of the fixed part and the end of the name data.
			// For example, a fixed part ending at 160 with name data ending at 176 returns 176,
			// while name data ending at 150 leaves 160.
			if (requiredSize > offset)
				offset = requiredSize;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.MQIMPO", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", global::java.lang.Integer.valueOf(offset));
			return offset;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 185, 113, 113, 113, 108, 113, 113, 113, 145, 113, 115 })]
		public override void addFieldsToFormatter(global::com.ibm.mq.jmqi.@internal.JmqiStructureFormatter fmt)
		{
			// Adds the fields in layout order and also shows the options decoded; reserved1 is
			// left out of the formatted output.
			fmt.add("Version", this.version);
			fmt.add("Options", this.options);
			string decoded = global::com.ibm.mq.constants.MQConstants.decodeOptions(this.options, "MQIMPO_.*");
			fmt.add("option flags", decoded);
			fmt.add("RequestedEncoding", this.requestedEncoding);
			fmt.add("RequestedCCSID", this.requestedCCSID);
			fmt.add("ReturnedEncoding", this.returnedEncoding);
			fmt.add("ReturnedCCSID", this.returnedCCSID);
			fmt.add("ReturnedName", returnedName);
			fmt.add("TypeString", this.typeString);
		}
	}
}
#pragma warning restore 1591
