using System;

using com.ibm.mq.jmqi.@internal;

using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jmqi.system.zrfp
{
	/// <summary>
	/// This is the 24-byte header in front of all message properties. It is read with a fixed byte
	/// order for the id and version, and the swap flag it carries sets the order of every later
	/// field.
	/// </summary>
	public sealed class FixedHeader : JmqiObject
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		internal const string sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/system/zrfp/zrfpFixed.java";

		///
		/// <summary>
		/// Structure identifier ("ZRFP"). 
		/// </summary>
		private const long STRUC_ID = 1515341392L;

		///
		/// <summary>
		/// Byte length of this Structure_Id type. 
		/// </summary>
		private const int SIZEOF_STRUCID = 4;

		///
		/// <summary>
		/// Property version number. 
		/// </summary>
		private const int SIZEOF_VERSION = 1;

		///
		/// <summary>
		/// Flags, including the byte order of the sender. 
		/// </summary>
		private const int SIZEOF_FLAGS = 3;

		///
		/// <summary>
		/// This structure's length - including all message properties. 
		/// </summary>
		private const int SIZEOF_STRUCLENGTH = 4;

		///
		/// <summary>
		/// Length of all the message properties that follow this structure. 
		/// </summary>
		private const int SIZEOF_PROPSLENGTH = 4;

		///
		/// <summary>
		/// Coded character set identifier of the message. 
		/// </summary>
		private const int SIZEOF_CCSID = 4;

		///
		/// <summary>
		/// Type of the coded character set identifier. 
		/// </summary>
		private const int SIZEOF_CCSIDTYPE = 1;

		///
		/// <summary>
		/// Compatible with other levels of queue manager. 
		/// </summary>
		private const int SIZEOF_COMPATIBLES = 1;

		///
		/// <summary>
		/// Spare. 
		/// </summary>
		private const int SIZEOF_SPARE = 2;

		///
		/// <summary>
		/// Shortcut if no values have changed. Use the cached bytes instead. 
		/// </summary>
		private byte[] cachedBytes = null;

		///
		/// <summary>
		/// Cached strucLength. 
		/// </summary>
		private long cachedStrucLength = 0;

		///
		/// <summary>
		/// Cached propsLength. 
		/// </summary>
		private long cachedPropsLength = 0;

		///
		/// <summary>
		/// Cached ccsid. 
		/// </summary>
		private int cachedCCSID;

		///
		/// <summary>
		/// Cached compatibles. 
		/// </summary>
		private int cachedCompatibles = 0;

		///
		/// <summary>
		/// Cached writeSwap. 
		/// </summary>
		private bool cachedWriteSwap = false;


		/// <summary>
		/// Flags, including the byte order of the sender. 
		/// </summary>
		private int flags;

		/// <summary>
		/// This structure's length - including all message properties. 
		/// </summary>
		private long strucLength;

		/// <summary>
		/// Length of all the message properties that follow this structure. 
		/// </summary>
		private long propsLength;

		/// <summary>
		/// Coded character set identifier of the message. 
		/// </summary>
		private int ccsid = 1208; //1208

		/// <summary>
		/// Type of the coded character set identifier. 
		/// </summary>
		private int ccsidType = 3;

		/// <summary>
		/// Compatible with other levels of queue manager. 
		/// </summary>
		private int compatibles;

		/// <summary>
		/// The DC handle, used for reading integers and strings. </summary>
		private readonly JmqiDC dc;

		/// <summary>
		/// Forces static initialization of this class. 
		/// </summary>
		public static void InitStaticFixedHeader()
		{
		}

		/// <summary>
		/// Constructs a new FixedHeader instance.
		/// <p>
		/// 
		/// </summary>
		/// <param name="env">   JmqiEnvironment </param>
		/// <param name="argDC"> JmqiDC </param>
		internal FixedHeader(JmqiEnvironment env, JmqiDC argDC)
					: base(env)
		{
			dc = argDC;
		}

		/// <summary>
		/// Reads a Fixed structure instance from a byte array.
		/// <p>
		/// The function returns the offset following the structure.
		/// 
		/// </summary>
		/// <param name="bytes"> the byte array containing the structure. </param>
		/// <param name="read">  the offset into the buffer of the start of this structure. </param>
		/// <exception cref="JmqiException"> if the structure id or version is not recognised </exception>
		////
		internal int read(byte[] bytes, int read)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.system.zrfp.zrfpFixed", "read(byte [ ],int)", new object[] {bytes, Convert.ToInt32(read)});
			}
			int offset = read;

			// The id and the version/flags word are always read unswapped, because the swap bit is
			// not known until the flags have been read.
			long strucId = Utils.readU32(bytes, offset, false);
			offset = offset + SIZEOF_STRUCID;

			if (strucId != STRUC_ID)
			{
				JmqiException notprop = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.MQConstants.MQCC_FAILED, 6107, null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jmqi.system.zrfp.zrfpFixed", "read(byte [ ],int)", notprop, 1);
				}
				throw notprop;
			}

			int[] x = Utils.readU8U24(bytes, offset, false);
			int version = x[0];
			if (version != 1)
			{
				JmqiException notver = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.MQConstants.MQCC_FAILED, 6107, null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jmqi.system.zrfp.zrfpFixed", "read(byte [ ],int)", notver, 2);
				}
				throw notver;
			}
			this.flags = x[1];
			offset = offset + SIZEOF_VERSION + SIZEOF_FLAGS;

			// Bit 0 of the flags chooses the byte order for every remaining field, and the caller
			// uses the same bit for the properties that follow.
			bool swap_rev = getReadSwap();

			this.strucLength = Utils.readU32(bytes, offset, swap_rev);
			offset = offset + SIZEOF_STRUCLENGTH;


			this.propsLength = Utils.readU32(bytes, offset, swap_rev);
			offset = offset + SIZEOF_PROPSLENGTH;

			this.ccsid = dc.readI32(bytes, offset, swap_rev);
			offset = offset + SIZEOF_CCSID;

			ccsidType = Utils.readU8(bytes, offset, swap_rev);
			offset = offset + SIZEOF_CCSIDTYPE;

			compatibles = Utils.readU8(bytes, offset, swap_rev);
			offset = offset + SIZEOF_COMPATIBLES;


			// The two spare bytes are skipped without being checked.
			offset = offset + SIZEOF_SPARE;

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.system.zrfp.zrfpFixed", "read(byte [ ],int)", Convert.ToInt32(offset));
			}

			// The result is always read + 24, whatever the field values.
			return offset;
		}


		/// <summary>
		/// Return whether the structure and hence the message containing this structure needs swapping as far as the read()
		/// is concerned. This is determined by the readSwap bit in the flags.
		/// </summary>
		internal bool getReadSwap()
		{
			bool swap = ((flags & 1) == 1);

			return swap;
		}


		/// <summary>
		/// Returns the coded character set identifier of the whole message, as indicated by this FixedHeader structure.
		/// </summary>
		internal int getCcsid()
		{
			return ccsid;
		}


		/// <summary>
		/// Gets the strucLength attribute of the FixedHeader object.
		/// </summary>
		internal long getStrucLength()
		{
			return strucLength;
		}


		/// <summary>
		/// Sets the compatibles attribute of the FixedHeader object.
		/// </summary>
		internal void setCompatibles(int argValue)
		{
			compatibles = argValue;
		}


		/// <summary>
		/// Sets the strucLength attribute of the FixedHeader object.
		/// </summary>
		internal void setStrucLength(long argValue)
		{
			strucLength = argValue;
		}


		/// <summary>
		/// Sets the propsLength attribute of the FixedHeader object.
		/// </summary>
		internal void setPropsLength(long argValue)
		{
			propsLength = argValue;
		}

		/// <summary>
		/// Writes a Fixed structure instance into a byte array.
		/// <p>
		/// 
		/// </summary>
		/// <param name="bytes"> the byte array to write the structure into. </param>
		/// <param name="write"> the offset into the buffer of the start of this structure. </param>
		/// <param name="swap">  </param>
		/// <exception cref="JmqiException"> if the write fails </exception>
		////
		internal int write(byte[] bytes, int write, bool swap)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.system.zrfp.zrfpFixed", "write(byte [ ],int,boolean)", new object[] {bytes, Convert.ToInt32(write), Convert.ToBoolean(swap)});
			}
			bool swap_rev = swap;

			// The serialized header is reused only when every field it encodes matches the cache.
			// ccsidType and flags are not compared: after a setCcsidType call, a stale byte can be
			// written until another field changes.
			if (cachedBytes != null && cachedWriteSwap == swap_rev &&
				cachedStrucLength == strucLength && cachedPropsLength == propsLength && cachedCCSID == ccsid && cachedCompatibles == compatibles)
			{
				// On a cache hit, 24 is returned as a length, while the path below returns offset
				// 24 from zero. Both values equal the header size and are not write + 24, so
				// callers must add the start offset themselves.
				Array.Copy(cachedBytes, 0, bytes, write, 24);

				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.jmqi.system.zrfp.zrfpFixed", "write(byte [ ],int,boolean)", Convert.ToInt32(24), 1);
				}
				return 24;
			}

			cachedStrucLength = strucLength;
			cachedPropsLength = propsLength;
			cachedCCSID = ccsid;
			cachedCompatibles = compatibles;
			cachedWriteSwap = swap_rev;

			// A fresh array is allocated instead of overwriting the old one, so earlier copies
			// into caller buffers are unaffected.
			cachedBytes = new byte[24];

			int offset = 0;

			Utils.writeU32(STRUC_ID, cachedBytes, offset, false);
			offset = offset + SIZEOF_STRUCID;


			int version = 1;
			// The flags written carry only the swap bit. The flags field set through setFlags is
			// not encoded.
			int bSwap = swap_rev == false ? 0 : 1;
			Utils.writeU8U24(version, bSwap, cachedBytes, offset, false);
			offset = offset + SIZEOF_VERSION + SIZEOF_FLAGS;

			// From here on, fields use the caller's byte order. The id and version word above stay
			// unswapped, so a reader can locate the swap bit.
			Utils.writeU32(strucLength, cachedBytes, offset, swap_rev);
			offset = offset + SIZEOF_STRUCLENGTH;


			Utils.writeU32(propsLength, cachedBytes, offset, swap_rev);
			offset = offset + SIZEOF_PROPSLENGTH;

			dc.writeI32(ccsid, cachedBytes, offset, swap_rev);
			offset = offset + SIZEOF_CCSID;

			Utils.writeU8(ccsidType, cachedBytes, offset, swap_rev);
			offset = offset + SIZEOF_CCSIDTYPE;

			Utils.writeU8(compatibles, cachedBytes, offset, swap_rev);
			offset = offset + SIZEOF_COMPATIBLES;

			// The two spare bytes bring the header to exactly 24: 4+1+3+4+4+4+1+1+2.
			cachedBytes[offset++] = 0;
			cachedBytes[offset++] = 0;

			Array.Copy(cachedBytes, 0, bytes, write, 24);

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.system.zrfp.zrfpFixed", "write(byte [ ],int,boolean)", Convert.ToInt32(offset), 2);
			}

			return offset;
		}


		/// <summary>
		/// Gets the flags attribute of the FixedHeader object.
		/// </summary>
		internal int getFlags()
		{
			return flags;
		}

		/// <summary>
		/// Sets the flags attribute of the FixedHeader object.
		/// </summary>
		internal void setFlags(int argValue)
		{
			this.flags = argValue;
		}

		/// <summary>
		/// Gets the propsLength attribute of the FixedHeader object.
		/// </summary>
		internal long getPropsLength()
		{
			return propsLength;
		}

		/// <summary>
		/// Sets the ccsid attribute of the FixedHeader object.
		/// </summary>
		internal void setCcsid(int argValue)
		{
			this.ccsid = argValue;
		}

		/// <summary>
		/// Gets the ccsidType attribute of the FixedHeader object.
		/// </summary>
		internal int getCcsidType()
		{
			return ccsidType;
		}

		/// <summary>
		/// Sets the ccsidType attribute of the FixedHeader object.
		/// </summary>
		internal void setCcsidType(int argValue)
		{
			ccsidType = argValue;
		}

		/// <summary>
		/// Gets the compatibles attribute of the FixedHeader object.
		/// </summary>
		internal int getCompatibles()
		{
			return compatibles;
		}

		static FixedHeader()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jmqi.system.zrfp.zrfpFixed", "static", "SCCS id", sccsid1);
			}
		}
	}

}
