/*
 * Reads and writes a fixed-layout user identity record inside a byte buffer supplied by the
 * caller, starting at the offset given to the constructor. Each accessor works on one field at a
 * fixed position: a four-byte eyecatcher at 0, a 12-byte user identifier at 4, a 12-byte password
 * at 16, a 64-byte long user id at 28 and a 40-byte security id at 92. String fields pass through
 * Int32Codec with the caller's codepage. clearUIDStructure covers the eyecatcher, so it must come
 * before initEyecatcher and the setters, or it wipes what they wrote. A reader can call checkID
 * first to test whether the buffer starts with a recognised eyecatcher.
 */
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.system;
using com.ibm.msg.client.commonservices.trace;
using System;
using System.Runtime.CompilerServices;

namespace com.ibm.mq.jmqi.remote.rfp
{
	public class RfpUID : RfpStructure
	{
		/// <summary>Called to make this class's static initializer run first.</summary>
		public static void EnsureInitialized()
		{
		}

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/rfp/RfpUID.java";

		/// <summary>
		/// initEyecatcher writes this pattern; its bytes equal rfpUID_ID_ASCII, so a freshly
		/// stamped record passes checkID.
		/// </summary>
		private static byte[] rfpUID_ID;

		/// <summary>
		/// Together with rfpUID_ID_EBCDIC, these are the only two prefixes checkID accepts.
		/// </summary>
		private static byte[] rfpUID_ID_ASCII;

		private static byte[] rfpUID_ID_EBCDIC;

		private const int USER_IDENTIFIER_OFFSET = 4;

		private const int PASSWORD_OFFSET = 16;

		private const int LONG_USER_ID_OFFSET = 28;

		private const int USER_SECURITY_ID_OFFSET = 92;

		/// <summary>
		/// Bytes up to the end of the password field (16 + 12), the extent cleared when fapLevel is
		/// 4 or lower.
		/// </summary>
		public const int SIZE_FAP4 = 28;

		/// <summary>
		/// Bytes up to the end of the security id field (92 + 40), the extent cleared when fapLevel
		/// is above 4.
		/// </summary>
		public const int SIZE_CURRENT = 132;

		/// <summary>
		/// The base class stores the environment, buffer and offset and no bytes are touched here,
		/// so the buffer must already have room for every field the caller goes on to use.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RfpUID(JmqiEnvironment env, byte[] buffer, int offset) : base(env, buffer, offset)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void clearUIDStructure(int fapLevel)
		{
			// Example: fapLevel 4 clears only the first 28 bytes, leaving the long user id and
			// security id untouched; fapLevel 5 clears all 132.
			if (fapLevel <= 4)
			{
				Int32Codec.clear(buffer, offset, 28);
			}
			else
			{
				Int32Codec.clear(buffer, offset, 132);
			}
		}

