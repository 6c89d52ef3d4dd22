using System;
using IKVM.Runtime;

using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.@internal;

namespace com.ibm.mq.jmqi.system
{

	public class RXPB : AbstractMqiStructure

	{
	internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
	
	public const string sccsid2 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/system/RXPB.java";
	
	


	
	// The context token length

	public const int CONTEXT_TOKEN_LENGTH = 16;
	

	// The size (in bytes) of every RXPB mqi structure
	

	private const int SIZEOF_HEXID = 2;
	
	/// <summary>
	/// This field is 2 bytes wide, so the total size of the structure must stay below 65536.
	/// </summary>
	private const int SIZEOF_CBLEN = 2;

	private const int SIZEOF_ID = 4;

	private const int SIZEOF_VERSION = 4;
	
	private const int SIZEOF_CTXTKN = CONTEXT_TOKEN_LENGTH;
	
	private const int SIZEOF_FLAGS = 4;
	
	private const int SIZEOF_PREV_CTXTKN = CONTEXT_TOKEN_LENGTH;

	/// <summary>
	/// The reserved field only exists from version 2 onward, and writeToBuffer fills it with zeros.
	/// </summary>
	private const int SIZEOF_RESERVED = 12;
	
	private const int SIZEOF_WAS_TRAN_ID = 8;
	
	private const int SIZEOF_QMID = 4;
	
	private const int SIZEOF_RESERVED2 = 4;


	// The hexid for RXPB

	public const int RXPB_HEXID = 49665;

	// The eyecatcher for RXPB

	public const string RXPB_EYE = "RXPB";

	// Structure version ids

	public const int RXPB_VERSION_1 = 1;

	public const int RXPB_VERSION_2 = 2;

	public const int RXPB_VERSION_3 = 3;

	// The current structure version

	public const int RXPB_CURRENT_VERSION = RXPB_VERSION_3;

	// Flags
	
	// Default flags

	public const int RXPB_FLAGS_DEFAULT = 0x00000000;

	// The receiver must use a local name resolution context

	public const int RXPB_FLAGS_FORCE_LOCAL = 0x00000001;

	// The receiver must create a new global name resolution context

	public const int RXPB_FLAGS_NEW_CONTEXT = 0x00000002;

	// The receiver must authenticate the sender and ignore the URID field

	public const int RXPB_FLAGS_AUTHENTICATE = 0x00000004;

	// The receiver must copy tag from global context to local context

	public const int RXPB_FLAGS_COPY_UID = 0x00000008;

	// Only valid if RXPB_FLAGS_NEW_CONTEXT was specified on the MQPUT to specify that a private global
	// name resolution context be created

	public const int RXPB_FLAGS_FORCE_PRIVATE = 0x00000010;

	// Flag that informs queue manager that previous context will be set

	public const int RXPB_FLAGS_SET_PREV_CTX = 0x00000020;

	// The structure version

	private int version = RXPB_VERSION_1;

	// Name Resolution Context Token

	private byte[] ctxTkn = new byte[CONTEXT_TOKEN_LENGTH];
	

	// Flags

	private int flags;

	// Previous context token

	private byte[] prevCtxTkn = new byte[CONTEXT_TOKEN_LENGTH];
	
	// WebSphere Transaction Identity

	private long wasTranId = -1L;

	// Queue Manager Unique ID

	private string QMId = "    ";

