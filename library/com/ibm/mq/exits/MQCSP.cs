/*
 * Converts connection security parameters (authentication type, user id and password) to and from
 * a byte buffer. getRequiredBufferSize gives the fixed part plus the encoded strings.
 * writeToBuffer lays down the fixed part and then appends the user bytes and the password bytes,
 * writing their offsets relative to the structure's start. readFromBuffer checks the eye-catcher,
 * reads those offsets and lengths back, and returns the furthest position it consumed. The
 * password is hidden in formatter output and, with the obscure overload, blanked in the written
 * copy.
 */
using System;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.system;
using com.ibm.mq.jmqi.@internal;

namespace com.ibm.mq.exits
{
	/// <summary>
	/// Security parameters of a connection: the authentication type and the user id and password
	/// that go with it. Byte form: "CSP ", version, authentication type, 4 reserved bytes, the
	/// user id pointer slot, its offset and length, the password pointer slot, its offset and
	/// length (integers 4 bytes, pointer slots ptrSize); the user id and the password follow the
	/// fixed part, at the offsets written.
	/// </summary>
	public class MQCSP : AbstractMqiStructure
	{
		private int version;
		private int authenticationType;
		private string cspUserId;
		private string cspPassword;

		public MQCSP(JmqiEnvironment env)
			: base(env)
		{
			// A new instance starts at version 1 with authentication type 0 and no user id or
			// password.
			version = 1;
			authenticationType = 0;
		}

		public static int getSizeV1(int ptrSize)
		{
			// Worked sizes: ptrSize 8 gives 16 + 8 + 8 + 8 + 8 = 48, and ptrSize 4 gives 40. The
			// 16 covers the eye-catcher, version, authentication type and reserved bytes.
			return 16 + ptrSize + 8 + ptrSize + 8;
		}

		public override int getVersion()
		{
			return version;
		}

		public override void setVersion(int version)
		{
			this.version = version;
		}

		public virtual int getAuthenticationType()
		{
			return authenticationType;
		}

		public virtual void setAuthenticationType(int authenticationType)
		{
			this.authenticationType = authenticationType;
		}

		public virtual string getCspUserId()
		{
			return cspUserId;
		}

		public virtual void setCspUserId(string cspUserId)
		{
			this.cspUserId = cspUserId;
		}

		public virtual string getCspPassword()
		{
			return cspPassword;
		}

		public virtual void setCspPassword(string cspPassword)
		{
			this.cspPassword = cspPassword;
		}

		public override int getSize(int ptrSize)
		{
			return getSizeV1(ptrSize);
		}

		public override int getRequiredBufferSize(int ptrSize, JmqiCodepage cp)
		{
			JmqiDC dc = ((JmqiSystemEnvironment) env).getDC();
			// Encodes with the same codepage as writeToBuffer, so the byte counts match what is
			// written. A null string adds nothing.
			int size = getSizeV1(ptrSize);
			if (cspUserId != null)
			{
				size += dc.getStrBytes(cspUserId, cp).Length;
			}
			if (cspPassword != null)
			{
				size += dc.getStrBytes(cspPassword, cp).Length;
			}
			return size;
		}

