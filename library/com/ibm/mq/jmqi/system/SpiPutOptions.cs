/*
 * Models a versioned binary put-options structure tagged "LPOP" and moves it between object fields
 * and a byte buffer. The version field decides both the byte count, via getSize and the
 * per-version size helpers, and which fields writeToBuffer and readFromBuffer touch. So the
 * version must be set before sizing or writing. Both transfer methods visit fields in the same
 * fixed order and return the position just past the last byte. Reading also overwrites the version
 * with the value from the buffer, so later size calls follow the data that was read.
 */
using System;

namespace com.ibm.mq.jmqi.system
{
	using JmqiException = com.ibm.mq.jmqi.JmqiException;
	using JmqiDC = com.ibm.mq.jmqi.@internal.JmqiDC;
	using JmqiStructureFormatter = com.ibm.mq.jmqi.@internal.JmqiStructureFormatter;
	using AbstractMqiStructure = com.ibm.mq.jmqi.@internal.AbstractMqiStructure;
	using Trace = com.ibm.msg.client.commonservices.trace.Trace;
	using IKVM.Runtime;
	
	/// <summary>
	/// Version 1 holds only the id, version and options. Version 2 adds the message-id reservation.
	/// Version 3 adds the object and queue manager names and the 24-byte correlation id.
	/// </summary>
	public class SpiPutOptions:AbstractMqiStructure
	{
		  internal const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		  public const System.String sccsid2 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/system/SpiPutOptions.java";
		  /// <summary>
		  /// Versions are cumulative: each higher version keeps all earlier fields at the same
		  /// offsets and appends its own.
		  /// </summary>
		  public const int lpiPUTOPTS_VERSION1 = 1;
		  public const int lpiPUTOPTS_VERSION2 = 2;
		  public const int lpiPUTOPTS_VERSION3 = 3;
		  /// <summary>
		  /// The option constants are single bits, meant to be ORed together into the options
		  /// field. For example, DEFERRED | ASYNC gives 4 | 32 = 36.
		  /// </summary>
		  public const int lpiPUTOPTS_NONE = 0;
		  public const int lpiPUTOPTS_BLANK_PADDED = 1 << 0;
		  public const int lpiPUTOPTS_SYNCPOINT_IF_YOU_LIKE = 1 << 1;
		  public const int lpiPUTOPTS_DEFERRED = 1 << 2;
		  public const int lpiPUTOPTS_PUT_AND_FORGET = 1 << 3;
		  public const int lpiPUTOPTS_ASYNC = 1 << 5;
		  public const int lpiPUTOPTS_REMOTE_PUB_CLUSTER = 1 << 6;
		  public const int lpiPUTOPTS_REMOTE_PUB_HIERARCHY = 1 << 7;
		  public const int lpiPUTOPTS_SET_RETAINED = 1 << 8;
		  public const int lpiPUTOPTS_TRUSTED_PUBLISH = 1 << 12;
		  /// <summary>
		  /// Written as the first four bytes and checked on read to reject a buffer holding some
		  /// other structure.
		  /// </summary>
		  private const System.String lpiPUTOPTS_STRUC_ID = "LPOP";
		  /// <summary>
		  /// The field widths below must match the offsets advanced in writeToBuffer and
		  /// readFromBuffer and the sums in the size helpers.
		  /// </summary>
		  private const int SIZEOF_STRUCID = 4;
		  private const int SIZEOF_VERSION = 4;
		  private const int SIZEOF_OPTIONS = 4;
		  private const int SIZEOF_MSG_ID_RESERVATION = 4;
		  private const int SIZEOF_OBJECT_TYPE = 4;
		  private const int SIZEOF_OBJECT_QMGR_NAME = 48;
		  private const int SIZEOF_OBJECT_NAME = 48;
		  private const int SIZEOF_ORIG_QMGR_NAME = 48;
		  private const int SIZEOF_PID_QMGR = 48;
		  private const int SIZEOF_PID_QNAME = 48;
		  private const int SIZEOF_PID_CORRELED = 24;
		  /// <summary>
		  /// Defaults to version 1, so an unconfigured instance serializes to the 12-byte form.
		  /// </summary>
		  private int version = lpiPUTOPTS_VERSION1;
		  private int options = lpiPUTOPTS_NONE;
		  private int msgIdReservation = 0;
		  private int objectType = 0;
		  private System.String objectQMgrName = null;
		  private System.String objectName = null;
		  private System.String origQMgrName = null;
		  private System.String pidQMgr = null;
		  private System.String pidQName = null;
		  /// <summary>
		  /// Pre-allocated at the 24-byte wire width; readFromBuffer fills this same array in
		  /// place.
		  /// </summary>
		  private byte[] pidCorrelId = new byte[SIZEOF_PID_CORRELED];

