/*
 * Holds one fixed-layout 172-byte binary record that starts with the four-character marker "DLH ",
 * and converts it to and from a byte buffer. Callers fill or read the fields through traced
 * getters and setters. writeToBuffer lays the fields out one after another in a fixed order, and
 * readFromBuffer reads them back in that same order, so the SIZEOF constants and the two methods
 * must stay in step. getSize and getRequiredBufferSize report the byte length, which is defined
 * only for version 1. The environment passed to the constructor is kept by the base class and is
 * later used to get the data converter and to build exceptions.
 */
using System;
using IKVM.Runtime;
namespace com
{
	namespace ibm
	{
		namespace mq
		{
			namespace jmqi
			{
				
				
				/// <summary>
				/// Holds the record's values as plain fields. Strings keep whatever the caller or
				/// the buffer gave them, and their fixed widths are applied only when writeMQField
				/// writes them out. Every accessor checks Trace.isOn before it logs, so tracing
				/// costs nothing when it is off.
				/// </summary>
				public class MQDLH:com.ibm.mq.jmqi.@internal.AbstractMqiStructure
				{
                    internal const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
					/// <summary>
					/// Logged once by the static constructor when tracing is on, and otherwise
					/// unused in this class.
					/// </summary>
					public const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/MQDLH.java";
					/// <summary>
					/// Like the other getters here, this returns the stored field unchanged and
					/// only logs the value through Trace.data when tracing is on.
					/// </summary>
					public virtual int getReason()
					{
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQDLH", "getReason()", "getter", reason);
						}
						return reason;
					}
					
					public virtual System.String getDestQName()
					{
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        {
                            global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQDLH", "getDestQName()", "getter", destQName);
                        }
                        return destQName;
					}
					
					public virtual System.String getDestQMgrName()
					{
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        {
                            global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQDLH", "getDestQMgrName()", "getter", destQMgrName);
                        }
                        return destQMgrName;
					}
					
					public virtual int getPutApplType()
					{
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQDLH", "getPutApplType()", "getter", putApplType);
						}
						return putApplType;
					}
					
					public virtual System.String getPutApplName()
					{
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        {
                            global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQDLH", "getPutApplName()", "getter", putApplName);
                        }
                        return putApplName;
					}
					
					public virtual System.String getPutDate()
					{
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        {
                            global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQDLH", "getPutDate()", "getter", putDate);
                        }
                        return putDate;
					}
					
					public virtual System.String getPutTime()
					{
                        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        {
                            global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQDLH", "getPutTime()", "getter", putTime);
                        }
                        return putTime;
					}
					/// <summary>
					/// Byte widths of each slot, listed in the order the slots appear in the
					/// buffer. They add up to 4+4+4+48+48+4+4+8+4+28+8+8 = 172. Changing one width
					/// moves the offset of every later field in both readFromBuffer and
					/// writeToBuffer, and also changes getSizeV1.
					/// </summary>
					private const int SIZEOF_STRUCID = 4;
					private const int SIZEOF_VERSION = 4;
					private const int SIZEOF_REASON = 4;
					private const int SIZEOF_DESTQNAME = 48;
					private const int SIZEOF_DESTQMGRNAME = 48;
					private const int SIZEOF_ENCODING = 4;
					private const int SIZEOF_CCSID = 4;
					private const int SIZEOF_FORMAT = 8;
					private const int SIZEOF_PUTAPPLTYPE = 4;
					private const int SIZEOF_PUTAPPLNAME = 28;
					private const int SIZEOF_PUTDATE = 8;
					private const int SIZEOF_PUTTIME = 8;
					/// <summary>
					/// The constructor gives these defaults, and readFromBuffer overwrites all of
					/// them. No structure-id field is kept, because the marker is a constant that
					/// is checked on read and written on write.
					/// </summary>
					private int version;
					private int reason;
					private System.String destQName;
					private System.String destQMgrName;
					private int encoding;
					private int codedCharSetId;
					private System.String format; // MQ Format
					private int putApplType;
					private System.String putApplName;
					private System.String putDate;
					private System.String putTime;
					public const int DEFAULT_CCSID = 1208;
                    
