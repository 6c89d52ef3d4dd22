/*
 * Reads and writes an 8-byte record inside a byte buffer supplied by the caller, starting at a
 * given offset. The first four bytes hold a 32-bit handle and the next four hold a 32-bit return
 * value. Each accessor adds its fixed field position to the inherited offset and passes the work
 * to Int32Codec, along with the caller's swap flag, so the same bytes can be read or written in
 * either byte order. The object keeps no copy of the data: writes go straight into the array given
 * to the constructor. Trace entry and exit calls run only when Trace.isOn is set.
 */
using System;
using ikvm.runtime;
namespace com.ibm.mq.jmqi.remote.rfp
{
	public class RfpXA_COMPLETE : com.ibm.mq.jmqi.remote.rfp.RfpStructure
	{
		internal new const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        public new const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/rfp/RfpXA_COMPLETE.java";
        /// <summary>
        /// Field positions are relative to the structure's start offset, not to the start of the
        /// buffer. With offset 20, the handle occupies bytes 20 to 23 and the return value occupies
        /// bytes 24 to 27.
        /// </summary>
        private const int HANDLE_OFFSET = 0;
        private const int RETVAL_OFFSET = 4;
        /// <summary>
        /// Total length of the two 4-byte fields. It hides the base SIZE, so code that reserves
        /// space for this record gets 8.
        /// </summary>
        public new const int SIZE = 8;
		
		/// <summary>
		/// The body is empty; calling it forces the static constructor to run, which sets up the
		/// base structure statics and traces the SCCS id.
		/// </summary>
		public static void ForceStaticInit()
		{
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.LineNumberTable(new byte[]{159, 122, 66, 103, 191, 9, 155, 103, 146})]
		public virtual void  setHandle(int handle, bool swap)
		{
			// The bool is turned into 0 or 1 and back again before use, so tracing and Int32Codec
			// receive the caller's swap flag unchanged.
			int iswap;
			if (swap)
				iswap = 1;
			else
				iswap = 0;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpXA_COMPLETE", "setHandle(int,boolean)", new System.Object[]{ handle, iswap == 1 ? true : false });
			// Writes the four bytes of handle at offset+0, with swap choosing the byte order. A
			// later read must use the same swap value to get the handle back.
			Int32Codec.writeI32(handle, buffer, offset + RfpXA_COMPLETE.HANDLE_OFFSET, iswap == 1?true:false);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpXA_COMPLETE", "setHandle(int,boolean)");
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.LineNumberTable(new byte[]{159, 118, 66, 103, 191, 9, 155, 103, 146})]
		public virtual void  setRetval(int retval, bool swap)
		{
			int iswap;
			if (swap)
				iswap = 1;
			else
				iswap = 0;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpXA_COMPLETE", "setRetval(int,boolean)", new System.Object[]{ retval, iswap == 1 ? true : false });
			// Works like setHandle but at offset+4, so the two setters never overlap and can be
			// called in either order.
			Int32Codec.writeI32(retval, buffer, offset + RfpXA_COMPLETE.RETVAL_OFFSET, iswap == 1?true:false);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpXA_COMPLETE", "setRetval(int,boolean)");
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.LineNumberTable(new byte[]{159, 114, 66, 103, 191, 0, 155, 103, 182})]
		public virtual int  getHandle(bool swap)
		{
			int iswap;
			if (swap)
				iswap = 1;
			else
				iswap = 0;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpXA_COMPLETE", "getHandle(boolean)", new System.Object[]{ iswap == 1 ? true : false });
			// Reads the same four bytes that setHandle wrote. Reading with the opposite swap flag
			// returns the bytes reversed: a stored 1 comes back as 16777216.
			int temp = Int32Codec.readI32(buffer, offset + RfpXA_COMPLETE.HANDLE_OFFSET, iswap == 1?true:false);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpXA_COMPLETE", "getHandle(boolean)", temp);
			return temp;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.LineNumberTable(new byte[]{159, 110, 130, 103, 191, 0, 155, 103, 182})]
		public virtual int  getRetval(bool swap)
		{
			int iswap;
			if (swap)
				iswap = 1;
			else
				iswap = 0;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpXA_COMPLETE", "getRetval(boolean)", new System.Object[]{ iswap == 1 ? true : false });
			// Reads bytes offset+4 to offset+7. The value is returned only after the exit trace
			// has recorded it.
			int temp = Int32Codec.readI32(buffer, offset + RfpXA_COMPLETE.RETVAL_OFFSET, iswap == 1?true:false);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpXA_COMPLETE", "getRetval(boolean)", temp);
			return temp;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.LineNumberTable(new byte[]{11, 107})]
		public RfpXA_COMPLETE(com.ibm.mq.jmqi.JmqiEnvironment env, byte[] buffer, int offset):base(env, buffer, offset)
		{
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.LineNumberTable(new byte[]{159, 134, 133, 103, 187})]
		static RfpXA_COMPLETE()
		{
			// The base structure statics are set up before this class traces its SCCS id.
			com.ibm.mq.jmqi.remote.rfp.RfpStructure.EnsureStructureInitialized();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.remote.rfp.RfpXA_COMPLETE", "static", "SCCS id", sccsid);
		}
	}
}
