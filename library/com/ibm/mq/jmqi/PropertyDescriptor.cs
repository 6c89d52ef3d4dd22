/*
 * Holds five integer settings and converts them to and from a 24-byte layout. The layout is a
 * four-character eyecatcher "PD  " followed by version, options, support, context and copyOptions
 * as 32-bit integers, each written with the caller's byte-swap flag. The constructor sets defaults
 * with version 1, which is the only version getSize accepts. Any other version makes getSize and
 * getRequiredBufferSize throw a JmqiException with reason 2482, so sizing depends on the version
 * field at the time of the call. readFromBuffer checks the eyecatcher before changing any state,
 * then fills in support, context and copyOptions from the buffer. Every getter and setter traces
 * the value it handles.
 */
using com.ibm.mq.jmqi.@internal;
using com.ibm.mq.jmqi.system;
using com.ibm.msg.client.commonservices.trace;
using java.lang;

namespace com.ibm.mq.jmqi
{
	public class PropertyDescriptor : AbstractMqiStructure
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		/// <summary>
		/// String Eyecatcher for class
		/// </summary>
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/MQPD.java";

		/// <summary>
		/// Sizeof Strucid field </summary>

			private const int SIZEOF_STRUCID = 4;

		/// <summary>
		/// Sizeof Version field </summary>

			private const int SIZEOF_VERSION = 4;

		/// <summary>
		/// Sizeof Options field </summary>

			private const int SIZEOF_OPTIONS = 4;

		/// <summary>
		/// Sizeof Support field </summary>

			private const int SIZEOF_SUPPORT = 4;

		/// <summary>
		/// Sizeof Context field </summary>

			private const int SIZEOF_CONTEXT = 4;

		/// <summary>
		/// Sizeof CopyOptions field </summary>

			private const int SIZEOF_COPYOPTIONS = 4;

		// State
		private int version;
		/// <summary>
		/// Together with version, these fields map one-to-one onto the 4-byte integer slots that
		/// follow the eyecatcher, in declaration order.
		/// </summary>
		private int options;
		private int support;
		private int context;
		private int copyOptions;