                    /// <summary>
                    /// ptrSize is accepted but not used, because the record has no pointer-sized
                    /// fields. The result is always 172, whatever the argument.
                    /// </summary>
                    public static int getSizeV1(int ptrSize)
                    {
                        return (((SIZEOF_STRUCID + SIZEOF_VERSION + SIZEOF_REASON + SIZEOF_DESTQNAME + SIZEOF_DESTQMGRNAME + SIZEOF_ENCODING + SIZEOF_CCSID + SIZEOF_FORMAT + SIZEOF_PUTAPPLTYPE + SIZEOF_PUTAPPLNAME + SIZEOF_PUTDATE + SIZEOF_PUTTIME)));
                    }
					/// <summary>
					/// Fields are set before the trace entry call, so a constructed object already
					/// has a complete default record. The format default is eight spaces, which
					/// fills the 8-byte format slot exactly. The string fields start empty rather
					/// than null, so writeToBuffer on a fresh object passes no null string to
					/// writeMQField.
					/// </summary>
					public MQDLH(com.ibm.mq.jmqi.JmqiEnvironment env):base(env)
					{
						version = 1;
						reason = com.ibm.mq.constants.CMQC.MQRC_NONE;
						destQName = "";
						destQMgrName = "";
						encoding = 273;
						codedCharSetId = 0;
						format = "        ";
						putApplType = 0;
						putApplName = "";
						putDate = "";
						putTime = "";
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.MQDLH", "<init>(JmqiEnvironment)", new System.Object[]{env});
						}
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.MQDLH", "<init>(JmqiEnvironment)");
						}
					}
					
					/// <summary>
					/// Only version 1 has a known size. Any other value, including 0 or a negative
					/// number, throws JmqiException with completion code 2 and reason 2195 built
					/// from env, so a caller sizing a buffer learns of an unsupported version
					/// before any bytes are written.
					/// </summary>
					public static int getSize(com.ibm.mq.jmqi.JmqiEnvironment env, int version, int ptrSize)
					{
						int size;
						switch (version)
						{
							
							case 1: 
								size = getSizeV1(ptrSize);
								break;
							
							default: 
								throw new com.ibm.mq.jmqi.JmqiException(env, com.ibm.mq.jmqi.JmqiException.NO_AMQ_MESSAGE, null, 2, 2195, null);
							
						}
						return size;
					}
					
					/// <summary>
					/// The result comes from the current version field rather than a constant.
					/// After setVersion(2), or after readFromBuffer stores a version other than 1,
					/// this throws instead of returning a size. The codepage is ignored because
					/// every field has a fixed byte width.
					/// </summary>
					public override int getRequiredBufferSize(int ptrSize, com.ibm.mq.jmqi.system.JmqiCodepage cp)
					{
						return getSize(env, version, ptrSize);
					}
					
