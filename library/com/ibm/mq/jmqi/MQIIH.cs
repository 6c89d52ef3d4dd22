/*
 * Converts a header whose structure id is "IIH " between object fields and a byte buffer. The
 * header is a common MQHeader followed by a 52-byte body: four 8-character text fields, a 16-byte
 * transaction instance id and four single characters. writeToBuffer computes the size with
 * getSize, stores that length in the common header, writes the header and then writes the body.
 * readFromBuffer reads the common header, rejects a wrong structure id and passes the body offset
 * to readBodyFromBuffer, which checks the total against the header's stored length. Text goes
 * through the environment's JmqiDC using the caller's code page.
 */
using com.ibm.mq.constants;
using com.ibm.mq.jmqi.@internal;
using com.ibm.mq.jmqi.system;
using System;
using System.Runtime.CompilerServices;

namespace com.ibm.mq.jmqi
{
	/// <summary>
	/// Keeps the body fields as members and leaves the common header to the base class, which it
	/// reaches through getMqHeader and setMqHeader. Each successful read replaces every body field.
	/// </summary>
	public class MQIIH : AbstractMqHeaderStructure
	{
		/// <summary>
		/// The static constructor traces this value once, and only when tracing is on.
		/// </summary>
		public const string sccsid3 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/MQIIH.java";

		/// <summary>
		/// These are the widths in bytes of the body fields, listed in the order the fields sit in
		/// the buffer.
		/// </summary>
		private const int SIZEOF_LTERMOVERRIDE = 8;

		private const int SIZEOF_MFSMAPNAME = 8;

		private const int SIZEOF_REPLYTOFORMAT = 8;

		private const int SIZEOF_AUTHENTICATOR = 8;

		private const int SIZEOF_TRANINSTANCEID = 16;

		private const int SIZEOF_TRANSTATE = 1;

		private const int SIZEOF_COMMITMODE = 1;

		private const int SIZEOF_SECURITYSCOPE = 1;

		private const int SIZEOF_RESERVED = 1;

		/// <summary>
		/// Eight blanks, the same value the constructors give each 8-character text field.
		/// </summary>
		private const string BLANK8 = "        ";

		private string lTermOverride;

		private string mfsMapName;

		private string replyToFormat;

		private string authenticator;

		/// <summary>
		/// Takes sixteen bytes in the buffer. It starts as the CMQC.MQITII_NONE array, and each
		/// read replaces it with a new array.
		/// </summary>
		private byte[] tranInstanceId;

		/// <summary>
		/// This and the next two fields are the first three characters of the 4-character block
		/// that follows the id. The fourth character has no field.
		/// </summary>
		private char tranState;

		private char commitMode;

