/*
 * Holds a status record and converts it to and from a byte buffer. The record carries completion
 * and reason codes, three put counters, an object type and four 48-byte names, plus two string
 * holders and two option words when the version is 2. The version field decides the layout.
 * getRequiredBufferSize and the static size helpers turn that version and the pointer size into a
 * byte count. writeToBuffer and readFromBuffer walk the same layout in the same order through the
 * environment's JmqiDC, with the swap flag controlling byte order. Both cast env to
 * JmqiSystemEnvironment, so the object must be built with such an environment to be serialized.
 */
using System;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.@internal;
using com.ibm.mq.jmqi.system;
using IKVM.Attributes;

namespace com.ibm.mq.jmqi
{
	/// <summary>
	/// Every serialized form starts with the four-character id STAT and a 4-byte version, and the
	/// fixed fields follow in declaration order.
	/// </summary>
	public class MQSTS : AbstractMqiStructure
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/MQSTS.java";

		/// <summary>
		/// Byte widths of the fixed layout. The twelve widths from STRUCID through
		/// RESOLVE_Q_MGR_NAME are eight 4-byte words and four 48-byte names, which is 32 + 192 =
		/// 224, the value getSizeV1 returns.
		/// </summary>
		private const int SIZEOF_STRUCID = 4;

		private const int SIZEOF_VERSION = 4;

		private const int SIZEOF_COMP_CODE = 4;

		private const int SIZEOF_REASON = 4;

		private const int SIZEOF_PUT_SUCCESS_COUNT = 4;

		private const int SIZEOF_PUT_WARNING_COUNT = 4;

		private const int SIZEOF_PUT_FAILURE_COUNT = 4;

		private const int SIZEOF_OBJECT_TYPE = 4;

		private const int SIZEOF_OBJECT_NAME = 48;

		private const int SIZEOF_OBJECT_Q_MGR_NAME = 48;

		private const int SIZEOF_RESOLVED_OBJECT_NAME = 48;

		private const int SIZEOF_RESOLVE_Q_MGR_NAME = 48;

		/// <summary>
		/// These two 4-byte words sit after the two string descriptors and exist only in the
		/// version 2 layout.
		/// </summary>
		private const int SIZEOF_OPEN_OPTIONS = 4;

		private const int SIZEOF_SUB_OPTIONS = 4;

		/// <summary>
		/// This picks the layout for sizing, writing and reading. readFromBuffer skips the version
		/// word in the buffer and keeps this value, so it must already match the incoming data
		/// before a read.
		/// </summary>
		private int version;

		private int compCode;

		private int reason;

		private int putSuccessCount;

		private int putWarningCount;

		private int putFailureCount;

		private int objectType;

		private string objectName;

		private string objectQMgrName;

		private string resolvedObjectName;

		private string resolvedQMgrName;

		/// <summary>
		/// Created once in the constructor and never replaced, since no setter exists for it or
		/// subName. Callers change the string through the returned object.
		/// </summary>
		private MQCHARV objectString;

		private MQCHARV subName;

		private int openOptions;

		private int subOptions;