					public virtual int getEncoding()
					{
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQDLH", "getEncoding()", "getter", encoding);
						}
						return this.encoding;
					}
					
					public virtual int getCodedCharSetId()
					{
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQDLH", "getCodedCharSetId()", "getter", codedCharSetId);
						}
						return this.codedCharSetId;
					}
					
					public override int getVersion()
					{
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQDLH", "getVersion()", "getter", version);
						}
						return this.version;
					}
					
					/// <summary>
					/// Parses a header that starts at offset and returns the offset just past it.
					/// For offset 36 it returns 36 + 172 = 208, so a caller can go on reading
					/// whatever follows. The marker is checked before any field is assigned, so on
					/// a mismatch the object keeps its previous values. The version read from the
					/// buffer is stored as is and is not compared with getSize here. The buffer
					/// must hold 172 bytes from offset, or the data converter's reads run past its
					/// end.
					/// </summary>
					public override int readFromBuffer(byte[] buffer, int offset, int ptrSize, bool swap, com.ibm.mq.jmqi.system.JmqiCodepage cp, com.ibm.mq.jmqi.system.JmqiTls tls)
					{
						// The flag is turned into an int here and back into a bool at each call.
						// Only the bool reaches the converter, and it picks the byte order for
						// every 32-bit read.
						int SWAP = swap?1:0;
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.MQDLH", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new System.Object[]{buffer, offset, ptrSize, SWAP != 0?true:false, cp, tls});
						}
						// The cast requires env to be a JmqiSystemEnvironment. Any other
						// environment type makes the cast throw InvalidCastException before
						// anything is read.
						com.ibm.mq.jmqi.@internal.JmqiDC DC = ((com.ibm.mq.jmqi.system.JmqiSystemEnvironment) env).getDC();
						int start = offset;
						// The marker is decoded with the same codepage as the text fields. It must
						// equal "DLH " exactly, including the trailing space, or completion code 2
						// with reason 2141 is thrown and traced through Trace.throwing.
						System.String structId = DC.readMQField(buffer, start, SIZEOF_STRUCID, cp, tls);
						if (!(structId.Equals("DLH ")))
						{
							com.ibm.mq.jmqi.JmqiException e = new com.ibm.mq.jmqi.JmqiException(env, com.ibm.mq.jmqi.JmqiException.NO_AMQ_MESSAGE, null, 2, 2141, null);
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jmqi.MQDLH", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", e);
							}
							throw e;
						}
						start += SIZEOF_STRUCID;
						// Each integer is read at the running offset, and start then moves by that
						// field's width. The order of these pairs must match writeToBuffer step
						// for step.
						this.version = DC.readI32(buffer, start, SWAP != 0?true:false);
						start += SIZEOF_VERSION;
						this.reason = DC.readI32(buffer, start, SWAP != 0?true:false);
						start += SIZEOF_REASON;
						// Text slots are decoded with cp and tls. How padding in the 48-byte slot
						// is handled is left to readMQField.
						this.destQName = DC.readMQField(buffer, start, SIZEOF_DESTQNAME, cp, tls);
						start += SIZEOF_DESTQNAME;
						this.destQMgrName = DC.readMQField(buffer, start, SIZEOF_DESTQMGRNAME, cp, tls);
						start += SIZEOF_DESTQMGRNAME;
						this.encoding = DC.readI32(buffer, start, SWAP != 0?true:false);
						start += SIZEOF_ENCODING;
						this.codedCharSetId = DC.readI32(buffer, start, SWAP != 0?true:false);
						start += SIZEOF_CCSID;
						this.format = DC.readMQField(buffer, start, SIZEOF_FORMAT, cp, tls);
						start += SIZEOF_FORMAT;
						this.putApplType = DC.readI32(buffer, start, SWAP != 0?true:false);
						start += SIZEOF_PUTAPPLTYPE;
						this.putApplName = DC.readMQField(buffer, start, SIZEOF_PUTAPPLNAME, cp, tls);
						start += SIZEOF_PUTAPPLNAME;
						this.putDate = DC.readMQField(buffer, start, SIZEOF_PUTDATE, cp, tls);
						start += SIZEOF_PUTDATE;
						this.putTime = DC.readMQField(buffer, start, SIZEOF_PUTTIME, cp, tls);
						start += SIZEOF_PUTTIME;
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.MQDLH", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", start);
						}
						// start has advanced by every width, so it is offset plus 172, the same
						// value getSize gives for version 1.
						return start;
					}
					
					/// <summary>
					/// Setters store the value without checking it. A string longer than its slot,
					/// or a null, is only met when writeToBuffer hands it to writeMQField.
					/// </summary>
					public virtual void  setEncoding(int encoding)
					{
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQDLH", "setEncoding(int)", "setter", encoding);
						}
						this.encoding = encoding;
					}
					
					public virtual void  setCodedCharSetId(int codedCharSetId)
					{
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQDLH", "setCodedCharSetId(int)", "setter", codedCharSetId);
						}
						this.codedCharSetId = codedCharSetId;
					}
					
					public virtual void  setDestQName(System.String destQName)
					{
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQDLH", "setDestQName(String)", "setter", destQName);
						}
						this.destQName = destQName;
					}
					
					public virtual void  setDestQMgrName(System.String destQMgrName)
					{
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQDLH", "setDestQMgrName(String)", "setter", destQMgrName);
						}
						this.destQMgrName = destQMgrName;
					}
					
					/// <summary>
					/// Traced with entry and exit records instead of a single data record. The
					/// value is kept as given; the eight-space default is not put back when a
					/// shorter string is set.
					/// </summary>
					public virtual void  setFormat(System.String format)
					{
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.MQDLH", "setFormat(String)", new System.Object[]{format});
						}
						this.format = format;
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.MQDLH", "setFormat(String)");
						}
					}
					
					/// <summary>
					/// Returns the format exactly as last set or read, and logs it on trace exit
					/// rather than through Trace.data.
					/// </summary>
					public virtual System.String getFormat()
					{
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.MQDLH", "getFormat()");
						}
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.MQDLH", "getFormat()", this.format);
						}
						return this.format;
					}
					
					public virtual void  setPutApplType(int putApplType)
					{
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQDLH", "setPutApplType(int)", "setter", putApplType);
						}
						this.putApplType = putApplType;
					}
					
					public virtual void  setPutApplName(System.String putApplName)
					{
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQDLH", "setPutApplName(String)", "setter", putApplName);
						}
						this.putApplName = putApplName;
					}
					
					public virtual void  setPutDate(System.String putDate)
					{
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQDLH", "setPutDate(String)", "setter", putDate);
						}
						this.putDate = putDate;
					}
					
					/// <summary>
					/// Builds putDate from year, month and day passed through JmqiTools.fix with
					/// widths 4, 2 and 2, eight characters in all to match the 8-byte date slot.
					/// putTime is built from four width-2 parts, also eight characters for the
					/// 8-byte time slot. Both fields are replaced together, and whatever was set
					/// earlier through setPutDate or setPutTime is discarded.
					/// </summary>
					public virtual void  setPutDateAndTime(int year, int month, int day, int hour, int minute, int second, int millis)
					{
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.MQDLH", "setPutDateAndTime(int,int,int,int,int,int,int)", new System.Object[]{ year, month, day, hour, minute, second, millis });
						}
						System.Text.StringBuilder sb = new System.Text.StringBuilder();
						sb.Append(com.ibm.mq.jmqi.@internal.JmqiTools.fix(year, 4));
						sb.Append(com.ibm.mq.jmqi.@internal.JmqiTools.fix(month, 2));
						sb.Append(com.ibm.mq.jmqi.@internal.JmqiTools.fix(day, 2));
						putDate = sb.ToString();
						sb = new System.Text.StringBuilder();
						sb.Append(com.ibm.mq.jmqi.@internal.JmqiTools.fix(hour, 2));
						sb.Append(com.ibm.mq.jmqi.@internal.JmqiTools.fix(minute, 2));
						sb.Append(com.ibm.mq.jmqi.@internal.JmqiTools.fix(second, 2));
						sb.Append(com.ibm.mq.jmqi.@internal.JmqiTools.fix(millis, 2));
						putTime = sb.ToString();
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.MQDLH", "setPutDateAndTime(int,int,int,int,int,int,int)");
						}
					}
					
					/// <summary>
					/// Replaces only putTime and leaves putDate alone, unlike setPutDateAndTime.
					/// </summary>
					public virtual void  setPutTime(System.String putTime)
					{
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQDLH", "setPutTime(String)", "setter", putTime);
						}
						this.putTime = putTime;
					}
					
					public virtual void  setReason(int reason)
					{
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQDLH", "setReason(int)", "setter", reason);
						}
						this.reason = reason;
					}
					
					/// <summary>
					/// Changing the version here changes what getSize and getRequiredBufferSize
					/// return. Any value other than 1 makes them throw, while writeToBuffer still
					/// writes the same 172-byte layout with this number in the version slot.
					/// </summary>
					public override void  setVersion(int version)
					{
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQDLH", "setVersion(int)", "setter", version);
						}
						this.version = version;
					}
					
					/// <summary>
					/// Writes the record at offset and returns offset + 172. It writes the same
					/// twelve slots in the same order whatever the version field holds. The caller
					/// must provide at least 172 bytes from offset, for example by sizing the
					/// buffer with getRequiredBufferSize first. The swap flag sets the byte order
					/// of every integer, and cp and tls govern how each text field is encoded.
					/// </summary>
					public override int writeToBuffer(byte[] buffer, int offset, int ptrSize, bool swap, com.ibm.mq.jmqi.system.JmqiCodepage cp, com.ibm.mq.jmqi.system.JmqiTls tls)
					{
						int SWAP = swap?1:0;
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.MQDLH", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new System.Object[]{buffer, offset, ptrSize, SWAP != 0?true:false, cp, tls});
						}
						com.ibm.mq.jmqi.@internal.JmqiDC DC = ((com.ibm.mq.jmqi.system.JmqiSystemEnvironment) env).getDC();
						int start = offset;
						// The marker is written with the same codepage as the text fields, so a
						// readFromBuffer call with matching cp decodes it back to "DLH " and
						// passes its check.
						DC.writeMQField("DLH ", buffer, start, SIZEOF_STRUCID, cp, tls);
						start += SIZEOF_STRUCID;
						DC.writeI32(version, buffer, start, SWAP != 0?true:false);
						start += SIZEOF_VERSION;
						DC.writeI32(reason, buffer, start, SWAP != 0?true:false);
						start += SIZEOF_REASON;
						DC.writeMQField(destQName, buffer, start, SIZEOF_DESTQNAME, cp, tls);
						start += SIZEOF_DESTQNAME;
						DC.writeMQField(destQMgrName, buffer, start, SIZEOF_DESTQMGRNAME, cp, tls);
						start += SIZEOF_DESTQMGRNAME;
						DC.writeI32(encoding, buffer, start, SWAP != 0?true:false);
						start += SIZEOF_ENCODING;
						DC.writeI32(codedCharSetId, buffer, start, SWAP != 0?true:false);
						start += SIZEOF_CCSID;
						// The format slot is 8 bytes, so the eight-space default fills it with no
						// remainder.
						DC.writeMQField(format, buffer, start, SIZEOF_FORMAT, cp, tls);
						start += SIZEOF_FORMAT;
						DC.writeI32(putApplType, buffer, start, SWAP != 0?true:false);
						start += SIZEOF_PUTAPPLTYPE;
						DC.writeMQField(putApplName, buffer, start, SIZEOF_PUTAPPLNAME, cp, tls);
						start += SIZEOF_PUTAPPLNAME;
						DC.writeMQField(putDate, buffer, start, SIZEOF_PUTDATE, cp, tls);
						start += SIZEOF_PUTDATE;
						DC.writeMQField(putTime, buffer, start, SIZEOF_PUTTIME, cp, tls);
						start += SIZEOF_PUTTIME;
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.MQDLH", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", start);
						}
						// Returning the end offset lets the caller write the next structure right
						// after this header.
						return start;
					}
					
					/// <summary>
					/// Adds the eleven stored fields to the formatter in buffer order, for trace
					/// and dump output. The constant marker is left out because no field holds it.
					/// </summary>
					public override void  addFieldsToFormatter(com.ibm.mq.jmqi.@internal.JmqiStructureFormatter fmt)
					{
						fmt.add("version", version);
						fmt.add("reason", reason);
						fmt.add("destQName", destQName);
						fmt.add("destQMgrName", destQMgrName);
						fmt.add("encoding", encoding);
						fmt.add("codedCharSetId", codedCharSetId);
						fmt.add("format", format);
						fmt.add("putApplType", putApplType);
						fmt.add("putApplName", putApplName);
						fmt.add("putDate", putDate);
						fmt.add("putTime", putTime);
					}
					
					/// <summary>
					/// Runs once, when the type is first used, and records sccsid only if tracing
					/// is already on at that moment.
					/// </summary>
					static MQDLH()
					{
						{
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.MQDLH", "static", "SCCS id", sccsid);
							}
						}
					}
				}
			}
		}
	}
}
