/*
 * Holds a completion code and a reason code as two 32-bit integers, and moves them to and from a
 * byte buffer as an 8-byte block. readFromBuffer and writeToBuffer share one layout: the
 * completion code first, then the reason. Both use the environment's data converter with the
 * caller's swap flag for byte order. Both return the offset just past the block, so callers can
 * continue with the next structure. getRequiredBufferSize reports the same fixed 8 bytes, and
 * addFieldsToFormatter exposes both values for diagnostic output.
 */
using System;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.@internal;
using com.ibm.mq.jmqi.system;

namespace com.ibm.mq.jmqi
{
	public class MQRR : AbstractMqiStructure
	{
		/// <summary>
		/// A new instance starts as success, with completion OK and no reason, so a structure
		/// written before either setter runs still encodes a success result.
		/// </summary>
		protected internal MQRR(JmqiEnvironment env)
			: base(env)
		{
            compCode = com.ibm.mq.constants.CMQC.MQCC_OK;
            reason = com.ibm.mq.constants.CMQC.MQRC_NONE;

            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.MQRR", "<init>(JmqiEnvironment)", new Object[] {
																							  env});
            }

            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.MQRR", "<init>(JmqiEnvironment)");
            }
        }

        /// <summary>
        /// Emits the source identification string once, when the type is initialised, and only when
        /// tracing is on.
        /// </summary>
        static MQRR()
        {
            if (Trace.isOn)
            {
                Trace.data("com.ibm.mq.jmqi.MQRR", "static", "SCCS id", sccsid1);
            }
        }

        // Used to determine the required size of the structure
        public static int getSize(JmqiEnvironment env, int sizeofNativePointer)
        {
            // Fixed at two 4-byte integers; the pointer size and environment are ignored because
            // the structure holds no pointers or strings.
            return 8;
        }

        // Write the fields into a byte[]
        public override int writeToBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.MQRR", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new Object[] {
																																								buffer,
						offset,
						ptrSize,
                        swap == true ? true : false,
						cp,
						tls});
            }
            int curr = offset;
            // The cast requires env to be a JmqiSystemEnvironment; any other environment type
            // throws InvalidCastException here.
            JmqiDC dc = ((JmqiSystemEnvironment)env).getDC();
            // The swap flag selects byte order, and the reader must pass the same flag, or
            // compCode and reason come back byte-reversed.
            dc.writeI32(compCode, buffer, curr, swap == true ? true : false);
            curr += 4;
            dc.writeI32(reason, buffer, curr, swap == true ? true : false);
            curr += 4;

            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.MQRR", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", curr);
            }
            // Returns the next free offset: writing at offset 16 fills bytes 16 to 19 with
            // compCode and 20 to 23 with reason, then returns 24.
            return curr;
        }

        // Read the fields from a byte[]
        public override int readFromBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.MQRR", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new Object[] {
																																								 buffer,
						offset,
						ptrSize,
                        swap == true ? true : false,
						cp,
						tls});
            }
            // Reads exactly the layout that writeToBuffer produces, so the buffer must hold at
            // least 8 bytes from offset; both fields are overwritten in place, replacing any
            // earlier values.
            int curr = offset;
            JmqiDC dc = ((JmqiSystemEnvironment)env).getDC();
            compCode = dc.readI32(buffer, curr, swap == true ? true : false);
            curr += 4;
            reason = dc.readI32(buffer, curr, swap == true ? true : false);
            curr += 4;

            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.MQRR", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", curr);
            }
            return curr;
        }

        // Getters and Setters
        public virtual int getCompCode()
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.MQRR", "getCompCode()", "getter", compCode);
            }
            return compCode;
        }
        public virtual void setCompCode(int compCode)
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.MQRR", "setCompCode(int)", "setter", compCode);
            }
            this.compCode = compCode;
        }
        public virtual int getReason()
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.MQRR", "getReason()", "getter", reason);
            }
            return reason;
        }
        public virtual void setReason(int reason)
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.MQRR", "setReason(int)", "setter", reason);
            }
            this.reason = reason;
        }

        // Used to determine the required size of the structure
        public override int getRequiredBufferSize(int ptrSize, JmqiCodepage cp)
        {
            // Codepage does not matter because the structure holds no text; delegating to getSize
            // keeps both size queries equal at 8.
            return getSize(env, ptrSize);
        }

        public override void addFieldsToFormatter(JmqiStructureFormatter fmt)
        {
            // These labels are the names shown in formatted dumps and have no effect on the buffer
            // layout.
            fmt.add("compCode", compCode);
            fmt.add("reason", reason);
        }

        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                " +
							 "(c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. " +
							 "US Government Users Restricted Rights - Use, duplication or " +
							 "disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const String sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/MQRR.java";

        
		private const int SIZEOF_COMP_CODE = 4;
		private const int SIZEOF_REASON    = 4;

		/// <summary>
		/// These two fields are the only serialized state, and both read and write handle compCode
		/// before reason.
		/// </summary>
		private int compCode;
		private int reason;

	}
}