		public virtual void initEyecatcher()
		{
			// Writes the pattern into bytes 0 to 3 of the record, the same bytes clearUIDStructure
			// covers, so clearing afterwards would erase it.
			Array.Copy(rfpUID_ID, 0, buffer, offset, rfpUID_ID.Length);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setUserIdentifier(string userIdentifier, JmqiCodepage cp, JmqiTls tls)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpUID", "setUserIdentifier(String,JmqiCodepage,JmqiTls)", userIdentifier, cp, tls);
			}
			// The user identifier is stored as given, like the long user id; a null value leaves
			// the field blank.
			Int32Codec.writeField(userIdentifier, buffer, offset + 4, 12, cp, tls);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpUID", "setUserIdentifier(String,JmqiCodepage,JmqiTls)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setPassword(string password, JmqiCodepage cp, JmqiTls tls)
		{
			if (Trace.isOn)
			{
				// A non-null password is masked in trace output; a null one is traced as null.
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpUID", "setPassword(String,JmqiCodepage,JmqiTls)", (password != null) ? "********" : password, cp, tls);
			}
			// Same 12-byte width as the user identifier and placed right after it; unlike the
			// other setters it passes a final true argument to writeField.
			Int32Codec.writeField(password, buffer, offset + 16, 12, cp, tls, true);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpUID", "setPassword(String,JmqiCodepage,JmqiTls)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setLongUserId(string longUserId, JmqiCodepage cp, JmqiTls tls)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpUID", "setLongUserId(String,JmqiCodepage,JmqiTls)", longUserId, cp, tls);
			}
			// 64-byte field that starts where the password ends and stops at 92, where the
			// security id begins.
			Int32Codec.writeField(longUserId, buffer, offset + 28, 64, cp, tls);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpUID", "setLongUserId(String,JmqiCodepage,JmqiTls)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setUserSecurityId(string userSecurityId, JmqiCodepage cp, JmqiTls tls)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpUID", "setUserSecurityId(String,JmqiCodepage,JmqiTls)", userSecurityId, cp, tls);
			}
			// Last field, bytes 92 to 131, so it needs the full SIZE_CURRENT layout and is not
			// cleared when fapLevel is 4 or lower.
			Int32Codec.writeField(userSecurityId, buffer, offset + 92, 40, cp, tls);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpUID", "setUserSecurityId(String,JmqiCodepage,JmqiTls)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getUserIdentifier(JmqiCodepage cp, JmqiTls tls)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpUID", "getUserIdentifier(JmqiCodepage,JmqiTls)", cp, tls);
			}
			string userIdentifier = Int32Codec.readField(buffer, offset + 4, 12, cp, tls);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpUID", "getUserIdentifier(JmqiCodepage,JmqiTls)", userIdentifier);
			}
			return userIdentifier;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getPassword(JmqiCodepage cp, JmqiTls tls)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpUID", "getPassword(JmqiCodepage,JmqiTls)", cp, tls);
			}
			string password = Int32Codec.readField(buffer, offset + 16, 12, cp, tls);
			if (Trace.isOn)
			{
				// The returned password is masked in trace output, just as setPassword does.
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpUID", "getPassword(JmqiCodepage,JmqiTls)", (password != null) ? "********" : password);
			}
			return password;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getLongUserId(JmqiCodepage cp, JmqiTls tls)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpUID", "getLongUserId(JmqiCodepage,JmqiTls)", cp, tls);
			}
			string longUserId = Int32Codec.readField(buffer, offset + 28, 64, cp, tls);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpUID", "getLongUserId(JmqiCodepage,JmqiTls)", longUserId);
			}
			return longUserId;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string readStringFromBuffer(JmqiCodepage cp, JmqiTls tls)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpUID", "readStringFromBuffer(JmqiCodepage,JmqiTls)", cp, tls);
			}
			// Returns the 40-byte field at 92 that setUserSecurityId writes; no other getter reads
			// it.
			string userSecurityId = Int32Codec.readField(buffer, offset + 92, 40, cp, tls);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpUID", "readStringFromBuffer(JmqiCodepage,JmqiTls)", userSecurityId);
			}
			return userSecurityId;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool checkID()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpUID", "checkID()");
			}
			// True only when all four leading bytes match one pattern in full, so a mix of bytes
			// from both patterns fails. At least four bytes must exist from offset.
			bool matches = (buffer[offset] == rfpUID_ID_ASCII[0] && buffer[offset + 1] == rfpUID_ID_ASCII[1] && buffer[offset + 2] == rfpUID_ID_ASCII[2] && buffer[offset + 3] == rfpUID_ID_ASCII[3]) || (buffer[offset] == rfpUID_ID_EBCDIC[0] && buffer[offset + 1] == rfpUID_ID_EBCDIC[1] && buffer[offset + 2] == rfpUID_ID_EBCDIC[2] && buffer[offset + 3] == rfpUID_ID_EBCDIC[3]);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpUID", "checkID()", matches);
			}
			return matches;
		}

		/// <summary>
		/// rfpUID_ID and rfpUID_ID_ASCII get separate arrays with equal contents, so changing one
		/// leaves the other as it was.
		/// </summary>
		static RfpUID()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jmqi.remote.rfp.RfpUID", "static", "SCCS id", sccsid);
			}
			rfpUID_ID = new byte[4]
			{
				85,
				73,
				68,
				32
			};
			rfpUID_ID_ASCII = new byte[4]
			{
				85,
				73,
				68,
				32
			};
			rfpUID_ID_EBCDIC = new byte[4]
			{
				228,
				201,
				196,
				64
			};
		}
	}
}
