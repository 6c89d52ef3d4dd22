/*
 * Holds two strings and converts them to and from a fixed 96-byte buffer layout: a 48-byte slot
 * for objectName followed by a 48-byte slot for objectQMgrName. Both slots are written and read
 * through the JmqiDC helper taken from the environment, with the code page and the JmqiTls passed
 * straight through. getSize and getRequiredBufferSize report the 96 bytes so a caller can size a
 * buffer before calling writeToBuffer. readFromBuffer expects the same layout and overwrites both
 * fields. Both buffer methods return the offset just past the structure, so a caller can move on
 * to the next structure in the same buffer.
 */
using com.ibm.mq.jmqi.@internal;
using com.ibm.mq.jmqi.system;
using com.ibm.msg.client.commonservices.trace;
using java.lang;

namespace com.ibm.mq.jmqi
{
	public class ObjectRecord : AbstractMqiStructure
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		/// <summary>
		/// String Eyecatcher for class
		/// </summary>
		public const string sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/MQOR.java";

		/// <summary>
		/// Sizeof ObjectName field
		/// </summary>
		private const int SIZEOF_OBJECT_NAME = 48;

		/// <summary>
		/// Sizeof ObjectQMgrName field
		/// </summary>
		private const int SIZEOF_OBJECT_QMGR_NAME = 48;

		// State
		private string objectName;
		/// <summary>
		/// Both names stay null until a setter or readFromBuffer assigns them.
		/// </summary>
		private string objectQMgrName;

		/// <summary>
		/// Calling this empty method forces the static constructor to run, because C# runs a
		/// class's static constructor before any of its static members is first used.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void EnsureStaticInit()
		{
		}

		/// <summary>
		/// Both names start as null, so a writeToBuffer before either setter passes null to the
		/// field writer.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal ObjectRecord(JmqiEnvironment env) : base(env)
		{
			this.objectName = null;
			this.objectQMgrName = null;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.MQOR", "<init>(JmqiEnvironment)", new object[]{env});
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.MQOR", "<init>(JmqiEnvironment)");
			}
		}

		/// <summary>
		/// Get size.
		/// </summary>
		/// <param name="env"> </param>
		/// <param name="sizeofNativePointer">
		/// @return </param>
		public static int getSize(JmqiEnvironment env, int sizeofNativePointer)
		{
			// The 96 is the two 48-byte name slots back to back. Neither env nor
			// sizeofNativePointer changes the result.
			return 96;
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
				Trace.entry(this, "com.ibm.mq.jmqi.MQOR", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new object[]{buffer, Integer.valueOf(offset), Integer.valueOf(ptrSize), Boolean.valueOf(locswap), cp, tls});
			}

			// newoffset is the running cursor into buffer. Getting the JmqiDC helper casts env to
			// JmqiSystemEnvironment, so any other environment type fails with an
			// InvalidCastException.
			int newoffset = offset;

			// Write standard fields
			JmqiDC dc = ((JmqiSystemEnvironment)env).getDC();
			dc.writeMQField(objectName, buffer, newoffset, SIZEOF_OBJECT_NAME, cp, tls);
			// The cursor moves by the full slot size whatever the string's length, so the second
			// name always starts exactly 48 bytes after offset.
			newoffset += SIZEOF_OBJECT_NAME;
			dc.writeMQField(objectQMgrName, buffer, newoffset, SIZEOF_OBJECT_QMGR_NAME, cp, tls);
			newoffset += SIZEOF_OBJECT_QMGR_NAME;

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.MQOR", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", Integer.valueOf(newoffset));
			}

			// The returned offset is offset plus 96. For example, a write starting at 100 returns
			// 196.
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
				Trace.entry(this, "com.ibm.mq.jmqi.MQOR", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new object[]{buffer, Integer.valueOf(offset), Integer.valueOf(ptrSize), Boolean.valueOf(locswap), cp, tls});
			}

			int newoffset = offset;

			// Read standard fields
			JmqiDC dc = ((JmqiSystemEnvironment)env).getDC();
			// The fields are assigned one at a time, so if the second read throws, objectName has
			// already been replaced by the value from the buffer.
			objectName = dc.readMQField(buffer, newoffset, SIZEOF_OBJECT_NAME, cp, tls);
			newoffset += SIZEOF_OBJECT_NAME;
			objectQMgrName = dc.readMQField(buffer, newoffset, SIZEOF_OBJECT_QMGR_NAME, cp, tls);
			newoffset += SIZEOF_OBJECT_QMGR_NAME;

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.MQOR", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", Integer.valueOf(newoffset));
			}

			// The read consumes the same 96 bytes that writeToBuffer produces, so the two methods
			// stay in step on a shared offset.
			return newoffset;
		}


		// Accessors

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual string getObjectName()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQOR", "getObjectName()", "getter", objectName);
			}
			return objectName;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void setObjectName(string objectName)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQOR", "setObjectName(String)", "setter", objectName);
			}
			// The name is stored as given, with no length check. Fitting it into the 48-byte slot
			// is left to the field writer in writeToBuffer.
			this.objectName = objectName;
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual string getObjectQMgrName()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQOR", "getObjectQMgrName()", "getter", objectQMgrName);
			}
			return objectQMgrName;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void setObjectQMgrName(string objectQMgrName)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQOR", "setObjectQMgrName(String)", "setter", objectQMgrName);
			}
			this.objectQMgrName = objectQMgrName;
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
			// Delegates to the static getSize, so the result is 96 for any ptrSize and any code
			// page.
			return getSize(env, ptrSize);
		}

		/// <summary>
		/// Add fields to structure formatter.
		/// </summary>
		/// <param name="fmt"> </param>
		public override void addFieldsToFormatter(JmqiStructureFormatter fmt)
		{
			// The formatter receives the raw field values, including null when a name was never
			// set.
			fmt.add("objectName", objectName);
			fmt.add("objectQMgrName", objectQMgrName);
		}

		// Static initialiser to set up SCCS id for file
		static ObjectRecord()
		{
			// The SCCS id is traced only if tracing is already on when the class is first
			// initialised.
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jmqi.MQOR", "static", "SCCS id", sccsid1);
			}
		}
	}

}
