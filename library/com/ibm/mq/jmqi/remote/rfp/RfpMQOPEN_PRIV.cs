/*
 * Reads and writes the fields of a fixed-layout binary structure that sits inside a byte buffer at
 * a given start offset, so the same layout can be filled before sending or parsed after receipt.
 * Each accessor adds a constant field offset to the instance's start offset and hands the field to
 * Int32Codec: 4-byte integers use the swap flag to choose byte order, and the 48-byte text field
 * uses a codepage. The static constructor builds the 4-byte identifier that initEyecatcher copies
 * to the structure's start. Version 1 covers the first 28 bytes and version 2 extends to 84 with
 * policy fields, so callers must size the buffer and set version and length to match the fields
 * they write.
 */
using System;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.system;

namespace com.ibm.mq.jmqi.remote.rfp
{
	using JmqiTls = com.ibm.mq.jmqi.system.JmqiTls;
	public class RfpMQOPEN_PRIV : RfpStructure
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/rfp/RfpMQOPEN_PRIV.java";
		/// <summary>
		/// Set once in the static constructor and copied by initEyecatcher; its length of 4 equals
		/// VERSION_OFFSET, so the version field starts right after it.
		/// </summary>
		private static byte[] rfpMQOPEN_PRIV_STRUC_ID;
		public const int rfpMQOPEN_PRIV_VERSION_1 = 1;
		public const int rfpMQOPEN_PRIV_VERSION_2 = 2;
		/// <summary>
		/// Offsets count from the structure's start, not from the buffer's start, and each integer
		/// field spans 4 bytes, so consecutive offsets step by 4.
		/// </summary>
		private const int VERSION_OFFSET = 4;
		private const int LENGTH_OFFSET = 8;
		private const int DEF_PERSISTENCE_OFFSET = 12;
		private const int DEF_PUT_RESPONSE_OFFSET = 16;
		private const int DEF_READ_AHEAD_OFFSET = 20;
		private const int PROPERTY_CONTROL_OFFSET = 24;
		/// <summary>
		/// The text field here spans 48 bytes, so it ends at 28 + 48 = 76, which is where
		/// POLICY_DATA_OFFSET_OFFSET begins.
		/// </summary>
		private const int POLICY_ERROR_QUEUE_OFFSET = 28;
		private const int POLICY_DATA_OFFSET_OFFSET = 76;
		private const int POLICY_DATA_LENGTH_OFFSET = 80;
		/// <summary>
		/// SIZE_CURRENT equals SIZE_V1: 28 is the end of the property control field (24 + 4), so
		/// the current size excludes the version 2 policy fields.
		/// </summary>
		public const int SIZE_CURRENT = 28;
		public const int SIZE_V1 = 28;
		/// <summary>
		/// 84 is the end of the policy data length field (80 + 4); a buffer must hold at least
		/// offset + 84 bytes before any field at or past byte 28 is touched.
		/// </summary>
		public const int SIZE_V2 = 84;
		public static void EnsureStaticInit()
		{
		}
		public virtual void initEyecatcher()
		{
			// Overwrites bytes offset through offset + 3 with the identifier and leaves the rest
			// of the structure as it was.
			Array.Copy(rfpMQOPEN_PRIV_STRUC_ID, 0, buffer, offset, rfpMQOPEN_PRIV_STRUC_ID.Length);
		}

