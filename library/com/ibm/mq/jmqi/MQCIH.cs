/*
 * Reads and writes one fixed-layout binary header: a common MQHeader, then a 128-byte body, plus
 * 16 more bytes when the header version is 2 or higher. readFromBuffer reads the common header,
 * rejects any struc id other than "CIH ", and passes the rest to readBodyFromBuffer, which reads
 * the body field by field and checks the byte count against the header's declared length.
 * writeToBuffer works the other way: it first stamps the header with the size getSize gives for
 * its version, then writes every body field in the order the reader expects. Integer fields follow
 * the swap flag, text fields go through the JmqiCodepage and JmqiTls arguments, and the static
 * size helpers let callers size a buffer before writing.
 */
using System;
using System.Diagnostics;

using com.ibm.msg.client.commonservices.trace;
using Trace = com.ibm.msg.client.commonservices.trace.Trace;
using com.ibm.mq.jmqi.system;

namespace com.ibm.mq.jmqi
{
	using AbstractMqHeaderStructure = com.ibm.mq.jmqi.@internal.AbstractMqHeaderStructure;
	using JmqiDC = com.ibm.mq.jmqi.@internal.JmqiDC;
	using JmqiStructureFormatter = com.ibm.mq.jmqi.@internal.JmqiStructureFormatter;

	/// <summary>
	/// Holds the body fields as plain members and keeps the common header in the base class, so
	/// getMqHeader().getVersion() decides whether the three version-2 integers are read and
	/// written.
	/// </summary>
	public class MQCIH : AbstractMqHeaderStructure
	{
		internal const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		/// <summary>
		/// The static constructor writes this identifier to trace once.
		/// </summary>
		public const System.String sccsid3 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/MQCIH.java";

		/// <summary>
		/// Byte widths of the body fields, in wire order. The widths from SIZEOF_RETURNCODE through
		/// SIZEOF_RESERVED3 add up to 128, the figure getSizeV1 adds. The last four add up to 16,
		/// the figure getSizeV2 adds. Any change here must keep those totals, or the length check
		/// in readBodyFromBuffer will fail.
		/// </summary>
		private const int SIZEOF_RETURNCODE = 4;
		private const int SIZEOF_COMPCODE = 4;
		private const int SIZEOF_REASON = 4;
		private const int SIZEOF_UOWCONTROL = 4;
		private const int SIZEOF_GETWAITINTERVAL = 4;
		private const int SIZEOF_LINKTYPE = 4;
		private const int SIZEOF_OUTPUTDATALENGTH = 4;
		private const int SIZEOF_FACILITYKEEPTIME = 4;
		private const int SIZEOF_ADSDESCRIPTOR = 4;
		private const int SIZEOF_CONVERSATIONALTASK = 4;
		private const int SIZEOF_TASKENDSTATUS = 4;
		private const int SIZEOF_FACILITY = 8;
		private const int SIZEOF_FUNCTION = 4;
		private const int SIZEOF_ABENDCODE = 4;
		private const int SIZEOF_AUTHENTICATOR = 8;
		/// <summary>
		/// Reserved widths have no backing field: readBodyFromBuffer skips these bytes and
		/// writeToBuffer fills them, so nothing read from them is kept.
		/// </summary>
		private const int SIZEOF_RESERVED1 = 4;
		private const int SIZEOF_REPLYTOFORMAT = 8;
		private const int SIZEOF_REMOTESYSID = 4;
		private const int SIZEOF_REMOTETRANSID = 4;
		private const int SIZEOF_TRANSACTIONID = 4;
		private const int SIZEOF_FACILITYLIKE = 4;
		private const int SIZEOF_ATTENTIONID = 4;
		private const int SIZEOF_STARTCODE = 4;
		private const int SIZEOF_CANCELCODE = 4;
		private const int SIZEOF_NEXTTRANSACTIONID = 4;
		private const int SIZEOF_RESERVED2 = 8;
		private const int SIZEOF_RESERVED3 = 8;
		private const int SIZEOF_CURSORPOSITION = 4;
		private const int SIZEOF_ERROROFFSET = 4;
		private const int SIZEOF_INPUTITEM = 4;
		private const int SIZEOF_RESERVED4 = 4;

		/// <summary>
		/// Blank defaults whose lengths equal the 4-byte and 8-byte text field widths, so a new
		/// header holds blanks and not null in every text field.
		/// </summary>
		private const System.String BLANK4 = "    ";
		private const System.String BLANK8 = "        ";

		private int returnCode;
		private int compCode;
		private int reason;
		private int uowControl;
		private int getWaitInterval;
		private int linkType;
		private int outputDataLength;
		private int facilityKeepTime;
		private int adsDescriptor;
		private int conversationalTask;
		private int taskEndStatus;
		/// <summary>
		/// The only field kept as raw bytes: it is copied with Array.Copy, with no code page
		/// conversion and no byte swap, and must hold at least SIZEOF_FACILITY (8) bytes for both
		/// read and write to succeed.
		/// </summary>
		private byte[] facility;
		private System.String function;
		private System.String abendCode;
		private System.String authenticator;
		private System.String replyToFormat;
		private System.String remoteSysId;
		private System.String remoteTransId;
		private System.String transactionId;
		private System.String facilityLike;
		private System.String attentionId;
		private System.String startCode;
		private System.String cancelCode;
		private System.String nextTransactionId;
		/// <summary>
		/// These three are read and written only when the header version is 2 or higher; on a
		/// version 1 header they stay in memory but never reach the buffer.
		/// </summary>
		private int cursorPosition;
		private int errorOffset;
		private int inputItem;

