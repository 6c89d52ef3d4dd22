/*
 * Models a message descriptor extension as a fixed-length structure: a standard MQ header followed
 * by a 40-byte body holding a 24-byte group id and four 32-bit integers. New instances get default
 * body values. writeToBuffer writes the header and then the body through the environment's data
 * converter, with the swap flag choosing byte order. readFromBuffer reverses this, checking first
 * the structure id and then the declared structure length. Sizing accepts only version 2, and both
 * getRequiredBufferSize and writeToBuffer go through getSize, so a header carrying any other
 * version makes them throw.
 */
using System.Runtime.CompilerServices;
using com.ibm.mq.jmqi.@internal;
using com.ibm.mq.jmqi.system;
using com.ibm.msg.client.commonservices.trace;
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;
using java.lang;

namespace com.ibm.mq.jmqi
{
	public class MQMDE : AbstractMqHeaderStructure
	{
		static MQMDE()
		{
			// Base-class static setup runs first, the first time MQMDE is touched, before the
			// identifier is traced.
			AbstractMqHeaderStructure.InitializeStatics();
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jmqi.MQMDE", "static", "SCCS id", sccsid3);
			}
		}

		
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		
		public new const string sccsid3 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/MQMDE.java";

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal MQMDE(JmqiEnvironment env) : base(env)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.MQMDE", "<init>(JmqiEnvironment)", new object[]
				{
					env
				});
			}
			// Body defaults: an all-zero group id, sequence number 1, offset 0, no flags and
			// originalLength -1.
			this.groupId = new byte[24];
			this.msgSeqNumber = 1;
			this.physicalMsgOffset = 0;
			this.msgFlags = 0;
			this.originalLength = -1;
			// A fresh header is marked "MDE ", version 2, length 72. Seventy-two equals getSizeV2
			// only when MQHeader.getSize returns 32 for the pointer size used, but writeToBuffer
			// recomputes the length anyway.
			MQHeader mqheader = env.newMQHeader();
			mqheader.setStrucId("MDE ");
			mqheader.setVersion(2);
			mqheader.setStrucLength(72);
			setMqHeader(mqheader);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.MQMDE", "<init>(JmqiEnvironment)");
			}
		}

		[Throws(new string[]
		{
			"com.ibm.mq.jmqi.JmqiException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int getSize(JmqiEnvironment env, int version, int ptrSize)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jmqi.MQMDE", "getSize(JmqiEnvironment,int,int)", new object[]
				{
					env,
					Integer.valueOf(version),
					Integer.valueOf(ptrSize)
				});
			}
			int size;
			// Any version other than 2 fails with MQCC_FAILED and reason 2248, since no other
			// layout is sized here.
			if (version != 2)
			{
				JmqiException ex = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2248, null);
				if (Trace.isOn)
				{
					Trace.throwing("com.ibm.mq.jmqi.MQMDE", "getSize(JmqiEnvironment,int,int)", ex);
				}
				throw ex;
			}
			size = MQMDE.getSizeV2(env, ptrSize);
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jmqi.MQMDE", "getSize(JmqiEnvironment,int,int)", Integer.valueOf(size));
			}
			return size;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int getSizeV2(JmqiEnvironment env, int ptrSize)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jmqi.MQMDE", "getSizeV2(JmqiEnvironment,int)", new object[]
				{
					env,
					Integer.valueOf(ptrSize)
				});
			}
			// The header size plus 40 body bytes (24 for the group id plus four 4-byte integers).
			// For example, a 32-byte header gives 72.
			int num = MQHeader.getSize(env, ptrSize);
			num += 40;
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jmqi.MQMDE", "getSizeV2(JmqiEnvironment,int)", Integer.valueOf(num));
			}
			return num;
		}

		[Throws(new string[]
		{
			"com.ibm.mq.jmqi.JmqiException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int readBodyFromBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.MQMDE", "readBodyFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new object[]
				{
					buffer,
					Integer.valueOf(offset),
					Integer.valueOf(ptrSize),
					Boolean.valueOf(swap),
					cp,
					tls
				});
			}
			// Here offset is the first body byte, just past the header; readFromBuffer passes the
			// position its header read returned.
			int num = offset;
			// The cast requires the environment to be a JmqiSystemEnvironment, or it throws
			// InvalidCastException.
			JmqiDC dc = ((JmqiSystemEnvironment)this.env).getDC();
			MQHeader mqHeader = getMqHeader();
			// The group id is copied as raw bytes with no codepage conversion, into the existing
			// 24-byte array.
			System.Array.Copy(buffer, num, this.groupId, 0, 24);
			num += 24;
			// Each integer is read with swap deciding its byte order, in the same order
			// writeToBuffer writes them.
			this.msgSeqNumber = dc.readI32(buffer, num, swap);
			num += 4;
			this.physicalMsgOffset = dc.readI32(buffer, num, swap);
			num += 4;
			this.msgFlags = dc.readI32(buffer, num, swap);
			num += 4;
			this.originalLength = dc.readI32(buffer, num, swap);
			num += 4;
			// The 40 bytes consumed plus the header size must equal the strucLength held in the
			// header. With a 32-byte header, 72 passes and 80 fails with reason 2142. The body
			// fields are already overwritten when this throws.
			if (num - offset + MQHeader.getSize(this.env, ptrSize) != mqHeader.getStrucLength())
			{
				JmqiException ex = new JmqiException(this.env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2142, null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jmqi.MQMDE", "readBodyFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", ex);
				}
				throw ex;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.MQMDE", "readBodyFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", Integer.valueOf(num));
			}
			// Returns the absolute position just past the body, not a byte count.
			return num;
		}

		/// <summary>
		/// Adopts a header supplied by the caller and leaves its id, version and length untouched,
		/// unlike the other constructor. Only the body defaults are set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal MQMDE(JmqiEnvironment env, MQHeader mqHeader) : base(env, mqHeader)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.MQMDE", "<init>(JmqiEnvironment,MQHeader)", new object[]
				{
					env,
					mqHeader
				});
			}
			this.groupId = new byte[24];
			this.msgSeqNumber = 1;
			this.physicalMsgOffset = 0;
			this.msgFlags = 0;
			this.originalLength = -1;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.MQMDE", "<init>(JmqiEnvironment,MQHeader)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual byte[] getGroupId()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "getGroupId()", this.groupId);
			}
			// Returns the internal array itself, so changes made by the caller alter this
			// structure's group id.
			return this.groupId;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setGroupId(byte[] groupId)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "setGroupId(byte [ ])", groupId);
			}
			// Copies 24 bytes into the array this object already owns rather than keeping the
			// caller's reference.
			JmqiTools.byteArrayCopy(groupId, 0, this.groupId, 0, 24);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getMsgFlags()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQMDE", "getMsgFlags()", "getter", Integer.valueOf(this.msgFlags));
			}
			return this.msgFlags;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setMsgFlags(int msgFlags)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQMDE", "setMsgFlags(int)", "setter", Integer.valueOf(msgFlags));
			}
			this.msgFlags = msgFlags;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getMsgSeqNumber()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQMDE", "getMsgSeqNumber()", "getter", Integer.valueOf(this.msgSeqNumber));
			}
			return this.msgSeqNumber;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setMsgSeqNumber(int msgSeqNumber)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQMDE", "setMsgSeqNumber(int)", "setter", Integer.valueOf(msgSeqNumber));
			}
			this.msgSeqNumber = msgSeqNumber;
		}

		/// <summary>
		/// The offset accessors read and write physicalMsgOffset.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getOffset()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQMDE", "getOffset()", "getter", Integer.valueOf(this.physicalMsgOffset));
			}
			return this.physicalMsgOffset;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setOffset(int physicalMsgOffset)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQMDE", "setOffset(int)", "setter", Integer.valueOf(physicalMsgOffset));
			}
			this.physicalMsgOffset = physicalMsgOffset;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getOriginalLength()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQMDE", "getOriginalLength()", "getter", Integer.valueOf(this.originalLength));
			}
			return this.originalLength;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setOriginalLength(int originalLength)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQMDE", "setOriginalLength(int)", "setter", Integer.valueOf(originalLength));
			}
			this.originalLength = originalLength;
		}

		[Throws(new string[]
		{
			"com.ibm.mq.jmqi.JmqiException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int getRequiredBufferSize(int ptrSize, JmqiCodepage cp)
		{
			// Delegates to getSize, so a header version other than 2 throws here as well.
			return MQMDE.getSize(this.env, this.getMqHeader().getVersion(), ptrSize);
		}

		[Throws(new string[]
		{
			"com.ibm.mq.jmqi.JmqiException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int writeToBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.MQMDE", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new object[]
				{
					buffer,
					Integer.valueOf(offset),
					Integer.valueOf(ptrSize),
					Boolean.valueOf(swap),
					cp,
					tls
				});
			}
			JmqiDC dc = ((JmqiSystemEnvironment)this.env).getDC();
			MQHeader mqHeader = getMqHeader();
			int version = mqHeader.getVersion();
			// The length is recomputed and stored in the header before the header is written, so
			// the serialized strucLength matches the bytes actually written. This changes the
			// header's state as a side effect.
			int size = MQMDE.getSize(this.env, version, ptrSize);
			mqHeader.setStrucLength(size);
			// The header goes first, and its returned position is where the body starts.
			int num = mqHeader.writeToBuffer(buffer, offset, ptrSize, swap, cp, tls);
			// Nothing here checks the buffer's length; getRequiredBufferSize reports how many
			// bytes are needed from offset.
			System.Array.Copy(this.groupId, 0, buffer, num, 24);
			num += 24;
			dc.writeI32(this.msgSeqNumber, buffer, num, swap);
			num += 4;
			dc.writeI32(this.physicalMsgOffset, buffer, num, swap);
			num += 4;
			dc.writeI32(this.msgFlags, buffer, num, swap);
			num += 4;
			dc.writeI32(this.originalLength, buffer, num, swap);
			num += 4;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.MQMDE", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", Integer.valueOf(num));
			}
			// The returned position equals offset plus getSize for the header's version.
			return num;
		}

		[Throws(new string[]
		{
			"com.ibm.mq.jmqi.JmqiException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int readFromBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.MQMDE", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new object[]
				{
					buffer,
					Integer.valueOf(offset),
					Integer.valueOf(ptrSize),
					Boolean.valueOf(swap),
					cp,
					tls
				});
			}
			int num = offset;
			MQHeader mqHeader = getMqHeader();
			num = mqHeader.readFromBuffer(buffer, offset, ptrSize, swap, cp, tls);
			string strucId = mqHeader.getStrucId();
			// The id must be exactly "MDE ", including the trailing space. Otherwise reason 2248
			// is raised and the body is not read.
			if (!strucId.Equals("MDE "))
			{
				JmqiException ex = new JmqiException(this.env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2248, null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jmqi.MQMDE", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", ex);
				}
				throw ex;
			}
			// readBodyFromBuffer returns an absolute position, not a count, so it replaces num
			// rather than being added to it; callers rely on the returned value as given.
			num = this.readBodyFromBuffer(buffer, num, ptrSize, swap, cp, tls);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.MQMDE", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", Integer.valueOf(num));
			}
			return num;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void addFieldsToFormatter(JmqiStructureFormatter fmt)
		{
			// Header fields are listed first, then the body fields in their wire order.
			getMqHeader().addFieldsToFormatter(fmt);
			fmt.add("groupId", this.groupId);
			fmt.add("msgSeqNumber", this.msgSeqNumber);
			fmt.add("physicalMsgOffset", this.physicalMsgOffset);
			fmt.add("msgFlags", this.msgFlags);
			fmt.add("originalLength", this.originalLength);
		}

		
		/// <summary>
		/// The five field sizes add up to 40, the same value getSizeV2 adds and the distance the
		/// read and write methods step through the body.
		/// </summary>
		private const int SIZEOF_GROUP_ID = 24;

		
		private const int SIZEOF_MSG_SEQ_NUMBER = 4;

		
		private const int SIZEOF_OFFSET = 4;

		
		private const int SIZEOF_MSG_FLAGS = 4;

		
		private const int SIZEOF_ORIGINAL_LENGTH = 4;

		
		/// <summary>
		/// A fixed 24-byte array allocated by both constructors; setGroupId fills it in place.
		/// </summary>
		private byte[] groupId;

		
		private int msgSeqNumber;

		
		private int physicalMsgOffset;

		
		private int msgFlags;

		
		/// <summary>
		/// Holds -1 until it is set or read from a buffer.
		/// </summary>
		private int originalLength;
	}
}
