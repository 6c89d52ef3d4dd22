/*
 * Holds the options for putting a message and converts them to and from a byte buffer in one of
 * three layout versions. The version field sets how many bytes getSize and getRequiredBufferSize
 * report and how far writeToBuffer and readFromBuffer go. Writing sends the caller's settings and
 * zeroes the slots the other side fills in. Reading checks the structure id and collects those
 * returned counts, names, records and handles. For version 2 and later, arrays of put-message
 * records and response records sit after the fixed part and are found through offsets measured
 * from the structure's start. The version is never read from the buffer, so it must match the
 * buffer's layout before readFromBuffer is called.
 */
using System;
using System.Runtime.CompilerServices;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.constants;
using com.ibm.mq.jmqi.@internal;
using com.ibm.mq.jmqi.system;

namespace com.ibm.mq.jmqi
{
	public class MQPMO : com.ibm.mq.jmqi.@internal.AbstractMqiStructure
	{
		/// <summary>
		/// The static constructor writes this identifier to trace once, when the class is
		/// initialized with tracing on.
		/// </summary>
		public const string sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/MQPMO.java";

		private const int SIZEOF_STRUCID = 4;
		private const int SIZEOF_VERSION = 4;
		private const int SIZEOF_OPTIONS = 4;
		private const int SIZEOF_TIMEOUT = 4;
		private const int SIZEOF_CONTEXT = 4;
		private const int SIZEOF_KNOWN_DEST_COUNT = 4;
		private const int SIZEOF_UNKNOWN_DEST_COUNT = 4;
		private const int SIZEOF_INVALID_DEST_COUNT = 4;
		private const int SIZEOF_RESOLVED_Q_NAME = 48;
		private const int SIZEOF_RESOLVED_Q_MGR_NAME = 48;
		private const int SIZEOF_RECS_PRESENT = 4;
		private const int SIZEOF_PUT_MSG_REC_FIELDS = 4;
		private const int SIZEOF_PUT_MSG_REC_OFFSET = 4;
		private const int SIZEOF_RESPONSE_REC_OFFSET = 4;
		private const int SIZEOF_ORIGINALMSGHANDLE = 8;
		private const int SIZEOF_NEWMSGHANDLE = 8;
		private const int SIZEOF_ACTION = 4;
		private const int SIZEOF_SUBLEVEL = 4;

		/// <summary>
		/// Starts at 1. Layout version used by getSize, getRequiredBufferSize, writeToBuffer and
		/// readFromBuffer; only 1, 2 and 3 have a size, and getSize throws for any other value.
		/// </summary>
		private int version;
		private int options;
		private int context;
		private int knownDestCount;
		private int unknownDestCount;
		private int invalidDestCount;
		private string resolvedQName;
		private string resolvedQMgrName;
		/// <summary>
		/// Number of entries that are written from, or read into, each record array; it only counts
		/// when version is 2 or more.
		/// </summary>
		private int recsPresent;
		/// <summary>
		/// When nonzero, put-message records are sized, written and read; the value is also passed
		/// to MQPMR.calcRequiredBufferSize to size each record.
		/// </summary>
		private int putMsgRecFields;
		/// <summary>
		/// Needs at least recsPresent entries when writing with putMsgRecFields nonzero;
		/// readFromBuffer may grow, fill or null this array.
		/// </summary>
		private MQPMR[] putMsgRecords;
		/// <summary>
		/// When non-null it needs at least recsPresent entries for writing; readFromBuffer may
		/// grow, fill or null it.
		/// </summary>
		private MQRR[] responseRecords;
		private long originalMsgHandle;
		private long newMsgHandle;
		private int action;
		private int subLevel;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getOptions()
		{
			// Options are decoded into flag names only when tracing is on; otherwise the getter
			// just returns the field.
			if (Trace.isOn)
			{
				string optionsText = MQConstants.decodeOptions(options, "MQPMO_.*");
				Trace.data(this, "com.ibm.mq.jmqi.MQPMO", "getOptions()", "getter", java.lang.String.format("%d (0x%x) - %s", new object[3]
                {
                    java.lang.Integer.valueOf(options),
                    java.lang.Integer.valueOf(options),
                    optionsText
                }));
			}
			return options;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setOptions(int options)
		{
			if (Trace.isOn)
			{
				string optionsText = MQConstants.decodeOptions(options, "MQPMO_.*");
				Trace.data(this, "com.ibm.mq.jmqi.MQPMO", "setOptions(int)", "setter", java.lang.String.format("%d (0x%x) - %s", new object[3]
                {
                    java.lang.Integer.valueOf(options),
                    java.lang.Integer.valueOf(options),
                    optionsText
                }));
			}
			this.options = options;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal MQPMO(JmqiEnvironment env)
			: base(env)
		{
			// A new structure starts as version 1 with every count, name, record array and handle
			// cleared.
			version = 1;
			options = 0;
			context = 0;
			knownDestCount = 0;
			unknownDestCount = 0;
			invalidDestCount = 0;
			resolvedQName = null;
			resolvedQMgrName = null;
			recsPresent = 0;
			putMsgRecFields = 0;
			putMsgRecords = null;
			responseRecords = null;
			originalMsgHandle = 0L;
			newMsgHandle = 0L;
			action = 0;
			// Unlike the other fields, subLevel starts at 9 rather than 0.
			subLevel = 9;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.MQPMO", "<init>(JmqiEnvironment)", new object[1]
				{
                     env
                });
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.MQPMO", "<init>(JmqiEnvironment)");
			}
		}