		/// <summary>
		/// Builds a header with its own fresh MQHeader whose id is "CIH " and version is 1.
		/// facilityKeepTime, cursorPosition, errorOffset and inputItem are not set, so they keep
		/// the int default of 0.
		/// </summary>
		protected internal MQCIH(JmqiEnvironment env)
			: base(env)
		{
			returnCode = 0;
			compCode = com.ibm.mq.constants.CMQC.MQCC_OK;
			reason = com.ibm.mq.constants.CMQC.MQRC_NONE;
			uowControl = 0x111;
			getWaitInterval = -2;
			linkType = 1;
			outputDataLength = -1;
			adsDescriptor = 0;
			conversationalTask = 0;
			taskEndStatus = 0;
			// Clone gives this instance its own array. readBodyFromBuffer copies into this array
			// in place, so without the clone a read would overwrite the shared MQCFAC_NONE
			// constant.
			facility = (byte[])com.ibm.mq.constants.CMQC.MQCFAC_NONE.Clone();
			function = BLANK4;
			abendCode = BLANK4;
			authenticator = BLANK8;
			replyToFormat = BLANK8;
			remoteSysId = BLANK4;
			remoteTransId = BLANK4;
			transactionId = BLANK4;
			facilityLike = BLANK4;
			attentionId = BLANK4;
			startCode = BLANK4;
			cancelCode = BLANK4;
			nextTransactionId = BLANK4;

			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.MQCIH", "<init>(JmqiEnvironment)", new System.Object[] { env });

			// The header is made and attached only after the body defaults are set; setMqHeader is
			// what later lets getMqHeader return it to the read and write methods.
			MQHeader mqHeader = env.newMQHeader();
			mqHeader.setStrucId("CIH ");
			mqHeader.setVersion(1);
			// 164 is 128 body bytes plus 36, so it matches getSizeV1 only when MQHeader.getSize
			// returns 36. writeToBuffer overwrites it with the computed size in any case.
			mqHeader.setStrucLength(164);
			setMqHeader(mqHeader);

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.MQCIH", "<init>(JmqiEnvironment)");
		}
	
		/// <summary>
		/// Size of a version 1 structure: the common header size for this environment and pointer
		/// size, plus the 128 body bytes counted in the SIZEOF constants. For example, a 36-byte
		/// header gives 164.
		/// </summary>
		public static int getSizeV1(JmqiEnvironment env, int ptrSize)
		{
			if (Trace.isOn)
				Trace.entry("com.ibm.mq.jmqi.MQCIH", "getSizeV1(JmqiEnvironment,int)", new System.Object[] { env, System.Convert.ToInt32(ptrSize) });

			int size = MQHeader.getSize(env, ptrSize);
			size += 128;

			if (Trace.isOn)
				Trace.exit("com.ibm.mq.jmqi.MQCIH", "getSizeV1(JmqiEnvironment,int)", System.Convert.ToInt32(size));
			return size;
		}
	
		/// <summary>
		/// Builds on getSizeV1 and adds the 16 bytes of cursorPosition, errorOffset, inputItem and
		/// the fourth reserved field, so a 36-byte header gives 180.
		/// </summary>
		public static int getSizeV2(JmqiEnvironment env, int ptrSize)
		{
			if (Trace.isOn)
				Trace.entry("com.ibm.mq.jmqi.MQCIH", "getSizeV2(JmqiEnvironment,int)", new System.Object[] { env, System.Convert.ToInt32(ptrSize) });

			int size = getSizeV1(env, ptrSize);
			size += 16;

			if (Trace.isOn)
				Trace.exit("com.ibm.mq.jmqi.MQCIH", "getSizeV2(JmqiEnvironment,int)", System.Convert.ToInt32(size));
			return size;
		}
	
		/// <summary>
		/// Picks the size rule by version. Only 1 and 2 are accepted; any other value, including 0
		/// or 3, throws JmqiException with MQCC_FAILED and MQRC_HEADER_ERROR. Because of this,
		/// writeToBuffer and getRequiredBufferSize fail for such versions before anything is
		/// written.
		/// </summary>
		public static int getSize(JmqiEnvironment env, int version, int ptrsize)
		{
			if (Trace.isOn)
				Trace.entry("com.ibm.mq.jmqi.MQCIH", "getSize(JmqiEnvironment,int,int)", new System.Object[] { env, System.Convert.ToInt32(version), System.Convert.ToInt32(ptrsize) });

			int size;
			switch (version)
			{
				case 1: size = getSizeV1(env, ptrsize);	break;
				case 2: size = getSizeV2(env, ptrsize);	break;
				default:
					JmqiException e = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE,
														null,
														com.ibm.mq.constants.CMQC.MQCC_FAILED,
														com.ibm.mq.constants.CMQC.MQRC_HEADER_ERROR,
														null);
					if (Trace.isOn) Trace.throwing("com.ibm.mq.jmqi.MQCIH", "getSize(JmqiEnvironment,int,int)", e);
					throw e;
				}