		  /// <summary>
		  /// Runs once when the class is first used and traces the identifier string only if
		  /// tracing is enabled.
		  /// </summary>
		  static SpiPutOptions()
		  {
			  if (Trace.isOn)
			  {
				  Trace.data("com.ibm.mq.jmqi.system.SpiPutOptions", "static", "SCCS id", sccsid2);
			  }
		  }

		  /// <summary>
		  /// The result does not depend on ptrSize. All fields are fixed-width integers or text.
		  /// </summary>
		  public static int getSizeV1(int ptrSize)
		  {
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jmqi.system.SpiPutOptions", "getSizeV1(int)", ptrSize);
			}

			// 4 + 4 + 4 = 12 bytes: struc id, version and options.
			int ret = SIZEOF_STRUCID + SIZEOF_VERSION + SIZEOF_OPTIONS;
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jmqi.system.SpiPutOptions", "getSizeV1(int)", ret);
			}
			return ret;
		  }

		  /// <summary>
		  /// Built on getSizeV2, so any change to the version 2 layout changes this size too.
		  /// </summary>
		  public static int getSizeV3(int ptrSize)
		  {
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jmqi.system.SpiPutOptions", "getSizeV3(int)", ptrSize);
			}

			// 16 + 4 + 5 × 48 + 24 = 284 bytes. These literals must stay equal to the SIZEOF
			// constants that writeToBuffer and readFromBuffer advance by.
			int ret = getSizeV2(ptrSize) + 4 + 48 + 48 + 48 + 48 + 48 + SIZEOF_PID_CORRELED;
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jmqi.system.SpiPutOptions", "getSizeV3(int)", ret);
			}
			return ret;
		  }

		  /// <summary>
		  /// Delegates to getSize with the current version, so a version outside 1–3 makes this
		  /// throw rather than return a size.
		  /// </summary>
		  public override int getRequiredBufferSize(int ptrSize, JmqiCodepage cp)
		  {
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.system.SpiPutOptions", "getRequiredBufferSize(int,JmqiCodepage)", ptrSize, cp);
			}

			// The codepage is not consulted, because every text field is written at a fixed width
			// whatever its encoding.
			int ret = getSize(env, version, ptrSize);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.system.SpiPutOptions", "getRequiredBufferSize(int,JmqiCodepage)", ret);
			}
			return ret;
		  }

		  /// <summary>
		  /// The buffer must have room from offset for getRequiredBufferSize bytes. The return
		  /// value is offset plus that size; version 2 at offset 100 returns 116.
		  /// </summary>
		  public override int writeToBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		  {
			bool isSwap = swap;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.system.SpiPutOptions", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", buffer, offset, ptrSize, isSwap, cp, tls);
			}
			// pos is the running cursor. Each write is followed by an advance of exactly that
			// field's width.
			int pos = offset;

			// The environment given to the constructor must be a JmqiSystemEnvironment, or this
			// cast fails.
			JmqiDC dc = ((JmqiSystemEnvironment) env).getDC();
			// Integers are written with the caller's swap flag, so the same object can produce
			// either byte order.
			dc.writeMQField(lpiPUTOPTS_STRUC_ID, buffer, pos, SIZEOF_STRUCID, cp, tls);
			pos += SIZEOF_STRUCID;
			dc.writeI32(version, buffer, pos, isSwap);
			pos += SIZEOF_VERSION;
			dc.writeI32(options, buffer, pos, isSwap);
			pos += SIZEOF_OPTIONS;

			// The checks use >= so that each version writes its own fields plus all earlier ones,
			// in the order the size helpers add them up.
			if (version >= lpiPUTOPTS_VERSION2)
			{
				dc.writeI32(msgIdReservation, buffer, pos, isSwap);
				pos += SIZEOF_MSG_ID_RESERVATION;
			}
			// The five name fields are each written into a fixed 48-byte slot, in the same order
			// readFromBuffer reads them back.
			if (version >= lpiPUTOPTS_VERSION3)
			{
				dc.writeI32(objectType, buffer, pos, isSwap);
				pos += SIZEOF_OBJECT_TYPE;
				dc.writeMQField(objectQMgrName, buffer, pos, SIZEOF_OBJECT_QMGR_NAME, cp, tls);
				pos += SIZEOF_OBJECT_QMGR_NAME;
				dc.writeMQField(objectName, buffer, pos, SIZEOF_OBJECT_NAME, cp, tls);
				pos += SIZEOF_OBJECT_NAME;
				dc.writeMQField(origQMgrName, buffer, pos, SIZEOF_ORIG_QMGR_NAME, cp, tls);
				pos += SIZEOF_ORIG_QMGR_NAME;
				dc.writeMQField(pidQMgr, buffer, pos, SIZEOF_PID_QMGR, cp, tls);
				pos += SIZEOF_PID_QMGR;
				dc.writeMQField(pidQName, buffer, pos, SIZEOF_PID_QNAME, cp, tls);
				pos += SIZEOF_PID_QNAME;
				// This copies exactly 24 bytes, so the correlation id array must hold at least
				// that many.
				ByteCodeHelper.arraycopy_primitive_1(pidCorrelId, 0, buffer, pos, SIZEOF_PID_CORRELED);
				pos += SIZEOF_PID_CORRELED;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.system.SpiPutOptions", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", pos);
			}
			// Returns the end position so a caller can place the next structure directly after
			// this one.
			return pos;
		  }

		  /// <summary>
		  /// Mirrors writeToBuffer field for field and replaces this object's state with the buffer
		  /// contents. It returns the position just after the last field read.
		  /// </summary>
		  public override int readFromBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		  {
			bool isSwap = swap;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.system.SpiPutOptions", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", buffer, offset, ptrSize, isSwap, cp, tls);
			}
			int pos = offset;

			JmqiDC dc = ((JmqiSystemEnvironment) env).getDC();
			System.String strucId = dc.readMQField(buffer, pos, SIZEOF_STRUCID, cp, tls);
			// Reading stops before any field is changed when the first four bytes are not the
			// expected id.
			if (!java.lang.String.instancehelper_equals(strucId, lpiPUTOPTS_STRUC_ID))
			{
				// The failure is reported as MQCC_FAILED with a fixed reason code, and no fields
				// have been altered.
				JmqiException e = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.MQConstants.MQCC_FAILED, 6107, null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jmqi.system.SpiPutOptions", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", e);
				}
				throw e;
			}
			pos += SIZEOF_STRUCID;
			// The version comes from the buffer, not from the object. It then decides how many
			// more fields are read and what later size calls return.
			version = dc.readI32(buffer, pos, isSwap);
			pos += SIZEOF_VERSION;
			options = dc.readI32(buffer, pos, isSwap);
			pos += SIZEOF_OPTIONS;
			// Any version of 3 or more reads the full version 3 layout, and any value below 2
			// reads only the first three fields. Unlike getSize, this method does not reject
			// out-of-range versions.
			if (version >= lpiPUTOPTS_VERSION2)
			{
				msgIdReservation = dc.readI32(buffer, pos, isSwap);
				pos += SIZEOF_MSG_ID_RESERVATION;
			}
			if (version >= lpiPUTOPTS_VERSION3)
			{
				objectType = dc.readI32(buffer, pos, isSwap);
				pos += SIZEOF_OBJECT_TYPE;
				objectQMgrName = dc.readMQField(buffer, pos, SIZEOF_OBJECT_QMGR_NAME, cp, tls);
				pos += SIZEOF_OBJECT_QMGR_NAME;
				objectName = dc.readMQField(buffer, pos, SIZEOF_OBJECT_NAME, cp, tls);
				pos += SIZEOF_OBJECT_NAME;
				origQMgrName = dc.readMQField(buffer, pos, SIZEOF_ORIG_QMGR_NAME, cp, tls);
				pos += SIZEOF_ORIG_QMGR_NAME;
				pidQMgr = dc.readMQField(buffer, pos, SIZEOF_PID_QMGR, cp, tls);
				pos += SIZEOF_PID_QMGR;
				pidQName = dc.readMQField(buffer, pos, SIZEOF_PID_QNAME, cp, tls);
				pos += SIZEOF_PID_QNAME;
				// Copies into the existing pidCorrelId array, so an array handed out earlier by
				// getPidCorrelId sees the new bytes.
				ByteCodeHelper.arraycopy_primitive_1(buffer, pos, pidCorrelId, 0, SIZEOF_PID_CORRELED);
				pos += SIZEOF_PID_CORRELED;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.system.SpiPutOptions", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", pos);
			}
			return pos;
		  }

		  /// <summary>
		  /// The environment passed here is what writeToBuffer, readFromBuffer and
		  /// getRequiredBufferSize later use through env. All fields keep their declared defaults.
		  /// </summary>
		  public SpiPutOptions(JmqiEnvironment env):base(env)
		  {
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.system.SpiPutOptions", "<init>(JmqiEnvironment)", env);
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.system.SpiPutOptions", "<init>(JmqiEnvironment)");
			}
		  }

		  public static int getSizeV2(int ptrSize)
		  {
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jmqi.system.SpiPutOptions", "getSizeV2(int)", ptrSize);
			}

			// 12 + 4 = 16 bytes, the extra four being the message-id reservation.
			int ret = getSizeV1(ptrSize) + 4;
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jmqi.system.SpiPutOptions", "getSizeV2(int)", ret);
			}
			return ret;
		  }

		  /// <summary>
		  /// Maps a version number to its byte size: 1 gives 12, 2 gives 16, 3 gives 284.
		  /// </summary>
		  public static int getSize(JmqiEnvironment env, int version, int ptrSize)
		  {
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jmqi.system.SpiPutOptions", "getSize(JmqiEnvironment,int,int)", env, version, ptrSize);
			}

			int ret;
			switch (version)
			{
				
				case lpiPUTOPTS_VERSION1: 
					ret = getSizeV1(ptrSize);
					break;
				
				case lpiPUTOPTS_VERSION2: 
					ret = getSizeV2(ptrSize);
					break;
				
				case lpiPUTOPTS_VERSION3: 
					ret = getSizeV3(ptrSize);
					break;
				
				// Any other version, including 0 or 4, is treated as an error. The exception uses
				// MQRC_UNEXPECTED_ERROR and no size is returned.
				default: 
					JmqiException e = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.MQConstants.MQCC_FAILED, com.ibm.mq.constants.MQConstants.MQRC_UNEXPECTED_ERROR, null);
					if (Trace.isOn)
					{
						Trace.throwing("com.ibm.mq.jmqi.system.SpiPutOptions", "getSize(JmqiEnvironment,int,int)", e);
					}
					throw e;
				
			}
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jmqi.system.SpiPutOptions", "getSize(JmqiEnvironment,int,int)", ret);
			}
			return ret;
		  }

		  public override int getVersion()
		  {
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.SpiPutOptions", "getVersion()", "getter", version);
			}
			return version;
		  }

		  /// <summary>
		  /// No range check happens here. A bad value only shows up later, when getSize or
		  /// getRequiredBufferSize throws.
		  /// </summary>
		  public override void setVersion(int version)
		  {
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.SpiPutOptions", "setVersion(int)", "setter", version);
			}
			this.version = version;
		  }

		/// <summary>
		/// The decoding of the flags into names runs only when tracing is on, so it costs nothing
		/// otherwise.
		/// </summary>
		public virtual int getOptions()
		{
			if (Trace.isOn)
			{
				System.String decodedOptions = decodeOptions(options, "lpiPUTOPTS_");
				Trace.data(this, "com.ibm.mq.jmqi.system.SpiPutOptions", "getOptions()", "getter", java.lang.String.format("%d (0x%x) - %s", java.lang.Integer.valueOf(options), java.lang.Integer.valueOf(options), decodedOptions));
			}
			return options;
		}

		/// <summary>
		/// The value is stored as given. Any bit pattern is accepted, not only combinations of the
		/// constants above.
		/// </summary>
		public virtual void setOptions(int options)
		{
			if (Trace.isOn)
			{
				System.String decodedOptions = decodeOptions(options, "lpiPUTOPTS_");
				Trace.data(this, "com.ibm.mq.jmqi.system.SpiPutOptions", "setOptions(int)", "setter", java.lang.String.format("%d (0x%x) - %s", java.lang.Integer.valueOf(options), java.lang.Integer.valueOf(options), decodedOptions));
			}
			this.options = options;
		}

		public virtual int getMsgIdReservation()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.SpiPutOptions", "getMsgIdReservation()", "getter", msgIdReservation);
			}
			return msgIdReservation;
		}

		public virtual void setMsgIdReservation(int msgIdReservation)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.SpiPutOptions", "setMsgIdReservation(int)", "setter", msgIdReservation);
			}
			this.msgIdReservation = msgIdReservation;
		}

		public virtual System.String getObjectName()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.SpiPutOptions", "getObjectName()", "getter", objectName);
			}
			return objectName;
		}

		public virtual void setObjectName(System.String objectName)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.SpiPutOptions", "setObjectName(String)", "setter", objectName);
			}
			this.objectName = objectName;
		}

		public virtual System.String getObjectQMgrName()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.SpiPutOptions", "getObjectQMgrName()", "getter", objectQMgrName);
			}
			return objectQMgrName;
		}

		public virtual void setObjectQMgrName(System.String objectQMgrName)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.SpiPutOptions", "setObjectQMgrName(String)", "setter", objectQMgrName);
			}
			this.objectQMgrName = objectQMgrName;
		}

		public virtual int getObjectType()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.SpiPutOptions", "getObjectType()", "getter", objectType);
			}
			return objectType;
		}

		public virtual void setObjectType(int objectType)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.SpiPutOptions", "setObjectType(int)", "setter", objectType);
			}
			this.objectType = objectType;
		}

		public virtual System.String getOrigQMgrName()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.SpiPutOptions", "getOrigQMgrName()", "getter", origQMgrName);
			}
			return origQMgrName;
		}

		public virtual void setOrigQMgrName(System.String origQMgrName)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.SpiPutOptions", "setOrigQMgrName(String)", "setter", origQMgrName);
			}
			this.origQMgrName = origQMgrName;
		}

		public virtual System.String getPidQMgr()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.SpiPutOptions", "getPidQMgr()", "getter", pidQMgr);
			}
			return pidQMgr;
		}

		public virtual void setPidQMgr(System.String pidQMgr)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.SpiPutOptions", "setPidQMgr(String)", "setter", pidQMgr);
			}
			this.pidQMgr = pidQMgr;
		}

		public virtual System.String getPidQName()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.SpiPutOptions", "getPidQName()", "getter", pidQName);
			}
			return pidQName;
		}

		public virtual void setPidQName(System.String pidQName)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.SpiPutOptions", "setPidQName(String)", "setter", pidQName);
			}
			this.pidQName = pidQName;
		}

		/// <summary>
		/// Returns the internal array itself, so changes made by the caller change what
		/// writeToBuffer sends.
		/// </summary>
		public virtual byte[] getPidCorrelId()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.SpiPutOptions", "getPidCorrelId()", "getter", pidCorrelId);
			}
			return pidCorrelId;
		}

		/// <summary>
		/// Stores the caller's reference rather than a copy. The array needs at least 24 bytes for
		/// writeToBuffer to succeed.
		/// </summary>
		public virtual void setPidCorrelId(byte[] pidCorrelId)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.SpiPutOptions", "setPidCorrelId(byte [ ])", "setter", pidCorrelId);
			}
			this.pidCorrelId = pidCorrelId;
		}

		/// <summary>
		/// Adds the raw options value and its decoded flag names side by side, so a formatted dump
		/// shows both forms.
		/// </summary>
		public override void addFieldsToFormatter(JmqiStructureFormatter fmt)
		{
			fmt.add("version", version);
			fmt.add("options", options);
			System.String f = decodeOptions(options, "lpiPUTOPTS_");
			fmt.add("option flags", f);
			fmt.add("msgIdReservation", msgIdReservation);
			fmt.add("objectType", objectType);
			fmt.add("objectQMgrName", objectQMgrName);
			fmt.add("objectName", objectName);
			fmt.add("pidQMgr", pidQMgr);
			fmt.add("pidQName", pidQName);
			fmt.add("pidCorrelId", pidCorrelId);
		}
	}
}