		public override int writeToBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.exits.MQCSP", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new object[] { buffer, java.lang.Integer.valueOf(offset), java.lang.Integer.valueOf(ptrSize), java.lang.Boolean.valueOf(swap), cp, tls });
			}
			JmqiDC dc = ((JmqiSystemEnvironment) env).getDC();
			// A null string becomes an empty array, so its offset and length are both written as
			// zero.
			byte[] userBytes = cspUserId == null ? new byte[0] : dc.getStrBytes(cspUserId, cp);
			byte[] passwordBytes = cspPassword == null ? new byte[0] : dc.getStrBytes(cspPassword, cp);
			int fixedSize = getSizeV1(ptrSize);
			int pos = offset;
			dc.writeMQField("CSP ", buffer, pos, 4, cp, tls);
			pos += 4;
			dc.writeI32(version, buffer, pos, swap);
			pos += 4;
			dc.writeI32(authenticationType, buffer, pos, swap);
			pos += 4;
			dc.clear(buffer, pos, 4);
			pos += 4;
			// Pointer slots are only zeroed; the strings are located by offset and length alone.
			dc.clear(buffer, pos, ptrSize);
			pos += ptrSize;
			// The user id sits right after the fixed part. With ptrSize 8 its offset is 48.
			dc.writeI32(userBytes.Length == 0 ? 0 : fixedSize, buffer, pos, swap);
			pos += 4;
			dc.writeI32(userBytes.Length, buffer, pos, swap);
			pos += 4;
			dc.clear(buffer, pos, ptrSize);
			pos += ptrSize;
			// The password follows the user bytes. A 5-byte user id with ptrSize 8 gives password
			// offset 53.
			dc.writeI32(passwordBytes.Length == 0 ? 0 : fixedSize + userBytes.Length, buffer, pos, swap);
			pos += 4;
			dc.writeI32(passwordBytes.Length, buffer, pos, swap);
			pos += 4;
			Array.Copy(userBytes, 0, buffer, pos, userBytes.Length);
			pos += userBytes.Length;
			Array.Copy(passwordBytes, 0, buffer, pos, passwordBytes.Length);
			pos += passwordBytes.Length;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.exits.MQCSP", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", java.lang.Integer.valueOf(pos));
			}
			// The returned position equals offset plus getRequiredBufferSize for the same
			// arguments.
			return pos;
		}

		/// <summary>Writes as above; with obscure set (the trace copy) the password bytes are cleared.</summary>
		public virtual int writeToBuffer(byte[] buffer, int offset, bool obscure, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
			// The password is the last thing written, so its bytes end exactly at the returned
			// position.
			int pos = writeToBuffer(buffer, offset, ptrSize, swap, cp, tls);
			if (obscure && cspPassword != null)
			{
				JmqiDC dc = ((JmqiSystemEnvironment) env).getDC();
				// Re-encodes the password only to learn its byte length, then zeroes that many
				// bytes back from the end.
				int length = dc.getStrBytes(cspPassword, cp).Length;
				dc.clear(buffer, pos - length, length);
			}
			return pos;
		}

		public override int readFromBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.exits.MQCSP", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new object[] { buffer, java.lang.Integer.valueOf(offset), java.lang.Integer.valueOf(ptrSize), java.lang.Boolean.valueOf(swap), cp, tls });
			}
			JmqiDC dc = ((JmqiSystemEnvironment) env).getDC();
			int pos = offset;
			string strucId = dc.readMQField(buffer, pos, 4, cp, tls);
			// Any other eye-catcher fails with MQRC_UNEXPECTED_ERROR before any field is changed.
			if (!"CSP ".Equals(strucId))
			{
				JmqiException ex = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, com.ibm.mq.constants.CMQC.MQRC_UNEXPECTED_ERROR, null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.exits.MQCSP", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", ex);
				}
				throw ex;
			}
			pos += 4;
			version = dc.readI32(buffer, pos, swap);
			pos += 4;
			authenticationType = dc.readI32(buffer, pos, swap);
			// Steps past the authentication type, the 4 reserved bytes and the user pointer slot.
			pos += 8 + ptrSize;
			int userOffset = dc.readI32(buffer, pos, swap);
			int userLength = dc.readI32(buffer, pos + 4, swap);
			// Steps past the user offset and length and the password pointer slot.
			pos += 8 + ptrSize;
			int passwordOffset = dc.readI32(buffer, pos, swap);
			int passwordLength = dc.readI32(buffer, pos + 4, swap);
			pos += 8;
			// Offsets are relative to the structure's start, hence offset is added. A zero length
			// reads back as null, so an empty string does not survive a round trip.
			cspUserId = userLength > 0 ? dc.readField(buffer, offset + userOffset, userLength, cp, tls) : null;
			cspPassword = passwordLength > 0 ? dc.readField(buffer, offset + passwordOffset, passwordLength, cp, tls) : null;
			// The strings may sit anywhere after the fixed part, so the end is the largest of the
			// fixed end and either string's end.
			pos = Math.Max(pos, Math.Max(offset + userOffset + userLength, offset + passwordOffset + passwordLength));
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.exits.MQCSP", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", java.lang.Integer.valueOf(pos));
			}
			return pos;
		}

		public override void addFieldsToFormatter(JmqiStructureFormatter fmt)
		{
			fmt.add("version", version);
			fmt.add("authenticationType", authenticationType);
			fmt.add("cspUserId", cspUserId);
			// Only whether a password is present shows in formatted output, never its value.
			fmt.add("cspPassword", cspPassword == null ? null : "********");
		}
	}
}
