/*
 * Serializes and parses a fixed 132-byte activation record: a struct id, version, options, queue
 * name, queue manager name and a 24-byte message id. Callers fill it through the setters, ask
 * getRequiredBufferSize for the buffer length, then call writeToBuffer. readFromBuffer does the
 * reverse and fills the same fields from bytes. Both transfer methods get the data converter from
 * the environment, so the environment given to the constructor must be a JmqiSystemEnvironment.
 * Only version 1 has a size, and any other version makes getRequiredBufferSize throw.
 */
using System;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi.@internal;

namespace com.ibm.mq.jmqi.system
{
	public class SpiActivate : AbstractMqiStructure
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/system/SpiActivate.java";

		private const string lpiACTIVATE_STRUC_ID = "LACT";

		private const int lpiACTIVATE_VERSION = 1;

		/// <summary>
		/// Byte widths of the record's fields in write order: 4 + 4 + 4 + 48 + 48 + 24 = 132, the
		/// total getSizeV1 returns.
		/// </summary>
		private const int SIZEOF_STRUCID = 4;

		private const int SIZEOF_VERSION = 4;

		private const int SIZEOF_OPTIONS = 4;

		private const int SIZEOF_Q_NAME = 48;

		private const int SIZEOF_QMGR_NAME = 48;

		private const int SIZEOF_MSG_ID = 24;

		/// <summary>
		/// Values for options; getOptions and setOptions decode them for trace using the
		/// lpiACTIVATE_ name prefix.
		/// </summary>
		public const int lpiACTIVATE_NONE = 0;

		public const int lpiACTIVATE_ACTIVATE = 1;

		public const int lpiACTIVATE_CANCEL = 2;

		private int version;

		private int options;

		private string qName;

		private string qMgrName;

		/// <summary>
		/// Must hold at least 24 bytes, because both transfer methods copy exactly 24 bytes to or
		/// from it and Array.Copy throws on a shorter array.
		/// </summary>
		private byte[] msgId;

		/// <summary>
		/// ptrSize is ignored because the record has no pointer-sized fields, so the length is 132
		/// whatever the pointer width.
		/// </summary>
		public static int getSizeV1(int ptrSize)
		{
			return 132;
		}