		public RXPB(JmqiEnvironment env) : base(env)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.system.RXPB", "<init>(JmqiEnvironment)", new object[] {env});
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.system.RXPB", "<init>(JmqiEnvironment)");
			}
		}

		/// <summary>
		/// Return RXPB version one size. </summary>
		/// <param name="ptrSize"> Pointer size </param>
		/// <returns> structure size </returns>
		private static int getFieldSizeV1(int ptrSize)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jmqi.system.RXPB", "getFieldSizeV1(int)", new object[] {ptrSize});
			}

			// Version 1 is 2 + 2 + 4 + 4 + 16 + 4 = 32 bytes, whatever the pointer size.
			int size = 0;

			size += SIZEOF_HEXID;
			size += SIZEOF_CBLEN;
			size += SIZEOF_ID;
			size += SIZEOF_VERSION;
			size += SIZEOF_CTXTKN;
			size += SIZEOF_FLAGS;

			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jmqi.system.RXPB", "getFieldSizeV1(int)", size);
			}

			return size;
		}

		/// <summary>
		/// Return RXPB version two size. </summary>
		/// <param name="ptrSize"> Pointer size </param>
		/// <returns> structure size </returns>
		private static int getFieldSizeV2(int ptrSize)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jmqi.system.RXPB", "getFieldSizeV2(int)", new object[] {ptrSize});
			}

			// Version 2 adds the pointer gap, the previous token and the reserved bytes, giving 60
			// + ptrSize: 64 with 4-byte pointers and 68 with 8-byte pointers.
			int size = getFieldSizeV1(ptrSize);

			size += ptrSize;
			size += SIZEOF_PREV_CTXTKN;
			size += SIZEOF_RESERVED;

			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jmqi.system.RXPB", "getFieldSizeV2(int)", size);
			}

			return size;
		}

		/// <summary>
		/// Return RXPB version three size. </summary>
		/// <param name="ptrSize"> Pointer size </param>
		/// <returns> structure size </returns>
		private static int getFieldSizeV3(int ptrSize)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jmqi.system.RXPB", "getFieldSizeV3(int)", new object[] {ptrSize});
			}

			// This builds on the unpadded version 2 size, because writeToBuffer does not write the
			// version 2 trailing padding for version 3 and puts its own padding before the
			// transaction id.
			int size = getFieldSizeV2(ptrSize);

			size += SIZEOF_WAS_TRAN_ID;
			size += SIZEOF_QMID;
			size += SIZEOF_RESERVED2;
			// The padding depends on ptrSize, so the size and the written layout must use the same
			// ptrSize on both sides.
			size += JmqiTools.padding(ptrSize, 0, 4, 4);

			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jmqi.system.RXPB", "getFieldSizeV3(int)", size);
			}

			return size;
		}

		/// <summary>
		/// Return size needed for RXPB version one. </summary>
		/// <param name="ptrSize"> Pointer size </param>
		/// <returns> structure size </returns>
		public static int getSizeV1(int ptrSize)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jmqi.system.RXPB", "getSizeV1(int)", new object[] {ptrSize});
			}

			int size = getFieldSizeV1(ptrSize);

			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jmqi.system.RXPB", "getSizeV1(int)", size);
			}

			return size;
		}

		/// <summary>
		/// Return size needed for RXPB version two. </summary>
		/// <param name="ptrSize"> Pointer size </param>
		/// <returns> structure size </returns>
		public static int getSizeV2(int ptrSize)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jmqi.system.RXPB", "getSizeV2(int)", new object[] {ptrSize});
			}

			int size = getFieldSizeV2(ptrSize);

			// This padding is added only here and not in getFieldSizeV2, so getFieldSizeV3 can
			// extend the unpadded version 2 fields.
			size += JmqiTools.padding(ptrSize, 0, 4, 4);

			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jmqi.system.RXPB", "getSizeV2(int)", size);
			}

			return size;
		}

		/// <summary>
		/// Return size needed for RXPB version three. </summary>
		/// <param name="ptrSize"> Pointer size </param>
		/// <returns> structure size </returns>
		public static int getSizeV3(int ptrSize)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jmqi.system.RXPB", "getSizeV3(int)", new object[] {ptrSize});
			}

			int size = getFieldSizeV3(ptrSize);

			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jmqi.system.RXPB", "getSizeV3(int)", size);
			}

			return size;
		}

		/// <summary>
		/// Return size needed for packing the structure.
		/// This can be different from the sizeof() due to
		/// alignment requirements specified in header files.
		/// <br>
		/// Note that pointer size is specified as it is common
		/// to have different pointer sizes for 32/64bit Windows and AIX.
		/// </summary>
		/// <param name="ptrSize"> Pointer size </param>
		/// <param name="cp">      Codepage to use </param>
		public override int getRequiredBufferSize(int ptrSize, JmqiCodepage cp)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.system.RXPB", "getRequiredBufferSize(int,JmqiCodepage)", new object[] {ptrSize, cp});
			}

			int size = getSize(ptrSize);

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.system.RXPB", "getRequiredBufferSize(int,JmqiCodepage)", size);
			}

			return size;
		}

		/// <summary>
		/// Write the contents of this structure to a buffer. The structure is packed
		/// according to the rules of C, but using the specified pointer size. On exit
		/// the offset is advanced past the last byte of the packed data structure.
		/// </summary>
		/// <param name="buffer">  Buffer to write. </param>
		/// <param name="offset">  This is the start of the packed data structure in the buffer. </param>
		/// <param name="ptrSize"> Pointer size </param>
		/// <param name="swap">    True if values should be swapped </param>
		/// <param name="cp">      Codepage to use if translation is required.
		/// </param>
		/// <param name="tls">     Thread local state </param>
		/// <returns> The offset in the buffer after the last byte of the packed
		/// data structure </returns>
		public override int writeToBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
			bool _swap = swap;

			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.system.RXPB", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new object[] {buffer, offset, ptrSize, _swap, cp, tls});
			}

			int ptr = offset;
			JmqiDC dc = ((JmqiSystemEnvironment)env).getDC();

			// Common fields to all versions
			dc.writeU16(RXPB_HEXID, buffer, ptr, _swap);
			ptr += SIZEOF_HEXID;

			// The length written is the whole size for the current version, so an unsupported
			// version throws here after the hex id has already been written to the buffer.
			int size = getSize(ptrSize);
			dc.writeU16(size, buffer, ptr, _swap);
			ptr += SIZEOF_CBLEN;

			dc.writeMQField(RXPB_EYE, buffer, ptr, SIZEOF_ID, cp, tls);
			ptr += SIZEOF_ID;

			dc.writeI32(version, buffer, ptr, _swap);
			ptr += SIZEOF_VERSION;

			Array.Copy(ctxTkn, 0, buffer, ptr, SIZEOF_CTXTKN);
			ptr += SIZEOF_CTXTKN;

			dc.writeI32(flags, buffer, ptr, _swap);
			ptr += SIZEOF_FLAGS;

			// Version 2 and later insert a pointer-sized gap after the flags, so the same
			// structure is 4 bytes longer when pointers are 8 bytes.
			if (version >= RXPB_VERSION_2)
			{
				// pointer size is used for padding
				dc.clear(buffer, ptr, ptrSize);
				ptr += ptrSize;

				Array.Copy(prevCtxTkn, 0, buffer, ptr, SIZEOF_PREV_CTXTKN);
				ptr += SIZEOF_PREV_CTXTKN;

				dc.clear(buffer, ptr, SIZEOF_RESERVED);
				ptr += SIZEOF_RESERVED;
			}

			int padding;

			// Only exactly version 2 gets trailing padding here; version 3 puts the same padding
			// before the transaction id instead, so both layouts end aligned.
			if (version == RXPB_VERSION_2)
			{
				padding = JmqiTools.padding(ptrSize, 0, 4, 4);

				dc.clear(buffer, ptr, padding);
				ptr += padding;
			}

			// This block must stay after the version 2 fields because version 3 extends the
			// version 2 layout rather than replacing it.
			if (version >= RXPB_VERSION_3)
			{
				padding = JmqiTools.padding(ptrSize, 0, 4, 4);

				dc.clear(buffer, ptr, padding);
				ptr += padding;

				dc.writeI64(wasTranId, buffer, ptr, _swap);
				ptr += SIZEOF_WAS_TRAN_ID;

				// The queue manager id is written as a fixed 4-byte field, so any longer id cannot
				// fit in full.
				dc.writeMQField(QMId, buffer, ptr, SIZEOF_QMID, cp, tls);
				ptr += SIZEOF_QMID;

				dc.clear(buffer, ptr, SIZEOF_RESERVED2);
				ptr += SIZEOF_RESERVED2;
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.system.RXPB", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", ptr);
			}

			return ptr;
		}

		/// <returns> The structure version </returns>
		public override int getVersion()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.RXPB", "getVersion()", "getter", version);
			}

			return version;
		}

		/// <summary>
		/// Set the structure version to be used.
		/// <ul>
		/// <li>Request structures are initialised to the default MQI version
		///     when they are created. If other versions are required, they must
		///     be explicitly set using this method before the structure is
		///     passed to JmqiMQIBase.MQI_structure_call.
		/// <li>Response structures are initialised to the highest known version
		///     when they are created. The version of the response structures can
		///     be set as part of constructing the request, but is typically allowed
		///     to default to the highest known version.
		/// </ul>
		/// </summary>
		/// <param name="version"> The value to use as the structure version </param>
		public override void setVersion(int version)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.RXPB", "setVersion(int)", "setter", version);
			}

			this.version = version;
		}

		
		/// <returns> The value to use as the context token </returns>
		public virtual byte[] getCtxTkn()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.RXPB", "getCtxTkn()", "getter", ctxTkn);
			}

			// The internal array is returned, not a copy, so changes made by the caller show up in
			// the next write.
			return ctxTkn;
		}


		/// <summary>
		/// Set the context token.
		/// </summary>
		/// <param name="ctxTkn">  The value to use as the context token </param>
		public virtual void setCtxTkn(byte[] ctxTkn)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.RXPB", "setCtxTkn(byte [ ])", "setter", ctxTkn);
			}

			// Exactly 16 bytes are copied into the existing array, so the argument must hold at
			// least that many and the field keeps its fixed length.
			JmqiTools.byteArrayCopy(ctxTkn, 0, this.ctxTkn, 0, SIZEOF_CTXTKN);
		}




		
		/// <returns> The value to use as the flags </returns>
		public virtual int getFlags()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.RXPB", "getFlags()", "getter", flags);
			}

			return flags;
		}


		/// <summary>
		/// Set the flags.
		/// </summary>
		/// <param name="flags">  The value to use as the flags </param>
		public virtual void setFlags(int flags)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.RXPB", "setFlags(int)", "setter", flags);
			}

			this.flags = flags;
		}






		/// <returns> The value to use as the previous context token </returns>
		public virtual byte[] getPrevCtxTkn()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.RXPB", "getPrevCtxTkn()", "getter", prevCtxTkn);
			}

			return prevCtxTkn;
		}


		/// <summary>
		/// Set the previous context token.
		/// </summary>
		/// <param name="prevCtxTkn">  The value to use as the previous context token </param>
		public virtual void setPrevCtxTkn(byte[] prevCtxTkn)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.RXPB", "setPrevCtxTkn(byte [ ])", "setter", prevCtxTkn);
			}

			// The same fixed-length copy applies as for the context token, keeping the previous
			// token at 16 bytes.
			JmqiTools.byteArrayCopy(prevCtxTkn, 0, this.prevCtxTkn, 0, SIZEOF_PREV_CTXTKN);
		}


		/// <returns> The value to use as the Queue Manager ID </returns>
		public virtual string getQMId()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.RXPB", "getQMId()", "getter", QMId);
			}

			return QMId;
		}


		/// <summary>
		/// Set the Queue Manager ID.
		/// </summary>
		/// <param name="id">  The value to use as the Queue Manager ID </param>
		public virtual void setQMId(string id)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.RXPB", "setQMId(String)", "setter", id);
			}

			// The id is stored as given; writeToBuffer later fits it into the 4-byte field.
			QMId = id;
		}






		/// <returns> The value to use as the WebSphere Transaction ID </returns>
		public virtual long getWasTranId()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.RXPB", "getWasTranId()", "getter", wasTranId);
			}

			return wasTranId;
		}


		/// <summary>
		/// Set the WebSphere Transaction ID.
		/// </summary>
		/// <param name="wasTranId">  The value to use as the WebSphere Transaction ID </param>
		public virtual void setWasTranId(long wasTranId)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.RXPB", "setWasTranId(long)", "setter", wasTranId);
			}

			// The default of -1 is kept until this is called or a version 3 read replaces it.
			this.wasTranId = wasTranId;
		}






		/// <summary>
		/// Read the structure from a buffer.
		/// </summary>
		/// <param name="buffer">  Data buffer </param>
		/// <param name="offset">  Offset to start packing </param>
		/// <param name="ptrSize"> Pointer size </param> 
		/// <param name="swap">    True if values should be swapped </param>
		/// <param name="cp">      Codepage to use </param>
		/// <param name="tls">     Thread local state </param>
		/// <returns> The offset in the buffer after the last byte read</returns>
		public override int readFromBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
			bool _swap = swap;

			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.system.RXPB", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new object[] {buffer, offset, ptrSize, _swap, cp, tls});
			}

			int ptr = offset;
			JmqiDC dc = ((JmqiSystemEnvironment)env).getDC();

			// Common fields to all versions
			int hexid = dc.readU16(buffer, ptr, _swap);

			// A wrong hex id or eyecatcher means the bytes at this offset are not an RXPB, so
			// reading stops before any field of this object is changed.
			if (hexid != RXPB_HEXID)
			{
				JmqiException e = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.MQConstants.MQCC_FAILED, com.ibm.mq.constants.MQConstants.MQRC_UNEXPECTED_ERROR, null);
    
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jmqi.system.RXPB", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", e, 1);
				}
    
				throw e;
			}

			ptr += SIZEOF_HEXID;
			// The length field is skipped, so the header's own length is not checked against the
			// size this version expects.
			ptr += SIZEOF_CBLEN;

			string eye = dc.readMQField(buffer, ptr, SIZEOF_ID, cp, tls);

			if (!eye.Equals(RXPB_EYE))
			{
				JmqiException e = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.MQConstants.MQCC_FAILED, com.ibm.mq.constants.MQConstants.MQRC_UNEXPECTED_ERROR, null);
    
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jmqi.system.RXPB", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", e, 2);
				}
    
				throw e;
			}

			ptr += SIZEOF_ID;
			// The version and flags fields are read from the buffer.
			version = dc.readI32(buffer, ptr, _swap);
			ptr += SIZEOF_VERSION;

			Array.Copy(buffer, ptr, ctxTkn, 0, SIZEOF_CTXTKN);
			ptr += SIZEOF_CTXTKN;

			flags = dc.readI32(buffer, ptr, _swap);
			ptr += SIZEOF_FLAGS;

			// The layout is chosen from the version field read from the buffer.
			if (version >= RXPB_VERSION_2)
			{
				ptr += ptrSize;

				Array.Copy(buffer, ptr, prevCtxTkn, 0, SIZEOF_PREV_CTXTKN);
				ptr += SIZEOF_PREV_CTXTKN;

				ptr += SIZEOF_RESERVED;
			}

			int padding;

			if (version == RXPB_VERSION_2)
			{
				padding = JmqiTools.padding(ptrSize, 0, 4, 4);

				ptr += padding;
			}

			if (version >= RXPB_VERSION_3)
			{
				padding = JmqiTools.padding(ptrSize, 0, 4, 4);

				ptr += padding;

				wasTranId = dc.readI64(buffer, ptr, _swap);
				ptr += SIZEOF_WAS_TRAN_ID;

				QMId = dc.readMQField(buffer, ptr, SIZEOF_QMID, cp, tls);
				ptr += SIZEOF_QMID;

				ptr += SIZEOF_RESERVED2;
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.system.RXPB", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", ptr);
			}

			return ptr;
		}

		// Add the MQI structure fields to a JmqiStructureFormatter
		// for formatted trace.
		public override void addFieldsToFormatter(JmqiStructureFormatter fmt)
		{
			fmt.add("version", version);
			fmt.add("ctxTkn", ctxTkn);
			fmt.add("flags", flags);
			fmt.add("wasTranId", wasTranId);
			fmt.add("QMId", QMId);
		}

		/// <summary>
		/// Return size needed for packing the structure.
		/// </summary>
		/// <param name="ptrSize"> Pointer size </param>
		public override int getSize(int ptrSize)
		{
			int size;

			// Only versions 1 to 3 are known; any other version throws, so writeToBuffer and
			// getRequiredBufferSize fail for it.
			if (version == RXPB_VERSION_1)
			{
				size = getSizeV1(ptrSize);
			}
			else if (version == RXPB_VERSION_2)
			{
				size = getSizeV2(ptrSize);
			}
			else if (version == RXPB_VERSION_3)
			{
				size = getSizeV3(ptrSize);
			}
			else
			{
				throw new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.MQConstants.MQCC_FAILED, com.ibm.mq.constants.MQConstants.MQRC_UNEXPECTED_ERROR, null);
			}

			return size;
		}
		
		//
		// Method static initialiser which will be called at
		// class initialisation time.
		//
		static RXPB()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jmqi.system.RXPB", "static", "SCCS id", sccsid2);
			}
		}
	}
}