		/// <summary>
		/// Calling this empty method forces the static constructor to run, because C# runs a
		/// class's static constructor before any of its static members is first used.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void EnsureStaticInit()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal PropertyDescriptor(JmqiEnvironment env) : base(env)
		{
			// Starting at version 1 means a new instance can be sized and serialised without any
			// setter being called first.
			this.version = 1;
			this.options = 0;
			this.support = 1;
			this.context = 0;
			// The default copy-options value is kept as a plain integer, and writeToBuffer emits
			// it unchanged.
			this.copyOptions = 22;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.MQPD", "<init>(JmqiEnvironment)", new object[]{env});
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.MQPD", "<init>(JmqiEnvironment)");
			}
		}

		/// <summary>
		/// Get size of the structure. </summary>
		/// <param name="sizeofNativePointer">
		/// @return </param>
		public static int getSizeV1(int sizeofNativePointer)
		{
			// The 24 is a 4-byte eyecatcher plus five 4-byte integers. The native pointer size
			// does not affect it.
			return 24;
		}

        /// <summary>
        /// Get size.
        /// </summary>
        /// <param name="env"> </param>
        /// <param name="version"> </param>
        /// <param name="sizeofNativePointer">
        /// @return </param>
        /// <exception cref="JmqiException"> </exception>
        public static int getSize(JmqiEnvironment env, int version, int sizeofNativePointer)
		{
			int size;
			// Version 1 yields 24. Any other value, such as 2 or 0, builds a JmqiException with
			// MQCC_FAILED and reason 2482 and throws it. Unlike readFromBuffer, this path throws
			// without a trace call.
			switch (version)
			{
			case 1:
				size = getSizeV1(sizeofNativePointer);
				break;
			default:
				JmqiException ex = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2482, null);
				throw ex;
			}
			return size;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void setVersion(int value)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQPD", "setVersion(int)", "setter", Integer.valueOf(value));
			}
			// No range check is made here. An unsupported value only surfaces when
			// getRequiredBufferSize calls getSize, while writeToBuffer still writes the value into
			// the same 24-byte layout.
			this.version = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void setOptions(int value)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQPD", "setOptions(int)", "setter", Integer.valueOf(value));
			}
			this.options = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void setSupport(int value)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQPD", "setSupport(int)", "setter", Integer.valueOf(value));
			}
			this.support = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void setContext(int value)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQPD", "setContext(int)", "setter", Integer.valueOf(value));
			}
			this.context = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void setCopyOptions(int value)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQPD", "setCopyOptions(int)", "setter", Integer.valueOf(value));
			}
			this.copyOptions = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override int getVersion()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQPD", "getVersion()", "getter", Integer.valueOf(version));
			}
			return version;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual int getOptions()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQPD", "getOptions()", "getter", Integer.valueOf(options));
			}
			return options;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual int getSupport()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQPD", "getSupport()", "getter", Integer.valueOf(support));
			}
			return support;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual int getContext()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQPD", "getContext()", "getter", Integer.valueOf(context));
			}
			return context;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual int getCopyOptions()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQPD", "getCopyOptions()", "getter", Integer.valueOf(copyOptions));
			}
			return copyOptions;
		}

		/// <summary>
		/// Gets the required buffer size.
		/// </summary>
		/// <param name="ptrSize">
		///            The ptr size. </param>
		/// <param name="cp">
		///            The cp.
		/// </param>
		/// <returns> The required buffer size.
		/// </returns>
		/// <exception cref="JmqiException"> </exception>
		public override int getRequiredBufferSize(int ptrSize, JmqiCodepage cp)
		{
			// Sizing follows the current version field, so it throws the 2482 exception whenever
			// that field is not 1. The cp argument does not affect the result.
			return getSize(env, version, ptrSize);
		}

        /// <summary>
        /// Write structure to buffer.
        /// </summary>
        /// <exception cref="JmqiException"> </exception>
        public override int writeToBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
			bool locswap = swap;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.MQPD", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new object[]{buffer, Integer.valueOf(offset), Integer.valueOf(ptrSize), Boolean.valueOf(locswap), cp, tls});
			}

			// newoffset is the running cursor. Getting the JmqiDC helper casts env to
			// JmqiSystemEnvironment, so any other environment type fails with an
			// InvalidCastException.
			int newoffset = offset;

			// Write standard fields
			JmqiDC dc = ((JmqiSystemEnvironment)env).getDC();
			// The eyecatcher is "PD" padded with two spaces to fill its 4-byte slot, and it is
			// converted through the code page like any text field. readFromBuffer accepts only
			// this exact string.
			dc.writeMQField("PD  ", buffer, newoffset, SIZEOF_STRUCID, cp, tls);
			newoffset += SIZEOF_STRUCID;
			// Each integer goes through writeI32 with locswap, so the caller's swap flag decides
			// the byte order of all five values.
			dc.writeI32(version, buffer, newoffset, locswap);
			newoffset += SIZEOF_VERSION;
			dc.writeI32(options, buffer, newoffset, locswap);
			newoffset += SIZEOF_OPTIONS;
			dc.writeI32(support, buffer, newoffset, locswap);
			newoffset += SIZEOF_SUPPORT;
			dc.writeI32(context, buffer, newoffset, locswap);
			newoffset += SIZEOF_CONTEXT;
			dc.writeI32(copyOptions, buffer, newoffset, locswap);
			newoffset += SIZEOF_COPYOPTIONS;

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.MQPD", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", Integer.valueOf(newoffset));
			}

			// The returned offset is offset plus 24. For example, a write at 0 returns 24,
			// matching getSizeV1.
			return newoffset;
		}

        /// <summary>
        /// Read structure from buffer.
        /// </summary>
        /// <exception cref="JmqiException"> </exception>
        public override int readFromBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
			bool locswap = swap;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.MQPD", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new object[]{buffer, Integer.valueOf(offset), Integer.valueOf(ptrSize), Boolean.valueOf(locswap), cp, tls});
			}

			int newoffset = offset;

			// Check that our eyecatcher is present
			JmqiDC dc = ((JmqiSystemEnvironment)env).getDC();
			// The eyecatcher is compared before any field is assigned, so a buffer that fails the
			// check leaves the instance unchanged.
			string eyecatcher = dc.readMQField(buffer, newoffset, SIZEOF_STRUCID, cp, tls);
			if (!"PD  ".Equals(eyecatcher))
			{
				// This is the same reason code that getSize uses for an unsupported version, so
				// callers see one failure code for both a bad layout and a bad version.
				JmqiException ex = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2482, null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jmqi.MQPD", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", ex);
				}
				throw ex;
			}
			newoffset += SIZEOF_STRUCID;

			// Version and Options are not read back
			newoffset += SIZEOF_VERSION + SIZEOF_OPTIONS;
			support = dc.readI32(buffer, newoffset, locswap);
			newoffset += SIZEOF_SUPPORT;
			context = dc.readI32(buffer, newoffset, locswap);
			newoffset += SIZEOF_CONTEXT;
			// The fields are assigned in order, so a failure partway through leaves the earlier
			// fields already updated from the buffer.
			copyOptions = dc.readI32(buffer, newoffset, locswap);
			newoffset += SIZEOF_COPYOPTIONS;

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.MQPD", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", Integer.valueOf(newoffset));
			}

			// The read advances exactly 24 bytes, the same as writeToBuffer, so consecutive
			// structures in one buffer stay aligned.
			return newoffset;
		}

		/// <summary>
		/// Add fields to structure formatter.
		/// </summary>
		/// <param name="fmt"> </param>
		public override void addFieldsToFormatter(JmqiStructureFormatter fmt)
		{
			// Version and Options come from the instance. After a readFromBuffer they show the
			// prior values, not the bytes in the buffer.
			fmt.add("Version", version);
			fmt.add("Options", options);
			fmt.add("Support", support);
			fmt.add("Context", context);
			fmt.add("CopyOptions", copyOptions);
		}

		// Static initialiser to set up SCCS id for file
		static PropertyDescriptor()
		{
			// The SCCS id is traced only if tracing is already on when the class is first
			// initialised.
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jmqi.MQPD", "static", "SCCS id", sccsid);
			}
		}
	}

}
