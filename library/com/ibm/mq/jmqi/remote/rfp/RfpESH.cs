/*
 * Reads and writes an eight-byte structure inside a shared buffer: a 32-bit error-data length at
 * byte 0 and a 32-bit return code at byte 4, both relative to the instance's offset. Getters and
 * setters are independent and pass the caller's swap flag straight to Int32Codec. When tracing is
 * on, each access is wrapped in entry and exit trace calls. The structure has no eyecatcher, so no
 * init step is needed before fields are set or read.
 */
using System;

namespace com.ibm.mq.jmqi.remote.rfp
{
	public class RfpESH : RfpStructure
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		new public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/rfp/RfpESH.java";
		/// <summary>
		/// These are field displacements from offset, and the accessors repeat them as the literals
		/// 0 and 4.
		/// </summary>
		internal const int ERROR_DATA_LENGTH_OFFSET = 0;
		internal const int RETURN_CODE_OFFSET = 4;
		/// <summary>
		/// Bytes spanned from offset: four for the error-data length plus four for the return code.
		/// </summary>
		public const int SIZE = 8;
		
		/// <summary>
		/// Has no body, but calling it runs the static constructor if it has not yet run.
		/// </summary>
		public static void PreloadType()
		{
		}
		
		public virtual int getReturnCode(bool swap)
		{
			int swap2 = swap ? 1 : 0;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpESH", "getReturnCode(boolean)", new object[]{java.lang.Boolean.valueOf(swap2 != 0)});
			}
			// Reads bytes offset+4..offset+7; for example, offset 40 reads bytes 44–47.
			int result = Int32Codec.readI32(buffer, offset + 4, swap2 != 0);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpESH", "getReturnCode(boolean)", java.lang.Integer.valueOf(result));
			}
			return result;
		}
		
		/// <summary>
		/// Stores nothing itself; the accessors use the buffer and offset handed to the base
		/// constructor.
		/// </summary>
		public RfpESH(com.ibm.mq.jmqi.JmqiEnvironment env, byte[] buffer, int offset) : base(env, buffer, offset)
		{
		}
		
		public virtual int getErrorDataLength(bool swap)
		{
			int swap2 = swap ? 1 : 0;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpESH", "getErrorDataLength(boolean)", new object[]{java.lang.Boolean.valueOf(swap2 != 0)});
			}
			// The error-data length sits at the very start of the structure, so this reads bytes
			// offset..offset+3.
			int result = Int32Codec.readI32(buffer, offset + 0, swap2 != 0);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpESH", "getErrorDataLength(boolean)", java.lang.Integer.valueOf(result));
			}
			return result;
		}
		
		public virtual void setErrorDataLength(int errorDataLength, bool swap)
		{
			int swap2 = swap ? 1 : 0;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpESH", "setErrorDataLength(int,boolean)", new object[]{java.lang.Integer.valueOf(errorDataLength), java.lang.Boolean.valueOf(swap2 != 0)});
			}
			Int32Codec.writeI32(errorDataLength, buffer, offset + 0, swap2 != 0);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpESH", "setErrorDataLength(int,boolean)");
			}
		}
		
		public virtual void setReturnCode(int returnCode, bool swap)
		{
			int swap2 = swap ? 1 : 0;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpESH", "setReturnCode(int,boolean)", new object[]{java.lang.Integer.valueOf(returnCode), java.lang.Boolean.valueOf(swap2 != 0)});
			}
			// Overwrites only the return-code bytes and leaves the error-data length as it was.
			Int32Codec.writeI32(returnCode, buffer, offset + 4, swap2 != 0);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpESH", "setReturnCode(int,boolean)");
			}
		}
		static RfpESH()
		{
			// Runs the base initialisation, then traces the identification string once when
			// tracing is on.
			RfpStructure.EnsureStructureInitialized();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.remote.rfp.RfpESH", "static", "SCCS id", sccsid);
			}
		}
	}
}