		[LineNumberTable(new byte[]
		{
			160, 65, 233, 159, 176, 103, 103, 103, 103, 103,
			103, 103, 103, 103, 103, 167, 103, 231, 160, 67,
			103, 154, 108, 140, 103, 146
		})]
		protected internal MQSTS(JmqiEnvironment env) : base(env)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.MQSTS", "<init>(JmqiEnvironment)", new object[]
				{
					env
				});
			}
			// Defaults describe an empty version 1 record: an OK completion code, no reason, zero
			// counts and null names. A record written with these defaults is 224 bytes.
			this.version = 1;
			this.compCode = com.ibm.mq.constants.CMQC.MQCC_OK;
			this.reason = com.ibm.mq.constants.CMQC.MQRC_NONE;
			this.putSuccessCount = 0;
			this.putWarningCount = 0;
			this.putFailureCount = 0;
			this.objectType = 0;
			this.objectName = null;
			this.objectQMgrName = null;
			this.resolvedObjectName = null;
			this.resolvedQMgrName = null;
			this.openOptions = 0;
			this.subOptions = 0;
			// Both string holders come from the environment here, so getObjectString and
			// getSubName return a non-null object after construction.
			this.objectString = env.newMQCHARV();
			this.subName = env.newMQCHARV();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.MQSTS", "<init>(JmqiEnvironment)");
			}
		}

		/// <summary>
		/// The pointer size is ignored because version 1 has no pointer-sized members. The result
		/// is 8 words × 4 + 4 names × 48 = 224.
		/// </summary>
		public static int getSizeV1(int ptrSize)
		{
			return 224;
		}

		[LineNumberTable(new byte[]
		{
			88, 212, 140
		})]
		public static int getSizeV2(int ptrSize)
		{
			// The version 2 size is the version 1 size, plus two descriptors whose size depends on
			// ptrSize, plus the open and sub option words. The alignment padding that
			// JmqiTools.padding gives for this pointer size is added last, the same padding
			// writeToBuffer clears and readFromBuffer skips.
			int num = MQSTS.getSizeV1(ptrSize) + 2 * MQCHARV.getSize(ptrSize) + 4 + 4;
			num += JmqiTools.padding(ptrSize, 0, 0, 8);
			return num;
		}

		[LineNumberTable(new byte[]
		{
			108, 100, 103, 98, 100, 103, 162, 148, 135
		})]
		[ThrowsAttribute(new string[]
		{
			"com.ibm.mq.jmqi.JmqiException"
		})]
		private static int getSize(JmqiEnvironment env, int version, int ptrSize)
		{
			int result;
			// Only versions 1 and 2 have a size. Any other value, including 0 or 3, raises a
			// JmqiException with MQCC_FAILED instead of guessing a layout.
			if (version == 1)
			{
				result = MQSTS.getSizeV1(ptrSize);
			}
			else
			{
				if (version != 2)
				{
					JmqiException ex = new JmqiException(env, 3501, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2426, null);
					throw ex;
				}
				result = MQSTS.getSizeV2(ptrSize);
			}
			return result;
		}

		/// <summary>
		/// All getters and setters only return or store the field and trace the value when tracing
		/// is on. Setters do no range or null checks.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			160, 85, 103, 191, 1
		})]
		public virtual int getCompCode()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQSTS", "getCompCode()", "getter", java.lang.Integer.valueOf(this.compCode));
			}
			return this.compCode;
		}

		[LineNumberTable(new byte[]
		{
			160, 99, 103, 187, 135
		})]
		public virtual void setCompCode(int compCode)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQSTS", "setCompCode(int)", "setter", java.lang.Integer.valueOf(compCode));
			}
			this.compCode = compCode;
		}

		[LineNumberTable(new byte[]
		{
			160, 113, 103, 191, 1
		})]
		public virtual int getPutFailureCount()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQSTS", "getPutFailureCount()", "getter", java.lang.Integer.valueOf(this.putFailureCount));
			}
			return this.putFailureCount;
		}

		[LineNumberTable(new byte[]
		{
			160, 127, 103, 187, 135
		})]
		public virtual void setPutFailureCount(int putFailureCount)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQSTS", "setPutFailureCount(int)", "setter", java.lang.Integer.valueOf(putFailureCount));
			}
			this.putFailureCount = putFailureCount;
		}

		[LineNumberTable(new byte[]
		{
			160, 141, 103, 155
		})]
		public virtual string getObjectName()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQSTS", "getObjectName()", "getter", this.objectName);
			}
			return this.objectName;
		}

		[LineNumberTable(new byte[]
		{
			160, 154, 103, 150, 135
		})]
		public virtual void setObjectName(string objectName)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQSTS", "setObjectName(String)", "setter", objectName);
			}
			this.objectName = objectName;
		}

		[LineNumberTable(new byte[]
		{
			160, 167, 103, 155
		})]
		public virtual string getObjectQMgrName()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQSTS", "getObjectQMgrName()", "getter", this.objectQMgrName);
			}
			return this.objectQMgrName;
		}

		[LineNumberTable(new byte[]
		{
			160, 180, 103, 182, 135
		})]
		public virtual void setObjectQMgrName(string objectQMgrName)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQSTS", "setObjectQMgrName(String)", "setter", objectQMgrName);
			}
			this.objectQMgrName = objectQMgrName;
		}

		[LineNumberTable(new byte[]
		{
			160, 194, 103, 191, 1
		})]
		public virtual int getObjectType()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQSTS", "getObjectType()", "getter", java.lang.Integer.valueOf(this.objectType));
			}
			return this.objectType;
		}

		[LineNumberTable(new byte[]
		{
			160, 208, 103, 187, 103
		})]
		public virtual void setObjectType(int objectType)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQSTS", "setObjectType(int)", "setter", java.lang.Integer.valueOf(objectType));
			}
			this.objectType = objectType;
		}

		[LineNumberTable(new byte[]
		{
			160, 221, 103, 159, 1
		})]
		public virtual int getReason()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQSTS", "getReason()", "getter", java.lang.Integer.valueOf(this.reason));
			}
			return this.reason;
		}

		[LineNumberTable(new byte[]
		{
			160, 234, 103, 187, 135
		})]
		public virtual void setReason(int reason)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQSTS", "setReason(int)", "setter", java.lang.Integer.valueOf(reason));
			}
			this.reason = reason;
		}

		[LineNumberTable(new byte[]
		{
			160, 248, 103, 187
		})]
		public virtual string getResolvedObjectName()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQSTS", "getResolvedObjectName()", "getter", this.resolvedObjectName);
			}
			return this.resolvedObjectName;
		}

		[LineNumberTable(new byte[]
		{
			161, 6, 103, 182, 135
		})]
		public virtual void setResolvedObjectName(string resolvedObjectName)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQSTS", "setResolvedObjectName(String)", "setter", resolvedObjectName);
			}
			this.resolvedObjectName = resolvedObjectName;
		}

		[LineNumberTable(new byte[]
		{
			161, 20, 103, 187
		})]
		public virtual string getResolvedQMgrName()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQSTS", "getResolvedQMgrName()", "getter", this.resolvedQMgrName);
			}
			return this.resolvedQMgrName;
		}

		[LineNumberTable(new byte[]
		{
			161, 34, 103, 182, 135
		})]
		public virtual void setResolvedQMgrName(string resolvedQMgrName)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQSTS", "setResolvedQMgrName(String)", "setter", resolvedQMgrName);
			}
			this.resolvedQMgrName = resolvedQMgrName;
		}

		[LineNumberTable(new byte[]
		{
			161, 48, 103, 191, 1
		})]
		public virtual int getPutSuccessCount()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQSTS", "getPutSuccessCount()", "getter", java.lang.Integer.valueOf(this.putSuccessCount));
			}
			return this.putSuccessCount;
		}

		[LineNumberTable(new byte[]
		{
			161, 62, 103, 187, 135
		})]
		public virtual void setPutSuccessCount(int putSuccessCount)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQSTS", "setPutSuccessCount(int)", "setter", java.lang.Integer.valueOf(putSuccessCount));
			}
			this.putSuccessCount = putSuccessCount;
		}

		[LineNumberTable(new byte[]
		{
			161, 77, 103, 191, 1
		})]
		public override int getVersion()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQSTS", "getVersion()", "getter", java.lang.Integer.valueOf(this.version));
			}
			return this.version;
		}

		/// <summary>
		/// Any int is accepted here. A value other than 1 or 2 only fails later, when
		/// getRequiredBufferSize is called.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			161, 92, 103, 187, 135
		})]
		public override void setVersion(int version)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQSTS", "setVersion(int)", "setter", java.lang.Integer.valueOf(version));
			}
			this.version = version;
		}

		[LineNumberTable(new byte[]
		{
			161, 106, 103, 191, 1
		})]
		public virtual int getPutWarningCount()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQSTS", "getPutWarningCount()", "getter", java.lang.Integer.valueOf(this.putWarningCount));
			}
			return this.putWarningCount;
		}

		[LineNumberTable(new byte[]
		{
			161, 120, 103, 187, 103
		})]
		public virtual void setPutWarningCount(int putWarningCount)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQSTS", "setPutWarningCount(int)", "setter", java.lang.Integer.valueOf(putWarningCount));
			}
			this.putWarningCount = putWarningCount;
		}

		[LineNumberTable(new byte[]
		{
			161, 133, 103, 155
		})]
		public virtual MQCHARV getObjectString()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQSTS", "getObjectString()", "getter", this.objectString);
			}
			return this.objectString;
		}

		[LineNumberTable(new byte[]
		{
			161, 146, 103, 155
		})]
		public virtual MQCHARV getSubName()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQSTS", "getSubName()", "getter", this.subName);
			}
			return this.subName;
		}

		[LineNumberTable(new byte[]
		{
			161, 159, 103, 191, 1
		})]
		public virtual int getOpenOptions()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQSTS", "getOpenOptions()", "getter", java.lang.Integer.valueOf(this.openOptions));
			}
			return this.openOptions;
		}

		[LineNumberTable(new byte[]
		{
			161, 173, 103, 187, 103
		})]
		public virtual void setOpenOptions(int openOptions)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQSTS", "setOpenOptions(int)", "setter", java.lang.Integer.valueOf(openOptions));
			}
			this.openOptions = openOptions;
		}

		[LineNumberTable(new byte[]
		{
			161, 186, 103, 191, 1
		})]
		public virtual int getSubOptions()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQSTS", "getSubOptions()", "getter", java.lang.Integer.valueOf(this.subOptions));
			}
			return this.subOptions;
		}

		[LineNumberTable(new byte[]
		{
			161, 200, 103, 187, 103
		})]
		public virtual void setSubOptions(int options)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQSTS", "setSubOptions(int)", "setter", java.lang.Integer.valueOf(options));
			}
			this.subOptions = options;
		}

		[LineNumberTable(new byte[]
		{
			161, 212, 115
		})]
		[ThrowsAttribute(new string[]
		{
			"com.ibm.mq.jmqi.JmqiException"
		})]
		public override int getRequiredBufferSize(int ptrSize, JmqiCodepage cp)
		{
			// The size depends only on version and pointer size; the codepage argument plays no
			// part. It throws through getSize for unsupported versions.
			return MQSTS.getSize(env, this.version, ptrSize);
		}

		[LineNumberTable(new byte[]
		{
			158, 251, 163, 103, 223, 32, 98, 98, 98, 99,
			146, 115, 132, 112, 196, 199, 107, 133, 137, 98,
			137, 99, 137, 112, 132, 112, 164, 105, 107, 107,
			197, 100, 148, 101, 181, 103, 182
		})]
		[ThrowsAttribute(new string[]
		{
			"com.ibm.mq.jmqi.JmqiException"
		})]
		public override int writeToBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
			bool flag = swap;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.MQSTS", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new object[]
				{
					buffer,
					java.lang.Integer.valueOf(offset),
					java.lang.Integer.valueOf(ptrSize),
					java.lang.Boolean.valueOf(flag),
					cp,
					tls
				});
			}
			// The structure's start offset is kept because both MQCHARV writes receive it together
			// with their descriptor position.
			int offsetStart = offset;
			// A value of -1 means no descriptor slot was reserved, which is the case for version
			// 1, so the string-writing steps below are skipped.
			int posObjectString = -1;
			int posSubName = -1;
			JmqiDC dc = ((JmqiSystemEnvironment)this.env).getDC();
			// The id goes through writeMQField with the codepage, and the version is written with
			// the requested byte order.
			dc.writeMQField("STAT", buffer, offset, 4, cp, tls);
			offset += 4;
			dc.writeI32(this.version, buffer, offset, flag);
			offset += 4;
			// 216 = 224 − 8 covers compCode through resolvedQMgrName (6 × 4 + 4 × 48). These bytes
			// are zeroed, not filled from the fields, so the values held in compCode, the counts
			// and the names never reach the buffer.
			int num = 216;
			dc.clear(buffer, offset, num);
			offset += num;
			// For version 2 and above, the two descriptor slots are only reserved here; their
			// contents are written after the fixed part once the string data positions are known.
			if (this.version >= 2)
			{
				posObjectString = offset;
				offset += MQCHARV.getSize(ptrSize);
				posSubName = offset;
				offset += MQCHARV.getSize(ptrSize);
				dc.writeI32(this.openOptions, buffer, offset, flag);
				offset += 4;
				dc.writeI32(this.subOptions, buffer, offset, flag);
				offset += 4;
			}
			// Padding is added only when the version is exactly 2, which matches getSizeV2.
			if (this.version == 2)
			{
				int num2 = JmqiTools.padding(ptrSize, 0, 0, 8);
				dc.clear(buffer, offset, num2);
				offset += num2;
			}
			// String data is appended after the fixed part. objectString's data comes first and
			// subName's follows it. Each call fills its descriptor at the recorded slot and
			// returns the new end offset.
			if (posObjectString >= 0)
			{
				offset = this.objectString.writeToBuffer(buffer, offsetStart, posObjectString, offset, ptrSize, flag, cp);
			}
			if (posSubName >= 0)
			{
				offset = this.subName.writeToBuffer(buffer, offsetStart, posSubName, offset, ptrSize, flag, cp);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.MQSTS", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", java.lang.Integer.valueOf(offset));
			}
			// The returned offset points just past the last byte written, including any string
			// data.
			return offset;
		}

		[LineNumberTable(new byte[]
		{
			158, 234, 131, 103, 223, 32, 98, 98, 130, 146,
			112, 142, 154, 103, 178, 136, 164, 164, 112, 164,
			112, 164, 112, 164, 112, 164, 112, 164, 112, 164,
			112, 164, 117, 165, 117, 165, 172, 115, 110, 101,
			195, 115, 110, 101, 195, 112, 164, 112, 196, 105,
			107, 197, 100, 162, 103, 182
		})]
		[ThrowsAttribute(new string[]
		{
			"com.ibm.mq.jmqi.JmqiException"
		})]
		public override int readFromBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
			bool flag = swap;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.MQSTS", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new object[]
				{
					buffer,
					java.lang.Integer.valueOf(offset),
					java.lang.Integer.valueOf(ptrSize),
					java.lang.Boolean.valueOf(flag),
					cp,
					tls
				});
			}
			// readFromBuffer keeps the start as the base that the MQCHARV reads and their end
			// positions are measured from.
			int offsetStart = offset;
			// This tracks the furthest aligned end of string data seen. It stays 0 when the
			// version is 1, so the fixed-part offset is returned.
			int num = 0;
			JmqiDC dc = ((JmqiSystemEnvironment)this.env).getDC();
			string text = dc.readMQField(buffer, offset, 4, cp, tls);
			// A missing STAT id stops the read before any field is changed. The exception carries
			// MQCC_FAILED and is traced as thrown.
			if (!"STAT".Equals(text))
			{
				JmqiException ex = new JmqiException(this.env, 3501, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2426, null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jmqi.MQSTS", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", ex);
				}
				throw ex;
			}
			// The id and the version word are both skipped. The version in the buffer is not read,
			// so this.version decides the layout.
			offset += 4;
			offset += 4;
			// The output fields are read in the same order writeToBuffer lays them out, each
			// advancing the offset by its width.
			this.compCode = dc.readI32(buffer, offset, flag);
			offset += 4;
			this.reason = dc.readI32(buffer, offset, flag);
			offset += 4;
			this.putSuccessCount = dc.readI32(buffer, offset, flag);
			offset += 4;
			this.putWarningCount = dc.readI32(buffer, offset, flag);
			offset += 4;
			this.putFailureCount = dc.readI32(buffer, offset, flag);
			offset += 4;
			this.objectType = dc.readI32(buffer, offset, flag);
			offset += 4;
			// Each name is read as a fixed 48-byte field converted with the given codepage.
			this.objectName = dc.readMQField(buffer, offset, 48, cp, tls);
			offset += 48;
			this.objectQMgrName = dc.readMQField(buffer, offset, 48, cp, tls);
			offset += 48;
			this.resolvedObjectName = dc.readMQField(buffer, offset, 48, cp, tls);
			offset += 48;
			this.resolvedQMgrName = dc.readMQField(buffer, offset, 48, cp, tls);
			offset += 48;
			if (this.version >= 2)
			{
				// Each MQCHARV read consumes its descriptor and returns the offset after it.
				// getEndPosAligned reports where that string's data ends, which may lie beyond the
				// fixed part.
				offset = this.objectString.readFromBuffer(buffer, offsetStart, offset, ptrSize, flag, tls);
				int endPosAligned = this.objectString.getEndPosAligned(offsetStart);
				if (endPosAligned > num)
				{
					num = endPosAligned;
				}
				offset = this.subName.readFromBuffer(buffer, offsetStart, offset, ptrSize, flag, tls);
				endPosAligned = this.subName.getEndPosAligned(offsetStart);
				if (endPosAligned > num)
				{
					num = endPosAligned;
				}
				// The option words follow the two descriptors, as in writeToBuffer.
				this.openOptions = dc.readI32(buffer, offset, flag);
				offset += 4;
				this.subOptions = dc.readI32(buffer, offset, flag);
				offset += 4;
			}
			// The padding is skipped, not checked, and only for version 2, which matches the
			// writer.
			if (this.version == 2)
			{
				int num2 = JmqiTools.padding(ptrSize, 0, 0, 8);
				offset += num2;
			}
			// The result is whichever is further: the end of the fixed part or the end of the
			// string data. For example, with offsetStart 0, if the fixed part ends at 272 but
			// subName's data ends aligned at 300, then 300 is returned so the caller resumes after
			// the strings.
			if (num > offset)
			{
				offset = num;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.MQSTS", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", java.lang.Integer.valueOf(offset));
			}
			return offset;
		}

		[LineNumberTable(new byte[]
		{
			162, 143, 113, 113, 113, 113, 113, 113, 113, 113,
			113, 113, 113, 113, 113, 113, 115
		})]
		public override void addFieldsToFormatter(JmqiStructureFormatter fmt)
		{
			// The formatter lists every field, including ones that readFromBuffer does not fill,
			// such as the version 2 fields of a version 1 structure. Those show as whatever was last set.
			fmt.add("version", this.version);
			fmt.add("compCode", this.compCode);
			fmt.add("reason", this.reason);
			fmt.add("putSuccessCount", this.putSuccessCount);
			fmt.add("putWarningCount", this.putWarningCount);
			fmt.add("putFailureCount", this.putFailureCount);
			fmt.add("objectType", this.objectType);
			fmt.add("objectName", this.objectName);
			fmt.add("objectQMgrName", this.objectQMgrName);
			fmt.add("resolvedObjectName", this.resolvedObjectName);
			fmt.add("resolvedQMgrName", this.resolvedQMgrName);
			fmt.add("objectString", this.objectString);
			fmt.add("subName", this.subName);
			fmt.add("openOptions", this.openOptions);
			fmt.add("subOptions", this.subOptions);
		}

		[LineNumberTable(new byte[]
		{
			159, 126, 69, 103, 155
		})]
		static MQSTS()
		{
			// The source id is traced once, when the type is first initialized, and only if
			// tracing is already on at that moment.
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jmqi.MQSTS", "static", "SCCS id", MQSTS.sccsid1);
			}
		}
	}
}
