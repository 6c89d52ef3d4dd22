/*
 * Holds the TLS configuration structure and converts it to and from a fixed 528-byte layout that
 * depends on neither pointer size nor version. writeToBuffer and readFromBuffer step through the
 * same fields in the same order and return the position after the last one; equals and hashCode
 * let two configurations be compared by value.
 */
using System;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi.@internal;
using com.ibm.mq.jmqi.system;

namespace com.ibm.mq.jmqi
{
	/// <summary>
	/// TLS configuration options of a connection: the key repository, the cryptographic hardware
	/// string, the number of bytes after which the session key is renewed (0: never) and whether
	/// only FIPS certified ciphers may be used (1) or not (0). Byte form: "SCO ", version, key
	/// repository (256), crypto hardware (256), key reset count and FIPS required (integers 4
	/// bytes).
	/// </summary>
	public class MQSCO : AbstractMqiStructure
	{
		private const int SIZEOF_KEY_REPOSITORY = 256; // Value assigned here
		private const int SIZEOF_CRYPTO_HARDWARE = 256; // Value assigned here

		private int version;
		private string keyRepository;
		private string cryptoHardware;
		private int keyResetCount;
		private int fipsRequired;

		protected internal MQSCO(JmqiEnvironment env)
			: base(env)
		{
			// Empty strings rather than null, so a structure written before any setter has text
			// for both fixed-width fields; keyResetCount and fipsRequired start at 0.
			version = 1;
			keyRepository = "";
			cryptoHardware = "";
		}

		private static int getSizeV1()
		{
			// The first 8 is the identifier plus version and the trailing 8 the two integers: 8 +
			// 256 + 256 + 8 = 528 bytes.
			return 8 + SIZEOF_KEY_REPOSITORY + SIZEOF_CRYPTO_HARDWARE + 8;
		}

		// The layout written here has no fields past version 1's: each later version has the same size.
		public static int getSizeV2(JmqiEnvironment env, int ptrSize)
		{
			return getSizeV1();
		}

		public static int getSizeV3(JmqiEnvironment env, int ptrSize)
		{
			return getSizeV1();
		}

		public static int getSizeV4(JmqiEnvironment env, int ptrSize)
		{
			return getSizeV1();
		}

		public override int getVersion()
		{
			return version;
		}

		public override void setVersion(int version)
		{
			// The version is stored and written as given; it changes neither the size nor the
			// layout.
			this.version = version;
		}

		public virtual string getKeyRepository()
		{
			return keyRepository;
		}

		public virtual void setKeyRepository(string keyRepository)
		{
			this.keyRepository = keyRepository;
		}

		public virtual string getCryptoHardware()
		{
			return cryptoHardware;
		}

		public virtual void setCryptoHardware(string cryptoHardware)
		{
			this.cryptoHardware = cryptoHardware;
		}

		public virtual int getKeyResetCount()
		{
			return keyResetCount;
		}

		public virtual void setKeyResetCount(int keyResetCount)
		{
			this.keyResetCount = keyResetCount;
		}

		public virtual int getFipsRequired()
		{
			return fipsRequired;
		}

		public virtual void setFipsRequired(int fipsRequired)
		{
			this.fipsRequired = fipsRequired;
		}

		public override bool equals(object obj)
		{
			MQSCO other = obj as MQSCO;
			if (other == null)
			{
				return false;
			}
			// string.Equals is the static form, so two null strings compare equal without
			// throwing.
			return version == other.version && string.Equals(keyRepository, other.keyRepository) && string.Equals(cryptoHardware, other.cryptoHardware)
				&& keyResetCount == other.keyResetCount && fipsRequired == other.fipsRequired;
		}

		public override int hashCode()
		{
			// Uses only part of what equals compares, which keeps equal objects at equal hashes.
			// Example: null repository, keyResetCount 2, fipsRequired 1 gives 0*31 + 14 + 1 = 15.
			return (keyRepository == null ? 0 : keyRepository.GetHashCode()) * 31 + keyResetCount * 7 + fipsRequired;
		}

		public override int getSize(int ptrSize)
		{
			return getSizeV1();
		}

		/// <summary>
		/// Fixed-width strings make the codepage irrelevant to the size.
		/// </summary>
		public override int getRequiredBufferSize(int ptrSize, JmqiCodepage cp)
		{
			return getSizeV1();
		}

		public override int writeToBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
			JmqiDC dc = ((JmqiSystemEnvironment) env).getDC();
			int pos = offset;
			// ptrSize is unused because there are no pointer fields. The result is offset + 528,
			// and since 528 is a multiple of both 4 and 8, no padding follows.
			dc.writeMQField("SCO ", buffer, pos, 4, cp, tls);
			pos += 4;
			dc.writeI32(version, buffer, pos, swap);
			pos += 4;
			dc.writeMQField(keyRepository, buffer, pos, SIZEOF_KEY_REPOSITORY, cp, tls);
			pos += SIZEOF_KEY_REPOSITORY;
			dc.writeMQField(cryptoHardware, buffer, pos, SIZEOF_CRYPTO_HARDWARE, cp, tls);
			pos += SIZEOF_CRYPTO_HARDWARE;
			dc.writeI32(keyResetCount, buffer, pos, swap);
			pos += 4;
			dc.writeI32(fipsRequired, buffer, pos, swap);
			pos += 4;
			return pos;
		}

		public override int readFromBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
			JmqiDC dc = ((JmqiSystemEnvironment) env).getDC();
			int pos = offset;
			string strucId = dc.readMQField(buffer, pos, 4, cp, tls);
			// Checked before any assignment, so a wrong identifier leaves the fields untouched and
			// raises JmqiException with MQCC_FAILED and MQRC_UNEXPECTED_ERROR.
			if (!"SCO ".Equals(strucId))
			{
				JmqiException ex = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, com.ibm.mq.constants.CMQC.MQRC_UNEXPECTED_ERROR, null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jmqi.MQSCO", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", ex);
				}
				throw ex;
			}
			pos += 4;
			// Stored as read; it does not change how many bytes follow.
			version = dc.readI32(buffer, pos, swap);
			pos += 4;
			keyRepository = dc.readMQField(buffer, pos, SIZEOF_KEY_REPOSITORY, cp, tls);
			pos += SIZEOF_KEY_REPOSITORY;
			cryptoHardware = dc.readMQField(buffer, pos, SIZEOF_CRYPTO_HARDWARE, cp, tls);
			pos += SIZEOF_CRYPTO_HARDWARE;
			keyResetCount = dc.readI32(buffer, pos, swap);
			pos += 4;
			fipsRequired = dc.readI32(buffer, pos, swap);
			pos += 4;
			return pos;
		}

		public override void addFieldsToFormatter(JmqiStructureFormatter fmt)
		{
			// Used by the base class's toString forms; every stored field appears.
			fmt.add("version", version);
			fmt.add("keyRepository", keyRepository);
			fmt.add("cryptoHardware", cryptoHardware);
			fmt.add("keyResetCount", keyResetCount);
			fmt.add("fipsRequired", fipsRequired);
		}
	}
}