		public override int getRequiredBufferSize(int ptrSize, JmqiCodepage cp)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.system.SpiActivate", "getRequiredBufferSize(int,JmqiCodepage)", new object[]
				{
					ptrSize,
					cp
				});
			}
			// Delegates to the static getSize, which throws when version is anything but 1, for
			// example after setVersion(2).
			int num = SpiActivate.getSize(env, version, ptrSize);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.system.SpiActivate", "getRequiredBufferSize(int,JmqiCodepage)", num.ToString());
			}
			return num;
		}

		public override int writeToBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.system.SpiActivate", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new object[]
				{
					buffer,
					offset,
					ptrSize,
					swap,
					cp,
					tls
				});
			}
			// num tracks the write position: starting at offset 10, the six fields end at 10 + 132
			// = 142, which is returned so the caller can continue after this record.
			int num = offset;
			JmqiDC dC = ((JmqiSystemEnvironment)env).getDC();
			// The identifier goes first so that readFromBuffer can check it before it reads the
			// rest.
			dC.writeMQField("LACT", buffer, num, 4, cp, tls);
			num += 4;
			// swap selects the byte order of the two 32-bit integers, while the text fields are
			// converted through the code page cp.
			dC.writeI32(version, buffer, num, swap);
			num += 4;
			dC.writeI32(options, buffer, num, swap);
			num += 4;
			dC.writeMQField(qName, buffer, num, 48, cp, tls);
			num += 48;
			dC.writeMQField(qMgrName, buffer, num, 48, cp, tls);
			num += 48;
			Array.Copy(msgId, 0, buffer, num, 24);
			num += 24;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.system.SpiActivate", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", num.ToString());
			}
			return num;
		}

		public override int readFromBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.system.SpiActivate", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new object[]
				{
					buffer,
					offset,
					ptrSize,
					swap,
					cp,
					tls
				});
			}
			int num = offset;
			JmqiDC dC = ((JmqiSystemEnvironment)env).getDC();
			string structId = dC.readMQField(buffer, num, 4, cp, tls);
			// The identifier is checked before any field is assigned, so a mismatch throws and
			// leaves this object unchanged.
			if (structId != "LACT")
			{
				JmqiException ex = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.MQConstants.MQCC_FAILED, 6107, null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jmqi.system.SpiActivate", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", ex);
				}
				throw ex;
			}
			num += 4;
			// The version read here does not change which fields follow, so the same 132-byte
			// layout is parsed for any value.
			version = dC.readI32(buffer, num, swap);
			num += 4;
			options = dC.readI32(buffer, num, swap);
			num += 4;
			qName = dC.readMQField(buffer, num, 48, cp, tls);
			num += 48;
			qMgrName = dC.readMQField(buffer, num, 48, cp, tls);
			num += 48;
			// Copies into the existing msgId array instead of replacing it, so an array handed out
			// earlier by getMsgId sees the new bytes.
			Array.Copy(buffer, num, msgId, 0, 24);
			num += 24;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.system.SpiActivate", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", num.ToString());
			}
			return num;
		}

		/// <summary>
		/// Returns the stored array itself, so changes the caller makes alter what writeToBuffer
		/// sends.
		/// </summary>
		public virtual byte[] getMsgId()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.SpiActivate", "getMsgId()", "getter", msgId);
			}
			return msgId;
		}

		public virtual int getOptions()
		{
			if (Trace.isOn)
			{
				string text = decodeOptions(options, "lpiACTIVATE_");
				// Formats the value as decimal, hex and decoded names; for example, options 2
				// traces as "2 (0x2) - " followed by the decoded text.
				Trace.data(this, "com.ibm.mq.jmqi.system.SpiActivate", "getOptions()", "getter", string.Format("{0} (0x{0:x}) - {1}", new object[]
				{
					options,
					text
				}));
			}
			return options;
		}

		public SpiActivate(JmqiEnvironment env) : base(env)
		{
			// Defaults are version 1, so getRequiredBufferSize succeeds, no options, and a
			// zero-filled 24-byte message id ready for copying.
			version = 1;
			options = 0;
			qName = null;
			qMgrName = null;
			msgId = new byte[24];
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.system.SpiActivate", "<init>(JmqiEnvironment)", new object[]
				{
					env
				});
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.system.SpiActivate", "<init>(JmqiEnvironment)");
			}
		}

		/// <summary>
		/// Only version 1 is known, and any other value throws a JmqiException with
		/// MQRC_UNEXPECTED_ERROR.
		/// </summary>
		public static int getSize(JmqiEnvironment env, int version, int ptrSize)
		{
			int result;
			if (version == 1)
			{
				result = SpiActivate.getSizeV1(ptrSize);
			}
			else
			{
				JmqiException ex = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.MQConstants.MQCC_FAILED, com.ibm.mq.constants.MQConstants.MQRC_UNEXPECTED_ERROR, null);
				throw ex;
			}
			return result;
		}

		public override int getVersion()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.SpiActivate", "getVersion()", "getter", version.ToString());
			}
			return version;
		}

		public override void setVersion(int version)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.SpiActivate", "setVersion(int)", "setter", version.ToString());
			}
			this.version = version;
		}

		public virtual void setOptions(int options)
		{
			if (Trace.isOn)
			{
				string text = decodeOptions(options, "lpiACTIVATE_");
				Trace.data(this, "com.ibm.mq.jmqi.system.SpiActivate", "setOptions(int)", "setter", string.Format("{0} (0x{0:x}) - {1}", new object[]
				{
					options,
					text
				}));
			}
			this.options = options;
		}

		/// <summary>
		/// Keeps the caller's array by reference, so a later readFromBuffer overwrites its first 24
		/// bytes in place.
		/// </summary>
		public virtual void setMsgId(byte[] msgId)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.SpiActivate", "setMsgId(byte [ ])", "setter", msgId);
			}
			this.msgId = msgId;
		}

		public virtual string getQMgrName()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.SpiActivate", "getQMgrName()", "getter", qMgrName);
			}
			return qMgrName;
		}

		public virtual void setQMgrName(string mgrName)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.SpiActivate", "setQMgrName(String)", "setter", mgrName);
			}
			qMgrName = mgrName;
		}

		public virtual string getQName()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.SpiActivate", "getQName()", "getter", qName);
			}
			return qName;
		}

		public virtual void setQName(string queueName)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.SpiActivate", "setQName(String)", "setter", queueName);
			}
			qName = queueName;
		}

		/// <summary>
		/// Unlike the static overload, this ignores env and the current version and returns the
		/// version 1 size of 132.
		/// </summary>
		public virtual int getSize(JmqiEnvironment env, int ptrSize)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.system.SpiActivate", "getSize(JmqiEnvironment,int)", new object[]
				{
					env,
					ptrSize
				});
			}
			int num = SpiActivate.getSizeV1(ptrSize);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.system.SpiActivate", "getSize(JmqiEnvironment,int)", num.ToString());
			}
			return num;
		}

		/// <summary>
		/// Adds the raw options value and its decoded flag names side by side for structure dumps.
		/// </summary>
		public override void addFieldsToFormatter(JmqiStructureFormatter fmt)
		{
			fmt.add("version", version);
			fmt.add("options", options);
			string text = decodeOptions(options, "lpiACTIVATE_");
			fmt.add("option flags", text);
			fmt.add("qName", qName);
			fmt.add("qMgrName", qMgrName);
			fmt.add("msgId", msgId);
		}

		/// <summary>
		/// Runs once when the class is first used and records the source id in trace only if
		/// tracing is already on at that point.
		/// </summary>
		static SpiActivate()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jmqi.system.SpiActivate", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/system/SpiActivate.java");
			}
		}
	}
}