		/// <summary>
		/// The version 1 fixed part is 128 bytes for any pointer size, matching the 4+4+4+4+4+108
		/// bytes writeToBuffer lays out.
		/// </summary>
		public static int getSizeV1(int ptrSize)
		{
			return 128;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int getSizeV2(int ptrSize)
		{
			// Adds four 4-byte fields and two pointer slots; for ptrSize 8 this is 128 + 16 + 16 =
			// 160, for ptrSize 4 it is 152.
			return getSizeV1(ptrSize) + 4 + 4 + 4 + 4 + ptrSize + ptrSize;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int getSizeV3(int ptrSize)
		{
			// Adds two 8-byte handles and two 4-byte ints, so ptrSize 8 gives 160 + 24 = 184
			// before padding.
			int size = getSizeV2(ptrSize) + 8 + 8 + 4 + 4;
			// The same padding is written by writeToBuffer and skipped by readFromBuffer, so all
			// three must stay in step.
			int padding = JmqiTools.padding(ptrSize, 0, 0, 8);
			size += padding;
			return size;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void populateFields(MQPMO source)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.MQPMO", "populateFields(MQPMO)", new object[1]
				{
                     source
                });
			}
			action = source.action;
			context = source.context;
			invalidDestCount = source.invalidDestCount;
			knownDestCount = source.knownDestCount;
			newMsgHandle = source.newMsgHandle;
			options = source.options;
			originalMsgHandle = source.originalMsgHandle;
			putMsgRecFields = source.putMsgRecFields;
			putMsgRecords = source.putMsgRecords;
			recsPresent = source.recsPresent;
			resolvedQMgrName = source.resolvedQMgrName;
			resolvedQName = source.resolvedQName;
			responseRecords = source.responseRecords;
			subLevel = source.subLevel;
			unknownDestCount = source.unknownDestCount;
			version = source.version;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.MQPMO", "populateFields(MQPMO)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int getSize(JmqiEnvironment env, int version, int ptrSize)
		{
			int size;
			// Picks the fixed-part size by version; any version other than 1, 2 or 3 fails with a
			// JmqiException carrying reason 2173.
			switch (version)
			{
			case 1:
				size = getSizeV1(ptrSize);
				break;
			case 2:
				size = getSizeV2(ptrSize);
				break;
			case 3:
				size = getSizeV3(ptrSize);
				break;
			default:
				JmqiException exception = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2173, null);
				throw exception;
			}
			return size;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object clone()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.MQPMO", "clone()");
			}
			// The copy shares its record arrays with this object, because populateFields assigns
			// the references.
			MQPMO copy = new MQPMO(env);
			copy.populateFields(this);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.MQPMO", "clone()", copy);
			}
			return copy;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getContext()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQPMO", "getContext()", "getter", java.lang.Integer.valueOf(context));
			}
			return context;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setContext(int context)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQPMO", "setContext(int)", "setter", java.lang.Integer.valueOf(context));
			}
			this.context = context;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getInvalidDestCount()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQPMO", "getInvalidDestCount()", "getter", java.lang.Integer.valueOf(invalidDestCount));
			}
			return invalidDestCount;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setInvalidDestCount(int invalidDestCount)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQPMO", "setInvalidDestCount(int)", "setter", java.lang.Integer.valueOf(invalidDestCount));
			}
			this.invalidDestCount = invalidDestCount;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getKnownDestCount()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQPMO", "getKnownDestCount()", "getter", java.lang.Integer.valueOf(knownDestCount));
			}
			return knownDestCount;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setKnownDestCount(int knownDestCount)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQPMO", "setKnownDestCount(int)", "setter", java.lang.Integer.valueOf(knownDestCount));
			}
			this.knownDestCount = knownDestCount;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getPutMsgRecFields()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQPMO", "getPutMsgRecFields()", "getter", java.lang.Integer.valueOf(putMsgRecFields));
			}
			return putMsgRecFields;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setPutMsgRecFields(int putMsgRecsFields)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQPMO", "setPutMsgRecFields(int)", "setter", java.lang.Integer.valueOf(putMsgRecsFields));
			}
			putMsgRecFields = putMsgRecsFields;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getRecsPresent()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQPMO", "getRecsPresent()", "getter", java.lang.Integer.valueOf(recsPresent));
			}
			return recsPresent;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setRecsPresent(int recsPresent)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQPMO", "setRecsPresent(int)", "setter", java.lang.Integer.valueOf(recsPresent));
			}
			this.recsPresent = recsPresent;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getResolvedQMgrName()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQPMO", "getResolvedQMgrName()", "getter", resolvedQMgrName);
			}
			return resolvedQMgrName;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setResolvedQMgrName(string resolvedQMgrName)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQPMO", "setResolvedQMgrName(String)", "setter", resolvedQMgrName);
			}
			this.resolvedQMgrName = resolvedQMgrName;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getResolvedQName()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQPMO", "getResolvedQName()", "getter", resolvedQName);
			}
			return resolvedQName;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setResolvedQName(string resolvedQName)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQPMO", "setResolvedQName(String)", "setter", resolvedQName);
			}
			this.resolvedQName = resolvedQName;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getUnknownDestCount()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQPMO", "getUnknownDestCount()", "getter", java.lang.Integer.valueOf(unknownDestCount));
			}
			return unknownDestCount;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setUnknownDestCount(int unknownDestCount)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQPMO", "setUnknownDestCount(int)", "setter", java.lang.Integer.valueOf(unknownDestCount));
			}
			this.unknownDestCount = unknownDestCount;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int getVersion()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQPMO", "getVersion()", "getter", java.lang.Integer.valueOf(version));
			}
			return version;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void setVersion(int version)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQPMO", "setVersion(int)", "setter", java.lang.Integer.valueOf(version));
			}
			this.version = version;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual MQPMR[] getPutMsgRecords()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQPMO", "getPutMsgRecords()", "getter", putMsgRecords);
			}
			return putMsgRecords;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setPutMsgRecords(MQPMR[] putMsgRecords)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQPMO", "setPutMsgRecords(MQPMR [ ])", "setter", putMsgRecords);
			}
			this.putMsgRecords = putMsgRecords;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual MQRR[] getResponseRecords()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQPMO", "getResponseRecords()", "getter", responseRecords);
			}
			return responseRecords;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setResponseRecords(MQRR[] responseRecords)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQPMO", "setResponseRecords(MQRR [ ])", "setter", responseRecords);
			}
			this.responseRecords = responseRecords;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual long getOriginalMsgHandle()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQPMO", "getOriginalMsgHandle()", "getter", java.lang.Long.valueOf(originalMsgHandle));
			}
			return originalMsgHandle;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setOriginalMsgHandle(long originalMsgHandle)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQPMO", "setOriginalMsgHandle(long)", "setter", java.lang.Long.valueOf(originalMsgHandle));
			}
			this.originalMsgHandle = originalMsgHandle;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual long getNewMsgHandle()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQPMO", "getNewMsgHandle()", "getter", java.lang.Long.valueOf(newMsgHandle));
			}
			return newMsgHandle;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setNewMsgHandle(long newMsgHandle)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQPMO", "setNewMsgHandle(long)", "setter", java.lang.Long.valueOf(newMsgHandle));
			}
			this.newMsgHandle = newMsgHandle;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getAction()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQPMO", "getAction()", "getter", java.lang.Integer.valueOf(action));
			}
			return action;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setAction(int action)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQPMO", "setAction(int)", "setter", java.lang.Integer.valueOf(action));
			}
			this.action = action;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getSubLevel()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQPMO", "getSubLevel()", "getter", java.lang.Integer.valueOf(subLevel));
			}
			return subLevel;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setSubLevel(int subLevel)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQPMO", "setSubLevel(int)", "setter", java.lang.Integer.valueOf(subLevel));
			}
			this.subLevel = subLevel;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int getRequiredBufferSize(int ptrSize, JmqiCodepage cp)
		{
			// Fixed size for the current version plus the trailing records; getSize throws if
			// version is out of range.
			int size = getSize(env, version, ptrSize);
			// Records exist only in version 2 and later layouts, and only when recsPresent is
			// positive.
			if (version >= 2 && recsPresent > 0)
			{
				if (putMsgRecFields != 0)
				{
					// Each of the recsPresent put-message records is sized from putMsgRecFields;
					// for example 3 records of 12 bytes add 36.
					size += recsPresent * MQPMR.calcRequiredBufferSize(putMsgRecFields);
				}
				if (responseRecords != null)
				{
					// Response records count only when the array is set, matching the condition
					// writeToBuffer uses before writing them.
					size += recsPresent * MQRR.getSize(env, ptrSize);
				}
			}
			return size;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int writeToBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
			int swapFlag = (swap ? 1 : 0);
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.MQPMO", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new object[6]
				{
                     buffer,
					java.lang.Integer.valueOf(offset),
					java.lang.Integer.valueOf(ptrSize),
					java.lang.Boolean.valueOf((swapFlag) != 0),
                     cp,
                     tls
                });
			}
			int pos = offset;
			int start = offset;
			int putMsgRecOffsetPos = -1;
			int responseRecOffsetPos = -1;
			JmqiDC dc = ((JmqiSystemEnvironment) env).getDC();
			// Structure id first; readFromBuffer rejects a buffer whose first four characters
			// differ from this value.
			dc.writeMQField("PMO ", buffer, pos, 4, cp, tls);
			pos += 4;
			dc.writeI32(version, buffer, pos, (swapFlag) != 0);
			pos += 4;
			dc.writeI32(options, buffer, pos, (swapFlag) != 0);
			pos += 4;
			// The next 4-byte slot is zeroed rather than taken from a field of this object.
			dc.clear(buffer, pos, 4);
			pos += 4;
			dc.writeI32(context, buffer, pos, (swapFlag) != 0);
			pos += 4;
			// Zeroes the 108 bytes holding the three destination counts and the two 48-byte
			// resolved names (4+4+4+48+48), so the values held in this object are not sent.
			dc.clear(buffer, pos, 108);
			pos += 108;
			if (version >= 2)
			{
				dc.writeI32(recsPresent, buffer, pos, (swapFlag) != 0);
				pos += 4;
				dc.writeI32(putMsgRecFields, buffer, pos, (swapFlag) != 0);
				pos += 4;
				// Zeroes both offset slots and the two pointer slots; the offsets are filled in
				// later, only if records follow.
				dc.clear(buffer, pos, 8 + ptrSize + ptrSize);
				// Remembers where each offset goes, so it can be written once the records'
				// position past the fixed part is known.
				putMsgRecOffsetPos = pos;
				pos += 4;
				responseRecOffsetPos = pos;
				// Skips the response-record offset and both pointer slots, which stay zero.
				pos += 4 + ptrSize + ptrSize;
			}
			if (version >= 3)
			{
				dc.writeI64(originalMsgHandle, buffer, pos, (swapFlag) != 0);
				pos += 8;
				dc.writeI64(newMsgHandle, buffer, pos, (swapFlag) != 0);
				pos += 8;
				dc.writeI32(action, buffer, pos, (swapFlag) != 0);
				pos += 4;
				dc.writeI32(subLevel, buffer, pos, (swapFlag) != 0);
				pos += 4;
				int padding = JmqiTools.padding(ptrSize, 0, 0, 8);
				dc.clear(buffer, pos, padding);
				pos += padding;
			}
			// putMsgRecOffsetPos stays -1 for version 1, so records are never written in that
			// layout even when recsPresent is set.
			if (putMsgRecOffsetPos > 0 && recsPresent > 0)
			{
				if (putMsgRecFields != 0)
				{
					// A nonzero putMsgRecFields with no records to write fails with reason 2158
					// before anything follows the fixed part.
					if (putMsgRecords == null || putMsgRecords.Length == 0)
					{
						JmqiException noRecordsException = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2158, null);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.mq.jmqi.MQPMO", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", noRecordsException, 1);
						}
						throw noRecordsException;
					}
					// Fewer array entries than recsPresent fails with reason 2159; extra entries
					// past recsPresent are ignored.
					if (putMsgRecords.Length < recsPresent)
					{
						JmqiException tooFewRecordsException = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2159, null);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.mq.jmqi.MQPMO", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", tooFewRecordsException, 2);
						}
						throw tooFewRecordsException;
					}
					// The offset is relative to the structure start; with offset 0, version 2 and
					// ptrSize 8 the records begin at 160 and 160 is stored.
					dc.writeI32(pos - start, buffer, putMsgRecOffsetPos, (swapFlag) != 0);
					for (int i = 0; i < recsPresent; i++)
					{
						// Each record is told its owning structure before it writes itself, and
						// its returned position becomes the next write position.
						putMsgRecords[i].setOwningPmo(this);
						pos = putMsgRecords[i].writeToBuffer(buffer, pos, ptrSize, (swapFlag) != 0, cp, tls);
					}
				}
				// Response records follow the put-message records directly, and their offset is
				// taken after those records end.
				if (responseRecords != null)
				{
					if (responseRecords.Length < recsPresent)
					{
						JmqiException tooFewResponsesException = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2156, null);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.mq.jmqi.MQPMO", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", tooFewResponsesException, 3);
						}
						throw tooFewResponsesException;
					}
					// Written relative to start like the put-message offset, so a reader can
					// locate the responses without knowing the records' sizes.
					dc.writeI32(pos - start, buffer, responseRecOffsetPos, (swapFlag) != 0);
					for (int i = 0; i < recsPresent; i++)
					{
						pos = responseRecords[i].writeToBuffer(buffer, pos, ptrSize, (swapFlag) != 0, cp, tls);
					}
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.MQPMO", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", java.lang.Integer.valueOf(pos));
			}
			// Returns the position after the last byte written, including any trailing records.
			return pos;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int readFromBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
			int swapFlag = (swap ? 1 : 0);
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.MQPMO", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new object[6]
				{
                     buffer,
					java.lang.Integer.valueOf(offset),
					java.lang.Integer.valueOf(ptrSize),
					java.lang.Boolean.valueOf((swapFlag) != 0),
                     cp,
                     tls
                });
			}
			int pos = offset;
			int start = offset;
			int recordsEnd = -1;
			JmqiDC dc = ((JmqiSystemEnvironment) env).getDC();
			// Reads and checks the structure id first, failing with reason 2173 before any field
			// of this object changes.
			string strucId = dc.readMQField(buffer, pos, 4, cp, tls);
			if (!"PMO ".Equals(strucId))
			{
				JmqiException badStrucIdException = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2173, null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jmqi.MQPMO", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", badStrucIdException);
				}
				throw badStrucIdException;
			}
			pos += 4;
			// Skips version, options, the next 4-byte slot and context, so this object's version
			// and options stay as they were.
			pos += 16;
			// Reads back the three destination counts and the two resolved names, the slots
			// writeToBuffer zeroes.
			knownDestCount = dc.readI32(buffer, pos, (swapFlag) != 0);
			pos += 4;
			unknownDestCount = dc.readI32(buffer, pos, (swapFlag) != 0);
			pos += 4;
			invalidDestCount = dc.readI32(buffer, pos, (swapFlag) != 0);
			pos += 4;
			resolvedQName = dc.readMQField(buffer, pos, 48, cp, tls);
			pos += 48;
			resolvedQMgrName = dc.readMQField(buffer, pos, 48, cp, tls);
			pos += 48;
			// The current version field, not the buffer, decides whether the version 2 and 3
			// fields are read.
			if (version >= 2)
			{
				recsPresent = dc.readI32(buffer, pos, (swapFlag) != 0);
				pos += 4;
				putMsgRecFields = dc.readI32(buffer, pos, (swapFlag) != 0);
				pos += 4;
				int putMsgRecOffset = dc.readI32(buffer, pos, (swapFlag) != 0);
				pos += 4;
				// Records are read only when a count, an offset and field flags are all present;
				// otherwise the array is set to null.
				if (recsPresent > 0 && putMsgRecOffset != 0 && putMsgRecFields != 0)
				{
					// Rejects an offset that falls outside the buffer with reason 2173 before any
					// record is read.
					if (!recordsFit(buffer, start, putMsgRecOffset, recsPresent))
					{
						JmqiException badPutMsgRecsException = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2173, null);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.mq.jmqi.MQPMO", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", badPutMsgRecsException);
						}
						throw badPutMsgRecsException;
					}
					// An existing array is reused; a shorter one is copied into a larger array so
					// entries the caller supplied are kept.
					if (putMsgRecords == null)
					{
						putMsgRecords = new MQPMR[recsPresent];
					}
					else if (putMsgRecords.Length < recsPresent)
					{
						MQPMR[] grownRecords = new MQPMR[recsPresent];
						for (int i = 0; i < putMsgRecords.Length; i++)
						{
							grownRecords[i] = putMsgRecords[i];
						}
						putMsgRecords = grownRecords;
					}
					// Records are read from start plus the stored offset, separately from pos, so
					// the fixed-field reading is not moved.
					int recordPos = start + putMsgRecOffset;
					for (int i = 0; i < recsPresent; i++)
					{
						// Only empty slots get a new record and an owner; existing entries are
						// refilled in place.
						if (putMsgRecords[i] == null)
						{
							putMsgRecords[i] = env.newMQPMR();
							putMsgRecords[i].setOwningPmo(this);
						}
						recordPos = putMsgRecords[i].readFromBuffer(buffer, recordPos, ptrSize, (swapFlag) != 0, cp, tls);
					}
					// Keeps the furthest record end so the returned position can cover records
					// lying past the fixed part.
					if (recordPos > recordsEnd)
					{
						recordsEnd = recordPos;
					}
				}
				else
				{
					// Clears any array the caller supplied, so after reading null means no
					// put-message records came back.
					putMsgRecords = null;
				}
				// This offset sits right after the put-message offset, whether or not those
				// records were read.
				int responseRecOffset = dc.readI32(buffer, pos, (swapFlag) != 0);
				pos += 4;
				// Unlike put-message records, responses need only a count and a nonzero offset.
				if (recsPresent > 0 && responseRecOffset != 0)
				{
					if (!recordsFit(buffer, start, responseRecOffset, recsPresent))
					{
						JmqiException badResponseRecsException = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2173, null);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.mq.jmqi.MQPMO", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", badResponseRecsException);
						}
						throw badResponseRecsException;
					}
					if (responseRecords == null)
					{
						responseRecords = new MQRR[recsPresent];
					}
					else if (responseRecords.Length < recsPresent)
					{
						MQRR[] grownResponses = new MQRR[recsPresent];
						for (int i = 0; i < responseRecords.Length; i++)
						{
							grownResponses[i] = responseRecords[i];
						}
						responseRecords = grownResponses;
					}
					int recordPos = start + responseRecOffset;
					for (int i = 0; i < recsPresent; i++)
					{
						if (responseRecords[i] == null)
						{
							responseRecords[i] = env.newMQRR();
						}
						recordPos = responseRecords[i].readFromBuffer(buffer, recordPos, ptrSize, (swapFlag) != 0, cp, tls);
					}
					if (recordPos > recordsEnd)
					{
						recordsEnd = recordPos;
					}
				}
				else
				{
					// As with put-message records, an absent response offset discards any array
					// the caller supplied.
					responseRecords = null;
				}
				// The two pointer slots are skipped without reading.
				pos += ptrSize + ptrSize;
			}
			if (version >= 3)
			{
				originalMsgHandle = dc.readI64(buffer, pos, (swapFlag) != 0);
				pos += 8;
				newMsgHandle = dc.readI64(buffer, pos, (swapFlag) != 0);
				pos += 8;
				action = dc.readI32(buffer, pos, (swapFlag) != 0);
				pos += 4;
				subLevel = dc.readI32(buffer, pos, (swapFlag) != 0);
				pos += 4;
				// Skips the same padding that writeToBuffer zeroes after subLevel.
				int padding = JmqiTools.padding(ptrSize, 0, 0, 8);
				pos += padding;
			}
			// Returns whichever is further, the end of the fixed part or the end of the last
			// record read.
			if (recordsEnd > pos)
			{
				pos = recordsEnd;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.MQPMO", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", java.lang.Integer.valueOf(pos));
			}
			return pos;
		}

		/// <summary>
		/// Bounds check on a record offset before reading: the offset must be non-negative, start
		/// must lie within the buffer, and start plus offset must fall before the buffer's end.
		/// </summary>
		private static bool recordsFit(byte[] buffer, int start, int recordOffset, int count)
		{
			if (recordOffset < 0 || start < 0 || start > buffer.Length || recordOffset >= buffer.Length - start)
			{
				return false;
			}
			// Finally compares the record count with the bytes remaining; for a 200-byte buffer,
			// start 0, offset 160 and 3 records, 3 <= 40 gives true.
			return count <= buffer.Length - (start + recordOffset);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void addFieldsToFormatter(com.ibm.mq.jmqi.@internal.JmqiStructureFormatter fmt)
		{
			// Lists every field for formatted output, adding the options decoded into flag names
			// next to the raw value.
			fmt.add("version", version);
			fmt.add("options", options);
			string optionFlags = MQConstants.decodeOptions(options, "MQPMO_.*");
			fmt.add("option flags", optionFlags);
			fmt.add("context", context);
			fmt.add("knownDestCount", knownDestCount);
			fmt.add("unknownDestCount", unknownDestCount);
			fmt.add("invalidDestCount", invalidDestCount);
			fmt.add("resolvedQName", resolvedQName);
			fmt.add("resolvedQMgrName", resolvedQMgrName);
			fmt.add("recsPresent", recsPresent);
			fmt.add("putMsgRecFields", putMsgRecFields);
			fmt.add("putMsgRecords", putMsgRecords);
			fmt.add("responseRecords", responseRecords);
			fmt.add("originalMsgHandle", originalMsgHandle);
			fmt.add("newMsgHandle", newMsgHandle);
			fmt.add("action", action);
			fmt.add("subLevel", subLevel);
		}

		/// <summary>
		/// Runs once when the class is initialized; the identifier reaches trace only if tracing is
		/// already on then.
		/// </summary>
		static MQPMO()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jmqi.MQPMO", "static", "SCCS id", sccsid1);
			}
		}
	}
}