		private char securityScope;

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal MQIIH(JmqiEnvironment env) : base(env)
		{
			// writeToBuffer emits these defaults for any field that was never set or read. The
			// two-argument constructor repeats them exactly.
			lTermOverride = "        ";
			mfsMapName = "        ";
			replyToFormat = "        ";
			authenticator = "        ";
			tranInstanceId = CMQC.MQITII_NONE;
			tranState = ' ';
			commitMode = '0';
			securityScope = 'C';
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.MQIIH", "<init>(JmqiEnvironment)", new object[]
				{
					env
				});
			}
			// The new common header gets id "IIH ", version 1 and length 84. writeToBuffer
			// overwrites that length with the computed size before it writes, so 84 only matters
			// to code that reads the header before the first write.
			MQHeader mQHeader = env.newMQHeader();
			mQHeader.setStrucId("IIH ");
			mQHeader.setVersion(1);
			mQHeader.setStrucLength(84);
			setMqHeader(mQHeader);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.MQIIH", "<init>(JmqiEnvironment)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int getSizeV1(JmqiEnvironment env, int ptrSize)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.mq.jmqi.MQIIH", "getSizeV1(JmqiEnvironment,int)", new object[]
				{
					env,
					global::java.lang.Integer.valueOf(ptrSize)
				});
			}
			// ptrSize goes unchanged to the common header's size calculation, so only the header
			// part of the total can depend on it.
			int num = MQHeader.getSize(env, ptrSize);
			// The body adds a fixed 52 bytes to the common header: four 8-byte text fields (32), a
			// 16-byte transaction instance id (16) and the 4-byte state/mode/scope/reserved block
			// (4). If the body layout changes, this total and the length check in
			// readBodyFromBuffer must change with it.
			num += 52;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.jmqi.MQIIH", "getSizeV1(JmqiEnvironment,int)", global::java.lang.Integer.valueOf(num));
			}
			return num;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int getSize(JmqiEnvironment env, int version, int ptrsize)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.mq.jmqi.MQIIH", "getSize(JmqiEnvironment,int,int)", new object[]
				{
					env,
					global::java.lang.Integer.valueOf(version),
					global::java.lang.Integer.valueOf(ptrsize)
				});
			}
			int num;
			// Any version other than 1 fails with MQCC_FAILED and reason 2142.
			// getRequiredBufferSize and writeToBuffer pass the header's own version here, so they
			// throw too if that version has been changed.
			if (version != 1)
			{
				JmqiException ex = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2142, null);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.mq.jmqi.MQIIH", "getSize(JmqiEnvironment,int,int)", ex);
				}
				throw ex;
			}
			num = getSizeV1(env, ptrsize);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.jmqi.MQIIH", "getSize(JmqiEnvironment,int,int)", global::java.lang.Integer.valueOf(num));
			}
			return num;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int readBodyFromBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.MQIIH", "readBodyFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new object[]
				{
					buffer,
					global::java.lang.Integer.valueOf(offset),
					global::java.lang.Integer.valueOf(ptrSize),
					global::java.lang.Boolean.valueOf(swap),
					cp,
					tls
				});
			}
			// num moves forward from offset, which must already point past the common header. The
			// header's struc length must already be loaded, because the check at the end reads it.
			// readFromBuffer meets both conditions by reading the header first.
			int num = offset;
			JmqiDC dC = ((JmqiSystemEnvironment)this.env).getDC();
			MQHeader mqHeader = this.getMqHeader();
			this.lTermOverride = dC.readMQField(buffer, num, 8, cp, tls);
			num += 8;
			this.mfsMapName = dC.readMQField(buffer, num, 8, cp, tls);
			num += 8;
			this.replyToFormat = dC.readMQField(buffer, num, 8, cp, tls);
			num += 8;
			this.authenticator = dC.readMQField(buffer, num, 8, cp, tls);
			num += 8;
			// A fresh sixteen-byte array is allocated, so the stored id never shares storage with the
			// caller's buffer.
			this.tranInstanceId = new byte[16];
			global::System.Array.Copy(buffer, num, this.tranInstanceId, 0, 16);
			num += 16;
			// The three flags and the reserved byte come in as one 4-character field. Only
			// characters 0 to 2 are kept, and the reserved character is dropped.
			int num2 = 4;
			string text = dC.readMQField(buffer, num, num2, cp, tls);
			this.tranState = text[0];
			this.commitMode = text[1];
			this.securityScope = text[2];
			num += num2;
			// The body always consumes 52 bytes here, and that count plus the common header size
			// must equal the stored struc length. For example, if the header size for this ptrSize
			// were 40, a stored length of 92 passes and 96 throws with reason 2142. When it
			// throws, every body field has already been overwritten.
			if (num - offset + MQHeader.getSize(this.env, ptrSize) != mqHeader.getStrucLength())
			{
				JmqiException ex = new JmqiException(this.env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2142, null);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jmqi.MQIIH", "readBodyFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", ex);
				}
				throw ex;
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.MQIIH", "readBodyFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", global::java.lang.Integer.valueOf(num));
			}
			// Returns the offset just past the reserved character, which is offset plus 52.
			return num;
		}

		/// <summary>
		/// Wraps a common header supplied by the caller instead of building one, so its id, version
		/// and length stay as given. The body fields get the same defaults as in the other
		/// constructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal MQIIH(JmqiEnvironment env, MQHeader mqHeader) : base(env, mqHeader)
		{
			lTermOverride = "        ";
			mfsMapName = "        ";
			replyToFormat = "        ";
			authenticator = "        ";
			tranInstanceId = CMQC.MQITII_NONE;
			tranState = ' ';
			commitMode = '0';
			securityScope = 'C';
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.MQIIH", "<init>(JmqiEnvironment,MQHeader)", new object[]
				{
					env,
					mqHeader
				});
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.MQIIH", "<init>(JmqiEnvironment,MQHeader)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int getRequiredBufferSize(int ptrSize, JmqiCodepage cp)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.MQIIH", "getRequiredBufferSize(int,JmqiCodepage)", new object[]
				{
					global::java.lang.Integer.valueOf(ptrSize),
					cp
				});
			}
			// The result comes from getSize with the header's current version. A caller can size a
			// buffer with this before calling writeToBuffer at the same offset and ptrSize.
			int size = MQIIH.getSize(this.env, this.getMqHeader().getVersion(), ptrSize);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.MQIIH", "getRequiredBufferSize(int,JmqiCodepage)", global::java.lang.Integer.valueOf(size));
			}
			return size;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getLTermOverride()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQIIH", "getLTermOverride()", "getter", this.lTermOverride);
			}
			return this.lTermOverride;
		}

		/// <summary>
		/// The value is stored as given, with no length check. writeToBuffer later writes it as an
		/// 8-byte field through JmqiDC.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setLTermOverride(string termOverride)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQIIH", "setLTermOverride(String)", "setter", termOverride);
			}
			this.lTermOverride = termOverride;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getMfsMapName()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQIIH", "getMfsMapName()", "getter", this.mfsMapName);
			}
			return this.mfsMapName;
		}

		/// <summary>
		/// As with the other text setters, the value is kept as given and only becomes 8 bytes when
		/// writeToBuffer runs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setMfsMapName(string mfsMapName)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQIIH", "setMfsMapName(String)", "setter", mfsMapName);
			}
			this.mfsMapName = mfsMapName;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getReplyToFormat()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQIIH", "getReplyToFormat()", "getter", this.replyToFormat);
			}
			return this.replyToFormat;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setReplyToFormat(string replyToFormat)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQIIH", "setReplyToFormat(String)", "setter", replyToFormat);
			}
			this.replyToFormat = replyToFormat;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getAuthenticator()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQIIH", "getAuthenticator()", "getter", this.authenticator);
			}
			return this.authenticator;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setAuthenticator(string authenticator)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQIIH", "setAuthenticator(String)", "setter", authenticator);
			}
			this.authenticator = authenticator;
		}

		/// <summary>
		/// Returns the stored array itself, not a copy. Until a read or a set, that array is the
		/// CMQC.MQITII_NONE constant.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual byte[] getTranInstanceId()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQIIH", "getTranInstanceId()", "getter", this.tranInstanceId);
			}
			return this.tranInstanceId;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setTranInstanceId(byte[] tranInstanceId)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQIIH", "setTranInstanceId(byte [ ])", "setter", tranInstanceId);
			}
			// The array is stored by reference, so later changes by the caller show up in the next
			// write. writeToBuffer needs at least sixteen bytes here.
			this.tranInstanceId = tranInstanceId;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual char getTranState()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQIIH", "getTranState()", "getter", global::java.lang.Character.valueOf(this.tranState));
			}
			return this.tranState;
		}

		/// <summary>
		/// Becomes the first character of the 4-character block on write. Any char is accepted, and
		/// conversion to bytes happens only through the code page at write time.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setTranState(char tranState)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQIIH", "setTranState(char)", "setter", global::java.lang.Character.valueOf(tranState));
			}
			this.tranState = tranState;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual char getCommitMode()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQIIH", "getCommitMode()", "getter", global::java.lang.Character.valueOf(this.commitMode));
			}
			return this.commitMode;
		}

		/// <summary>
		/// Becomes the second character of the 4-character block. The default is '0'.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setCommitMode(char commitMode)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQIIH", "setCommitMode(char)", "setter", global::java.lang.Character.valueOf(commitMode));
			}
			this.commitMode = commitMode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual char getSecurityScope()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQIIH", "getSecurityScope()", "getter", global::java.lang.Character.valueOf(this.securityScope));
			}
			return this.securityScope;
		}

		/// <summary>
		/// Becomes the third character of the 4-character block. The default is 'C'.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setSecurityScope(char securityScope)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.MQIIH", "setSecurityScope(char)", "setter", global::java.lang.Character.valueOf(securityScope));
			}
			this.securityScope = securityScope;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int writeToBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.MQIIH", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new object[]
				{
					buffer,
					global::java.lang.Integer.valueOf(offset),
					global::java.lang.Integer.valueOf(ptrSize),
					global::java.lang.Boolean.valueOf(swap),
					cp,
					tls
				});
			}
			int num = offset;
			JmqiDC dC = ((JmqiSystemEnvironment)this.env).getDC();
			MQHeader mqHeader = this.getMqHeader();
			// The version is taken from the header so that getSize can throw for anything but
			// version 1 before a single byte is written.
			int version = mqHeader.getVersion();
			int size = MQIIH.getSize(this.env, version, ptrSize);
			// The length is set before the header is written so that the bytes written carry the
			// computed size. That is the common header size plus 52, which is also what
			// readBodyFromBuffer later expects to find.
			mqHeader.setStrucLength(size);
			// The common header goes first, and its returned end offset is the start of the
			// body.
			num = mqHeader.writeToBuffer(buffer, offset, ptrSize, swap, cp, tls);
			dC.writeMQField(this.lTermOverride, buffer, num, 8, cp, tls);
			num += 8;
			dC.writeMQField(this.mfsMapName, buffer, num, 8, cp, tls);
			num += 8;
			dC.writeMQField(this.replyToFormat, buffer, num, 8, cp, tls);
			num += 8;
			dC.writeMQField(this.authenticator, buffer, num, 8, cp, tls);
			num += 8;
			// Copies exactly sixteen bytes. A tranInstanceId shorter than sixteen bytes makes Array.Copy
			// throw, and any bytes beyond the sixteenth are ignored.
			global::System.Array.Copy(this.tranInstanceId, 0, buffer, num, 16);
			num += 16;
			// The fourth character is always a blank, whatever reserved value an earlier read saw.
			// A read followed by a write therefore does not preserve that byte.
			char[] value = new char[]
			{
				this.tranState,
				this.commitMode,
				this.securityScope,
				' '
			};
			int num2 = 4;
			// The four characters go out as one field of num2 bytes, matching the single 4-byte
			// read in readBodyFromBuffer.
			dC.writeMQField(new string(value), buffer, num, num2, cp, tls);
			num += num2;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.MQIIH", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", global::java.lang.Integer.valueOf(num));
			}
			// Returns the offset just past the last body byte, which is offset plus getSize. The
			// buffer must hold that many bytes from offset.
			return num;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int readFromBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.MQIIH", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new object[]
				{
					buffer,
					global::java.lang.Integer.valueOf(offset),
					global::java.lang.Integer.valueOf(ptrSize),
					global::java.lang.Boolean.valueOf(swap),
					cp,
					tls
				});
			}
			MQHeader mqHeader = this.getMqHeader();
			// The common header is read first, and the returned offset is where the body starts.
			int num = mqHeader.readFromBuffer(buffer, offset, ptrSize, swap, cp, tls);
			string strucId = mqHeader.getStrucId();
			// The id must match exactly, including its trailing blank. A mismatch fails with
			// reason 2148 before any body field changes, although the common header has already
			// been read by then.
			if (!strucId.Equals("IIH "))
			{
				JmqiException ex = new JmqiException(this.env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2148, null);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jmqi.MQIIH", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", ex);
				}
				throw ex;
			}
			// The struc length just read from the buffer is what readBodyFromBuffer checks
			// against, so this step must follow the header read.
			num = this.readBodyFromBuffer(buffer, num, ptrSize, swap, cp, tls);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.MQIIH", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", global::java.lang.Integer.valueOf(num));
			}
			return num;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void addFieldsToFormatter(JmqiStructureFormatter fmt)
		{
			// The common header's fields come first, then the body fields in buffer order. The
			// reserved character has no entry.
			this.getMqHeader().addFieldsToFormatter(fmt);
			fmt.add("lTermOverride", this.lTermOverride);
			fmt.add("mfsMapName", this.mfsMapName);
			fmt.add("replyToFormat", this.replyToFormat);
			fmt.add("authenticator", this.authenticator);
			fmt.add("tranInstanceId", this.tranInstanceId);
			fmt.add("tranState", tranState);
			fmt.add("commitMode", commitMode);
			fmt.add("securityScope", securityScope);
		}

		static MQIIH()
		{
			// Base-class static setup runs before the SCCS id is traced.
			AbstractMqHeaderStructure.InitializeStatics();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.MQIIH", "static", "SCCS id", MQIIH.sccsid3);
			}
		}
	}
}