			if (Trace.isOn)
				Trace.exit("com.ibm.mq.jmqi.MQCIH", "getSize(JmqiEnvironment,int,int)", System.Convert.ToInt32(size));
			return size;
		}

		/// <summary>
		/// Reads only the body, starting at offset. It relies on the header already held by
		/// getMqHeader for both the version test and the declared length, so that header must be
		/// read or set first; readFromBuffer does this. It returns the offset just past the last
		/// body byte read.
		/// </summary>
		public override int readBodyFromBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.MQCIH", "readBodyFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new System.Object[] { buffer, System.Convert.ToInt32(offset), System.Convert.ToInt32(ptrSize), System.Convert.ToBoolean(swap), cp, tls });

			int o = offset;
			// The cast assumes the environment is a JmqiSystemEnvironment; its DC object does all
			// the integer and text conversions below.
			JmqiDC dc = ((JmqiSystemEnvironment)env).getDC();
			MQHeader mqHeader = this.getMqHeader();

			// Every integer read passes the same swap flag, so all integer fields share one byte
			// order.
			returnCode =  dc.readI32(buffer, o, swap);
			o += SIZEOF_RETURNCODE;

			compCode =  dc.readI32(buffer, o, swap);
			o += SIZEOF_COMPCODE;

			reason =  dc.readI32(buffer, o, swap);
			o += SIZEOF_REASON;

			uowControl =  dc.readI32(buffer, o, swap);
			o += SIZEOF_UOWCONTROL;

			getWaitInterval =  dc.readI32(buffer, o, swap);
			o += SIZEOF_GETWAITINTERVAL;

			linkType =  dc.readI32(buffer, o, swap);
			o += SIZEOF_LINKTYPE;

			outputDataLength =  dc.readI32(buffer, o, swap);
			o += SIZEOF_OUTPUTDATALENGTH;

			facilityKeepTime =  dc.readI32(buffer, o, swap);
			o += SIZEOF_FACILITYKEEPTIME;

			adsDescriptor =  dc.readI32(buffer, o, swap);
			o += SIZEOF_ADSDESCRIPTOR;

			conversationalTask =  dc.readI32(buffer, o, swap);
			o += SIZEOF_CONVERSATIONALTASK;

			taskEndStatus =  dc.readI32(buffer, o, swap);
			o += SIZEOF_TASKENDSTATUS;

			// Copies into the existing facility array rather than a new one. After setFacility,
			// the caller's own array is overwritten by the next read.
			Array.Copy(buffer, o, facility, 0, SIZEOF_FACILITY);
			o += SIZEOF_FACILITY;

			// Text fields are decoded through cp and tls with their fixed width. Swap does not
			// apply to them.
			function =  dc.readMQField(buffer, o, SIZEOF_FUNCTION, cp, tls);
			o += SIZEOF_FUNCTION;

			abendCode =  dc.readMQField(buffer, o, SIZEOF_ABENDCODE, cp, tls);
			o += SIZEOF_ABENDCODE;

			authenticator =  dc.readMQField(buffer, o, SIZEOF_AUTHENTICATOR, cp, tls);
			o += SIZEOF_AUTHENTICATOR;

			// Reserved bytes are stepped over without being read.
			o += SIZEOF_RESERVED1;

			replyToFormat =  dc.readMQField(buffer, o, SIZEOF_REPLYTOFORMAT, cp, tls);
			o += SIZEOF_REPLYTOFORMAT;

			remoteSysId =  dc.readMQField(buffer, o, SIZEOF_REMOTESYSID, cp, tls);
			o += SIZEOF_REMOTESYSID;

			remoteTransId =  dc.readMQField(buffer, o, SIZEOF_REMOTETRANSID, cp, tls);
			o += SIZEOF_REMOTETRANSID;

			transactionId =  dc.readMQField(buffer, o, SIZEOF_TRANSACTIONID, cp, tls);
			o += SIZEOF_TRANSACTIONID;

			facilityLike =  dc.readMQField(buffer, o, SIZEOF_FACILITYLIKE, cp, tls);
			o += SIZEOF_FACILITYLIKE;

			attentionId =  dc.readMQField(buffer, o, SIZEOF_ATTENTIONID, cp, tls);
			o += SIZEOF_ATTENTIONID;

			startCode =  dc.readMQField(buffer, o, SIZEOF_STARTCODE, cp, tls);
			o += SIZEOF_STARTCODE;

			cancelCode =  dc.readMQField(buffer, o, SIZEOF_CANCELCODE, cp, tls);
			o += SIZEOF_CANCELCODE;

			nextTransactionId =  dc.readMQField(buffer, o, SIZEOF_NEXTTRANSACTIONID, cp, tls);
			o += SIZEOF_NEXTTRANSACTIONID;

			o += SIZEOF_RESERVED2;

			o += SIZEOF_RESERVED3;

			// The extra fields are read for any version of 2 or higher, so a version 3 header is
			// read with the version 2 layout and then judged by the length check below.
			if (mqHeader.getVersion() >= 2)
			{
				cursorPosition =  dc.readI32(buffer, o, swap);
				o += SIZEOF_CURSORPOSITION;

				errorOffset =  dc.readI32(buffer, o, swap);
				o += SIZEOF_ERROROFFSET;

				inputItem =  dc.readI32(buffer, o, swap);
				o += SIZEOF_INPUTITEM;

				o += SIZEOF_RESERVED4;
			}

			// Sanity check - have we read the number of bytes we expect?
			if ((o - offset) + MQHeader.getSize(env, ptrSize) != mqHeader.getStrucLength())
			{
				JmqiException e = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE,
													null,
													com.ibm.mq.constants.CMQC.MQCC_FAILED,
													com.ibm.mq.constants.CMQC.MQRC_HEADER_ERROR,
													null);
				if (Trace.isOn) Trace.throwing(this, "com.ibm.mq.jmqi.MQCIH", "readBodyFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", e);
				throw e;
			}

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.MQCIH", "readBodyFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", System.Convert.ToInt32(o));
			// The returned offset lets a caller go on to the data that follows this structure in
			// the same buffer.
			return o;
		}

		/// <summary>
		/// Wraps an MQHeader that already exists, for example one read before the structure type
		/// was known. Unlike the other constructor, it does not set the struc id, version or
		/// length, so the supplied header's values are kept as they are.
		/// </summary>
		protected internal MQCIH(JmqiEnvironment env, MQHeader mqHeader)
			: base(env, mqHeader)
		{
			returnCode = 0;
			compCode = com.ibm.mq.constants.CMQC.MQCC_OK;
			reason = com.ibm.mq.constants.CMQC.MQRC_NONE;
			uowControl = 0x111;
			getWaitInterval = -2;
			linkType = 1;
			outputDataLength = -1;
			adsDescriptor = 0;
			conversationalTask = 0;
			taskEndStatus = 0;
			// As in the first constructor, the clone keeps in-place reads from changing the shared
			// constant.
			facility = (byte[])com.ibm.mq.constants.CMQC.MQCFAC_NONE.Clone();
			function = BLANK4;
			abendCode = BLANK4;
			authenticator = BLANK8;
			replyToFormat = BLANK8;
			remoteSysId = BLANK4;
			remoteTransId = BLANK4;
			transactionId = BLANK4;
			facilityLike = BLANK4;
			attentionId = BLANK4;
			startCode = BLANK4;
			cancelCode = BLANK4;
			nextTransactionId = BLANK4;

			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.MQCIH", "<init>(JmqiEnvironment,MQHeader)", new System.Object[] { env, mqHeader });

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.MQCIH", "<init>(JmqiEnvironment,MQHeader)");
		}

		/// <summary>
		/// Size in bytes that writeToBuffer will fill, found from the current header version. It
		/// throws for any version other than 1 or 2, the same as getSize.
		/// </summary>
		public override int getRequiredBufferSize(int ptrSize, JmqiCodepage cp)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.MQCIH", "getRequiredBufferSize(int,JmqiCodepage)", new System.Object[] { System.Convert.ToInt32(ptrSize), cp });

			int size = getSize(env, getMqHeader().getVersion(), ptrSize);

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.MQCIH", "getRequiredBufferSize(int,JmqiCodepage)", System.Convert.ToInt32(size));
			return size;
		}

		// ------------------------------------------------------------
		// ReturnCode
		// ------------------------------------------------------------

		public virtual int getReturnCode()
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQCIH", "getReturnCode()", "getter", System.Convert.ToInt32(returnCode));
			return returnCode;
		}

		/// <summary>
		/// The only setter here traced with entry and exit instead of a single data record. Like
		/// the rest, it stores the value with no range check.
		/// </summary>
		public virtual void setReturnCode(int returnCode)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.MQCIH", "setReturnCode(int)", new System.Object[] { System.Convert.ToInt32(returnCode) });
			this.returnCode = returnCode;
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.MQCIH", "setReturnCode(int)");
		}

		// ------------------------------------------------------------
		// Completion code
		// ------------------------------------------------------------

		public virtual int getCompCode()
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQCIH", "getCompCode()", "getter", System.Convert.ToInt32(compCode));
			return compCode;
		}

		public virtual void setCompCode(int compCode)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQCIH", "setCompCode(int)", "setter", System.Convert.ToInt32(compCode));
			this.compCode = compCode;
		}

		// ------------------------------------------------------------
		// Reason
		// ------------------------------------------------------------

		public virtual int getReason()
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQCIH", "getReason()", "getter", System.Convert.ToInt32(reason));
			return reason;
		}

		public virtual void setReason(int reason)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQCIH", "setReason(int)", "setter", System.Convert.ToInt32(reason));
			this.reason = reason;
		}

		// ------------------------------------------------------------
		// UOWControl
		// ------------------------------------------------------------

		public virtual int getUowControl()
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQCIH", "getUowControl()", "getter", System.Convert.ToInt32(uowControl));
			return uowControl;
		}

		/// <summary>
		/// The stored value is written as given. The constructor default 0x111 is kept unless a
		/// setter or a read replaces it.
		/// </summary>
		public virtual void setUowControl(int uowControl)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQCIH", "setUowControl(int)", "setter", System.Convert.ToInt32(uowControl));
			this.uowControl = uowControl;
		}

		// ------------------------------------------------------------
		// getWaitInterval
		// ------------------------------------------------------------

		public virtual int getGetWaitInterval()
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQCIH", "getGetWaitInterval()", "getter", System.Convert.ToInt32(getWaitInterval));
			return getWaitInterval;
		}

		/// <summary>
		/// The constructor starts this at -2 and outputDataLength at -1. A negative value is
		/// written unchanged as a signed 32-bit integer.
		/// </summary>
		public virtual void setGetWaitInterval(int getWaitInterval)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQCIH", "setGetWaitInterval(int)", "setter", System.Convert.ToInt32(getWaitInterval));
			this.getWaitInterval = getWaitInterval;
		}

		// ------------------------------------------------------------
		// linkType
		// ------------------------------------------------------------

		public virtual int getLinkType()
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQCIH", "getLinkType()", "getter", System.Convert.ToInt32(linkType));
			return linkType;
		}

		public virtual void setLinkType(int linkType)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQCIH", "setLinkType(int)", "setter", System.Convert.ToInt32(linkType));
			this.linkType = linkType;
		}

		// ------------------------------------------------------------
		// outputDataLength
		// ------------------------------------------------------------

		public virtual int getOutputDataLength()
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQCIH", "getOutputDataLength()", "getter", System.Convert.ToInt32(outputDataLength));
			return outputDataLength;
		}

		public virtual void setOutputDataLength(int outputDataLength)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQCIH", "setOutputDataLength(int)", "setter", System.Convert.ToInt32(outputDataLength));
			this.outputDataLength = outputDataLength;
		}

		// ------------------------------------------------------------
		// facilityKeepTime
		// ------------------------------------------------------------

		public virtual int getFacilityKeepTime()
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQCIH", "getFacilityKeepTime()", "getter", System.Convert.ToInt32(facilityKeepTime));
			return facilityKeepTime;
		}

		public virtual void setFacilityKeepTime(int facilityKeepTime)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQCIH", "setFacilityKeepTime(int)", "setter", System.Convert.ToInt32(facilityKeepTime));
			this.facilityKeepTime = facilityKeepTime;
		}

		// ------------------------------------------------------------
		// adsDescriptor
		// ------------------------------------------------------------

		public virtual int getAdsDescriptor()
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQCIH", "getAdsDescriptor()", "getter", System.Convert.ToInt32(adsDescriptor));
			return adsDescriptor;
		}

		public virtual void setAdsDescriptor(int adsDescriptor)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQCIH", "setAdsDescriptor(int)", "setter", System.Convert.ToInt32(adsDescriptor));
			this.adsDescriptor = adsDescriptor;
		}

		// ------------------------------------------------------------
		// conversationalTask
		// ------------------------------------------------------------

		public virtual int getConversationalTask()
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQCIH", "getConversationalTask()", "getter", System.Convert.ToInt32(conversationalTask));
			return conversationalTask;
		}

		public virtual void setConversationalTask(int conversationalTask)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQCIH", "setConversationalTask(int)", "setter", System.Convert.ToInt32(conversationalTask));
			this.conversationalTask = conversationalTask;
		}

		// ------------------------------------------------------------
		// taskEndStatus
		// ------------------------------------------------------------

		public virtual int getTaskEndStatus()
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQCIH", "getTaskEndStatus()", "getter", System.Convert.ToInt32(taskEndStatus));
			return taskEndStatus;
		}

		public virtual void setTaskEndStatus(int taskEndStatus)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQCIH", "setTaskEndStatus(int)", "setter", System.Convert.ToInt32(taskEndStatus));
			this.taskEndStatus = taskEndStatus;
		}

		// ------------------------------------------------------------
		// Facility
		// ------------------------------------------------------------

		public virtual byte[] getFacility()
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQCIH", "getFacility()", "getter", facility);
			return facility;
		}

		/// <summary>
		/// Stores the reference and does not copy it. Later reads fill this same array, and an
		/// array shorter than 8 bytes makes the next read or write throw from Array.Copy.
		/// </summary>
		public virtual void setFacility(byte[] facility)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQCIH", "setFacility(byte [ ])", "setter", facility);
			this.facility = facility;
		}

		// ------------------------------------------------------------
		// Function
		// ------------------------------------------------------------

		public virtual System.String getFunction()
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQCIH", "getFunction()", "getter", function);
			return function;
		}

		/// <summary>
		/// No length check is made here. The 4-byte width is applied only when writeToBuffer passes
		/// SIZEOF_FUNCTION to writeMQField, and the same holds for every text setter below.
		/// </summary>
		public virtual void setFunction(System.String function)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQCIH", "setFunction(String)", "setter", function);
			this.function = function;
		}

		// ------------------------------------------------------------
		// AbendCode
		// ------------------------------------------------------------

		public virtual System.String getAbendCode()
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQCIH", "getAbendCode()", "getter", abendCode);
			return abendCode;
		}

		public virtual void setAbendCode(System.String abendCode)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQCIH", "setAbendCode(String)", "setter", abendCode);
			this.abendCode = abendCode;
		}


		// ------------------------------------------------------------
		// Authenticator
		// ------------------------------------------------------------

		public virtual System.String getAuthenticator()
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQCIH", "getAuthenticator()", "getter", authenticator);
			return authenticator;
		}

		/// <summary>
		/// The value goes into an 8-byte field on write, unlike the 4-byte fields around it.
		/// </summary>
		public virtual void setAuthenticator(System.String authenticator)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQCIH", "setAuthenticator(String)", "setter", authenticator);
			this.authenticator = authenticator;
		}

		// ------------------------------------------------------------
		// ReplyToFormat
		// ------------------------------------------------------------

		public virtual System.String getReplyToFormat()
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQCIH", "getReplyToFormat()", "getter", replyToFormat);
			return replyToFormat;
		}

		/// <summary>
		/// This value is written into an 8-byte field. Its default is BLANK8.
		/// </summary>
		public virtual void setReplyToFormat(System.String replyToFormat)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQCIH", "setReplyToFormat(String)", "setter", replyToFormat);
			this.replyToFormat = replyToFormat;
		}

		// ------------------------------------------------------------
		// RemoteSysId
		// ------------------------------------------------------------

		public virtual System.String getRemoteSysId()
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQCIH", "getRemoteSysId()", "getter", remoteSysId);
			return remoteSysId;
		}

		public virtual void setRemoteSysId(System.String remoteSysId)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQCIH", "setRemoteSysId(String)", "setter", remoteSysId);
			this.remoteSysId = remoteSysId;
		}

		// ------------------------------------------------------------
		// RemoteTransId
		// ------------------------------------------------------------

		public virtual System.String getRemoteTransId()
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQCIH", "getRemoteTransId()", "getter", remoteTransId);
			return remoteTransId;
		}

		public virtual void setRemoteTransId(System.String remoteTransId)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQCIH", "setRemoteTransId(String)", "setter", remoteTransId);
			this.remoteTransId = remoteTransId;
		}

		// ------------------------------------------------------------
		// TransactionId
		// ------------------------------------------------------------

		public virtual System.String getTransactionId()
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQCIH", "getTransactionId()", "getter", transactionId);
			return transactionId;
		}

		public virtual void setTransactionId(System.String transactionId)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQCIH", "setTransactionId(String)", "setter", transactionId);
			this.transactionId = transactionId;
		}

		// ------------------------------------------------------------
		// FacilityLike
		// ------------------------------------------------------------

		public virtual System.String getFacilityLike()
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQCIH", "getFacilityLike()", "getter", facilityLike);
			return facilityLike;
		}

		public virtual void setFacilityLike(System.String facilityLike)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQCIH", "setFacilityLike(String)", "setter", facilityLike);
			this.facilityLike = facilityLike;
		}

		// ------------------------------------------------------------
		// AttentionId
		// ------------------------------------------------------------

		public virtual System.String getAttentionId()
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQCIH", "getAttentionId()", "getter", attentionId);
			return attentionId;
		}

		public virtual void setAttentionId(System.String attentionId)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQCIH", "setAttentionId(String)", "setter", attentionId);
			this.attentionId = attentionId;
		}

		// ------------------------------------------------------------
		// StartCode
		// ------------------------------------------------------------

		public virtual System.String getStartCode()
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQCIH", "getStartCode()", "getter", startCode);
			return startCode;
		}

		public virtual void setStartCode(System.String startCode)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQCIH", "setStartCode(String)", "setter", startCode);
			this.startCode = startCode;
		}

		// ------------------------------------------------------------
		// CancelCode
		// ------------------------------------------------------------

		public virtual System.String getCancelCode()
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQCIH", "getCancelCode()", "getter", cancelCode);
			return cancelCode;
		}

		public virtual void setCancelCode(System.String cancelCode)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQCIH", "setCancelCode(String)", "setter", cancelCode);
			this.cancelCode = cancelCode;
		}

		// ------------------------------------------------------------
		// NextTransactionId
		// ------------------------------------------------------------

		public virtual System.String getNextTransactionId()
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQCIH", "getNextTransactionId()", "getter", nextTransactionId);
			return nextTransactionId;
		}

		public virtual void setNextTransactionId(System.String nextTransactionId)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQCIH", "setNextTransactionId(String)", "setter", nextTransactionId);
			this.nextTransactionId = nextTransactionId;
		}

		// ------------------------------------------------------------
		// CursorPosition
		// ------------------------------------------------------------

		public virtual int getCursorPosition()
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQCIH", "getCursorPosition()", "getter", System.Convert.ToInt32(cursorPosition));
			return cursorPosition;
		}

		/// <summary>
		/// Has effect on the buffer only if the header version is 2 or higher when writeToBuffer
		/// runs; with version 1, the value is kept but dropped on write.
		/// </summary>
		public virtual void setCursorPosition(int cursorPosition)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQCIH", "setCursorPosition(int)", "setter", System.Convert.ToInt32(cursorPosition));
			this.cursorPosition = cursorPosition;
		}

		// ------------------------------------------------------------
		// ErrorOffset
		// ------------------------------------------------------------

		public virtual int getErrorOffset()
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQCIH", "getErrorOffset()", "getter", System.Convert.ToInt32(errorOffset));
			return errorOffset;
		}

		/// <summary>
		/// Version 2 field: it is serialized only when the header version is 2 or higher.
		/// </summary>
		public virtual void setErrorOffset(int errorOffset)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQCIH", "setErrorOffset(int)", "setter", System.Convert.ToInt32(errorOffset));
			this.errorOffset = errorOffset;
		}

		// ------------------------------------------------------------
		// InputItem
		// ------------------------------------------------------------

		public virtual int getInputItem()
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQCIH", "getInputItem()", "getter", System.Convert.ToInt32(inputItem));
			return inputItem;
		}

		/// <summary>
		/// Version 2 field. A read from a version 1 buffer leaves the last value set here
		/// unchanged, because readBodyFromBuffer does not touch it.
		/// </summary>
		public virtual void setInputItem(int inputItem)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQCIH", "setInputItem(int)", "setter", System.Convert.ToInt32(inputItem));
			this.inputItem = inputItem;
		}

		/// <summary>
		/// Writes the whole structure, header included, and returns the offset just past its last
		/// byte. The buffer needs getRequiredBufferSize bytes free from offset, for example 180
		/// bytes for version 2 with a 36-byte header.
		/// </summary>
		public override int writeToBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.MQCIH", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new System.Object[] { buffer, System.Convert.ToInt32(offset), System.Convert.ToInt32(ptrSize), System.Convert.ToBoolean(swap), cp, tls });

			int o = offset;
			JmqiDC dc = ((JmqiSystemEnvironment)env).getDC();
			MQHeader mqHeader = this.getMqHeader();

			int version = mqHeader.getVersion();
			// The length is recomputed from the version on every write, so the header always
			// declares the size actually written. This is also the point where an unsupported
			// version throws, before any byte is written.
			int strucLength = getSize(env, version, ptrSize);
			mqHeader.setStrucLength(strucLength);
			// The common header is written at offset, and the body follows at the end offset it returns.
			o = mqHeader.writeToBuffer(buffer, offset, ptrSize, swap, cp, tls);

			dc.writeI32(returnCode, buffer, o, swap);
			o += SIZEOF_RETURNCODE;

			dc.writeI32(compCode, buffer, o, swap);
			o += SIZEOF_COMPCODE;

			dc.writeI32(reason, buffer, o, swap);
			o += SIZEOF_REASON;

			dc.writeI32(uowControl, buffer, o, swap);
			o += SIZEOF_UOWCONTROL;

			dc.writeI32(getWaitInterval, buffer, o, swap);
			o += SIZEOF_GETWAITINTERVAL;

			dc.writeI32(linkType, buffer, o, swap);
			o += SIZEOF_LINKTYPE;

			dc.writeI32(outputDataLength, buffer, o, swap);
			o += SIZEOF_OUTPUTDATALENGTH;

			dc.writeI32(facilityKeepTime, buffer, o, swap);
			o += SIZEOF_FACILITYKEEPTIME;

			dc.writeI32(adsDescriptor, buffer, o, swap);
			o += SIZEOF_ADSDESCRIPTOR;

			dc.writeI32(conversationalTask, buffer, o, swap);
			o += SIZEOF_CONVERSATIONALTASK;

			dc.writeI32(taskEndStatus, buffer, o, swap);
			o += SIZEOF_TASKENDSTATUS;

			// The facility bytes go out as they are, with no code page conversion. Only the first
			// 8 bytes of the array are used.
			Array.Copy(facility, 0, buffer, o, SIZEOF_FACILITY);
			o += SIZEOF_FACILITY;

			dc.writeMQField(function, buffer, o, SIZEOF_FUNCTION, cp, tls);
			o += SIZEOF_FUNCTION;

			dc.writeMQField(abendCode, buffer, o, SIZEOF_ABENDCODE, cp, tls);
			o += SIZEOF_ABENDCODE;

			dc.writeMQField(authenticator, buffer, o, SIZEOF_AUTHENTICATOR, cp, tls);
			o += SIZEOF_AUTHENTICATOR;

			// Reserved fields are filled here rather than left with whatever the buffer held, so
			// each reserved area is written on every call.
			dc.writeField(null, buffer, o, SIZEOF_RESERVED1, cp, tls);
			o += SIZEOF_RESERVED1;

			dc.writeMQField(replyToFormat, buffer, o, SIZEOF_REPLYTOFORMAT, cp, tls);
			o += SIZEOF_REPLYTOFORMAT;

			dc.writeMQField(remoteSysId, buffer, o, SIZEOF_REMOTESYSID, cp, tls);
			o += SIZEOF_REMOTESYSID;

			dc.writeMQField(remoteTransId, buffer, o, SIZEOF_REMOTETRANSID, cp, tls);
			o += SIZEOF_REMOTETRANSID;

			dc.writeMQField(transactionId, buffer, o, SIZEOF_TRANSACTIONID, cp, tls);
			o += SIZEOF_TRANSACTIONID;

			dc.writeMQField(facilityLike, buffer, o, SIZEOF_FACILITYLIKE, cp, tls);
			o += SIZEOF_FACILITYLIKE;

			dc.writeMQField(attentionId, buffer, o, SIZEOF_ATTENTIONID, cp, tls);
			o += SIZEOF_ATTENTIONID;

			dc.writeMQField(startCode, buffer, o, SIZEOF_STARTCODE, cp, tls);
			o += SIZEOF_STARTCODE;

			dc.writeMQField(cancelCode, buffer, o, SIZEOF_CANCELCODE, cp, tls);
			o += SIZEOF_CANCELCODE;

			dc.writeMQField(nextTransactionId, buffer, o, SIZEOF_NEXTTRANSACTIONID, cp, tls);
			o += SIZEOF_NEXTTRANSACTIONID;

			dc.writeField(null, buffer, o, SIZEOF_RESERVED2, cp, tls);
			o += SIZEOF_RESERVED2;

			dc.writeField(null, buffer, o, SIZEOF_RESERVED3, cp, tls);
			o += SIZEOF_RESERVED3;

			// This uses the same test as the reader, so a buffer written here reads back with the
			// length check passing for versions 1 and 2.
			if (mqHeader.getVersion() >= 2)
			{
				dc.writeI32(cursorPosition, buffer, o, swap);
				o += SIZEOF_CURSORPOSITION;

				dc.writeI32(errorOffset, buffer, o, swap);
				o += SIZEOF_ERROROFFSET;

				dc.writeI32(inputItem, buffer, o, swap);
				o += SIZEOF_INPUTITEM;

				// The last reserved field is cleared through dc.clear rather than writeField as
				// with the other reserved fields.
				dc.clear(buffer, o, SIZEOF_RESERVED4);
				o += SIZEOF_RESERVED4;
			}

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.MQCIH", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", System.Convert.ToInt32(o));
			return o;
		}

		/// <summary>
		/// Reads the common header into the held MQHeader, checks its id, then reads the body from
		/// where the header ended. A failed id check leaves the header fields already replaced but
		/// the body fields unchanged.
		/// </summary>
		public override int readFromBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.MQCIH", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new System.Object[] { buffer, System.Convert.ToInt32(offset), System.Convert.ToInt32(ptrSize), System.Convert.ToBoolean(swap), cp, tls });

			MQHeader mqHeader = getMqHeader();
			int o = mqHeader.readFromBuffer(buffer, offset, ptrSize, swap, cp, tls);

			System.String strucId = mqHeader.getStrucId();
			// The id must match exactly, including the trailing blank; any other id throws
			// MQRC_HEADER_ERROR before any body byte is read.
			if (!strucId.Equals("CIH "))
			{
				JmqiException e = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE,
													null,
													com.ibm.mq.constants.CMQC.MQCC_FAILED,
													com.ibm.mq.constants.CMQC.MQRC_HEADER_ERROR,
													null);
				if (Trace.isOn) Trace.throwing(this, "com.ibm.mq.jmqi.MQCIH", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", e);
				throw e;
			}

			// The body read then checks the header's declared length against the bytes consumed,
			// so a valid id with a wrong length still throws.
			o = readBodyFromBuffer(buffer, o, ptrSize, swap, cp, tls);

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.MQCIH", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", System.Convert.ToInt32(o));
			return o;
		}

		/// <summary>
		/// Adds the common header's fields first, then every body field, including the three
		/// version-2 fields even when the header version is 1.
		/// </summary>
		public override void addFieldsToFormatter(JmqiStructureFormatter fmt)
		{
			getMqHeader().addFieldsToFormatter(fmt);
			fmt.add("returnCode", returnCode);
			fmt.add("compCode", compCode);
			fmt.add("reason", reason);
			fmt.add("uowControl", uowControl);
			fmt.add("getWaitInterval", getWaitInterval);
			fmt.add("linkType", linkType);
			fmt.add("outputDataLength", outputDataLength);
			fmt.add("facilityKeepTime", facilityKeepTime);
			fmt.add("adsDescriptor", adsDescriptor);
			fmt.add("conversationalTask", conversationalTask);
			fmt.add("taskEndStatus", taskEndStatus);
			fmt.add("facility", facility);
			fmt.add("function", function);
			fmt.add("abendCode", abendCode);
			fmt.add("authenticator", authenticator);
			fmt.add("replyToFormat", replyToFormat);
			fmt.add("remoteSysId", remoteSysId);
			fmt.add("remoteTransId", remoteTransId);
			fmt.add("transactionId", transactionId);
			fmt.add("facilityLike", facilityLike);
			fmt.add("attentionId", attentionId);
			fmt.add("startCode", startCode);
			fmt.add("cancelCode", cancelCode);
			fmt.add("nextTransactionId", nextTransactionId);
			fmt.add("cursorPosition", cursorPosition);
			fmt.add("errorOffset", errorOffset);
			fmt.add("inputItem", inputItem);
		}

		/// <summary>
		/// Runs InitializeStatics on the base class before the type's first use.
		/// </summary>
		static MQCIH()
		{
			AbstractMqHeaderStructure.InitializeStatics();
			if (Trace.isOn)
				Trace.data("com.ibm.mq.jmqi.MQCIH", "static", "SCCS id", sccsid3);
		}
	}
}