		public virtual void setVersion(int version, bool swap)
		{
			// swapFlag is converted back with swapFlag != 0 before each use, so the codec receives
			// the same truth value as swap.
			int swapFlag = (swap?1:0);
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQOPEN_PRIV", "setVersion(int,boolean)", new object[]{Convert.ToInt32(version), Convert.ToBoolean(swapFlag != 0)});
			}
			// With a start offset of 100, the version is written to buffer bytes 104 to 107.
			Int32Codec.writeI32(version, buffer, offset + VERSION_OFFSET, swapFlag != 0);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQOPEN_PRIV", "setVersion(int,boolean)");
			}
		}

		public virtual void setLength(int length, bool swap)
		{
			int swapFlag = (swap?1:0);
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQOPEN_PRIV", "setLength(int,boolean)", new object[]{Convert.ToInt32(length), Convert.ToBoolean(swapFlag != 0)});
			}
			// The length is stored as given, with no check against the version field or the
			// buffer's size.
			Int32Codec.writeI32(length, buffer, offset + LENGTH_OFFSET, swapFlag != 0);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQOPEN_PRIV", "setLength(int,boolean)");
			}
		}

		public virtual void setDefPersistence(int defPersistence, bool swap)
		{
			int swapFlag = (swap?1:0);
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQOPEN_PRIV", "setDefPersistence(int,boolean)", new object[]{Convert.ToInt32(defPersistence), Convert.ToBoolean(swapFlag != 0)});
			}
			// Each integer setter follows the same pattern: the field's constant offset plus the
			// instance's offset locates 4 bytes, and the swap flag sets their byte order.
			Int32Codec.writeI32(defPersistence, buffer, offset + DEF_PERSISTENCE_OFFSET, swapFlag != 0);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQOPEN_PRIV", "setDefPersistence(int,boolean)");
			}
		}

		public virtual void setDefPutResponseType(int defPutResponseType, bool swap)
		{
			int swapFlag = (swap?1:0);
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQOPEN_PRIV", "setDefPutResponseType(int,boolean)", new object[]{Convert.ToInt32(defPutResponseType), Convert.ToBoolean(swapFlag != 0)});
			}
			Int32Codec.writeI32(defPutResponseType, buffer, offset + DEF_PUT_RESPONSE_OFFSET, swapFlag != 0);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQOPEN_PRIV", "setDefPutResponseType(int,boolean)");
			}
		}

		public virtual void setDefReadAhead(int defReadAhead, bool swap)
		{
			int swapFlag = (swap?1:0);
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQOPEN_PRIV", "setDefReadAhead(int,boolean)", new object[]{Convert.ToInt32(defReadAhead), Convert.ToBoolean(swapFlag != 0)});
			}
			Int32Codec.writeI32(defReadAhead, buffer, offset + DEF_READ_AHEAD_OFFSET, swapFlag != 0);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQOPEN_PRIV", "setDefReadAhead(int,boolean)");
			}
		}

		public virtual void setPropertyControl(int propertyControl, bool swap)
		{
			int swapFlag = (swap?1:0);
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQOPEN_PRIV", "setPropertyControl(int,boolean)", new object[]{Convert.ToInt32(propertyControl), Convert.ToBoolean(swapFlag != 0)});
			}
			Int32Codec.writeI32(propertyControl, buffer, offset + PROPERTY_CONTROL_OFFSET, swapFlag != 0);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQOPEN_PRIV", "setPropertyControl(int,boolean)");
			}
		}

		/// <exception cref="com.ibm.mq.jmqi.JmqiException">com.ibm.mq.jmqi.JmqiException</exception>
		public virtual void setPolicyErrorQueue(string policyErrorQueue, JmqiCodepage cp, JmqiTls tls)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQOPEN_PRIV", "setPolicyErrorQueue(String, JmqiCodepage, JmqiTls)", new object[]{policyErrorQueue, cp, tls});
			}
			// Encodes the string into the fixed 48-byte field at bytes 28 to 75 using cp, passing
			// tls through to the codec; the method declares JmqiException for failures from this
			// call.
			Int32Codec.writeMQField(policyErrorQueue, buffer, offset + POLICY_ERROR_QUEUE_OFFSET, 48 , cp, tls);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQOPEN_PRIV", "setPolicyErrorQueue(String, JmqiCodepage, JmqiTls)");
			}
		}

		public virtual void setPolicyDataOffset(int policyDataOffset, bool swap)
		{
			int swapFlag = (swap?1:0);
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQOPEN_PRIV", "setPolicyDataOffset(int, boolean)", new object[]{Convert.ToInt32(policyDataOffset), Convert.ToBoolean(swapFlag != 0)});
			}
			// Only the integer is stored here; this class neither reads nor writes the data block
			// that this offset and the following length describe.
			Int32Codec.writeI32(policyDataOffset, buffer, offset + POLICY_DATA_OFFSET_OFFSET, swapFlag != 0);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQOPEN_PRIV", "setPolicyDataOffset(int, boolean)");
			}
		}

		public virtual void setPolicyDataLength(int policyDataLength, bool swap)
		{
			int swapFlag = (swap?1:0);
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQOPEN_PRIV", "setPolicyDataLength(int, boolean)", new object[]{Convert.ToInt32(policyDataLength), Convert.ToBoolean(swapFlag != 0)});
			}
			Int32Codec.writeI32(policyDataLength, buffer, offset + POLICY_DATA_LENGTH_OFFSET, swapFlag != 0);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQOPEN_PRIV", "setPolicyDataLength(int, boolean)");
			}
		}

		public virtual int getVersion(bool swap)
		{
			int swapFlag = (swap?1:0);
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQOPEN_PRIV", "getVersion(boolean)", new object[]{Convert.ToBoolean(swapFlag != 0)});
			}
			// Reading must use the same swap value as writing: a version of 1 written in one byte
			// order and read in the other comes back as 16777216.
			int result = Int32Codec.readI32(buffer, offset + VERSION_OFFSET, swapFlag != 0);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQOPEN_PRIV", "getVersion(boolean)", Convert.ToInt32(result));
			}
			return result;
		}

		public virtual int getLength(bool swap)
		{
			int swapFlag = (swap?1:0);
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQOPEN_PRIV", "getLength(boolean)", new object[]{Convert.ToBoolean(swapFlag != 0)});
			}
			// Returns whatever 4 bytes sit at the length position, so a freshly allocated,
			// never-written buffer yields 0.
			int result = Int32Codec.readI32(buffer, offset + LENGTH_OFFSET, swapFlag != 0);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQOPEN_PRIV", "getLength(boolean)", Convert.ToInt32(result));
			}
			return result;
		}

		public virtual int getDefPersistence(bool swap)
		{
			int swapFlag = (swap?1:0);
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQOPEN_PRIV", "getDefPersistence(boolean)", new object[]{Convert.ToBoolean(swapFlag != 0)});
			}
			// Each integer getter mirrors its setter, reading the same 4 bytes at the same offset.
			int result = Int32Codec.readI32(buffer, offset + DEF_PERSISTENCE_OFFSET, swapFlag != 0);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQOPEN_PRIV", "getDefPersistence(boolean)", Convert.ToInt32(result));
			}
			return result;
		}

		public virtual int getDefPutResponseType(bool swap)
		{
			int swapFlag = (swap?1:0);
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQOPEN_PRIV", "getDefPutResponseType(boolean)", new object[]{Convert.ToBoolean(swapFlag != 0)});
			}
			int result = Int32Codec.readI32(buffer, offset + DEF_PUT_RESPONSE_OFFSET, swapFlag != 0);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQOPEN_PRIV", "getDefPutResponseType(boolean)", Convert.ToInt32(result));
			}
			return result;
		}

		public virtual int getDefReadAhead(bool swap)
		{
			int swapFlag = (swap?1:0);
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQOPEN_PRIV", "getDefReadAhead(boolean)", new object[]{Convert.ToBoolean(swapFlag != 0)});
			}
			int result = Int32Codec.readI32(buffer, offset + DEF_READ_AHEAD_OFFSET, swapFlag != 0);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQOPEN_PRIV", "getDefReadAhead(boolean)", Convert.ToInt32(result));
			}
			return result;
		}

		public virtual int getPropertyControl(bool swap)
		{
			int swapFlag = (swap?1:0);
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQOPEN_PRIV", "getPropertyControl(boolean)", new object[]{Convert.ToBoolean(swapFlag != 0)});
			}
			int result = Int32Codec.readI32(buffer, offset + PROPERTY_CONTROL_OFFSET, swapFlag != 0);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQOPEN_PRIV", "getPropertyControl(boolean)", Convert.ToInt32(result));
			}
			return result;
		}

		/// <exception cref="com.ibm.mq.jmqi.JmqiException">com.ibm.mq.jmqi.JmqiException</exception>
		public virtual string getPolicyErrorQueue(JmqiCodepage cp, JmqiTls tls)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQOPEN_PRIV", "getPolicyErrorQueue(JmqiCodepage, JmqiTls)", new object[]{cp, tls});
			}
			// Decodes the same 48 bytes that setPolicyErrorQueue writes, so cp must match the
			// codepage used when the field was written.
			string queueName = Int32Codec.readMQField(buffer, offset + POLICY_ERROR_QUEUE_OFFSET, 48 , cp, tls);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQOPEN_PRIV", "getPolicyErrorQueue(JmqiCodepage, JmqiTls)", queueName);
			}
			return queueName;
		}

		public virtual int getPolicyDataOffset(bool swap)
		{
			int swapFlag = (swap?1:0);
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQOPEN_PRIV", "getPolicyDataOffset(boolean)", new object[]{Convert.ToBoolean(swapFlag != 0)});
			}
			// Like the other version 2 accessors, this reads past byte 28, so it relies on the
			// buffer holding the 84-byte layout.
			int result = Int32Codec.readI32(buffer, offset + POLICY_DATA_OFFSET_OFFSET, swapFlag != 0);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQOPEN_PRIV", "getPolicyDataOffset(boolean)", Convert.ToInt32(result));
			}
			return result;
		}

		public virtual int getPolicyDataLength(bool swap)
		{
			int swapFlag = (swap?1:0);
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQOPEN_PRIV", "getPolicyDataLength(boolean)", new object[]{Convert.ToBoolean(swapFlag != 0)});
			}
			int result = Int32Codec.readI32(buffer, offset + POLICY_DATA_LENGTH_OFFSET, swapFlag != 0);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQOPEN_PRIV", "getPolicyDataLength(boolean)", Convert.ToInt32(result));
			}
			return result;
		}

		/// <summary>
		/// Passes env, buffer and offset to the base; every accessor here then works on the
		/// inherited buffer and offset fields.
		/// </summary>
		public RfpMQOPEN_PRIV(JmqiEnvironment env, byte[] buffer, int offset) : base(env, buffer, offset)
		{
		}
		/// <summary>
		/// The runtime runs this before the first instance is created, so initEyecatcher always
		/// finds the identifier array set.
		/// </summary>
		static RfpMQOPEN_PRIV()
		{
			{
				// Base structure initialization is requested first, before this type's own static
				// setup.
				RfpStructure.EnsureStructureInitialized();
				if (Trace.isOn)
				{
					// Logs the identification string once per type initialization, and only when
					// tracing is on.
					Trace.data("com.ibm.mq.jmqi.remote.rfp.RfpMQOPEN_PRIV", "static", "SCCS id", sccsid);
				}
				// Fixed 4-byte identifier for this structure type; its length must stay 4, or the
				// version field at offset 4 would be overwritten.
				rfpMQOPEN_PRIV_STRUC_ID = new byte[]{(byte)'F', (byte)'O', (byte)'P', (byte)'A'};
			}
		}
	}

}
