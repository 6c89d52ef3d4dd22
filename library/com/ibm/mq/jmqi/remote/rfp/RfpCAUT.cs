/*
 * Lays a fixed 24-byte header over a caller-supplied byte buffer at a given offset and fills it
 * field by field. The header holds a four-byte eyecatcher, then five 32-bit integers: auth type,
 * user ID maximum length, password maximum length, user ID length and password length. The user ID
 * and password text are written after the header. Each setter writes straight into the inherited
 * buffer at offset plus a fixed displacement, so the calls can come in any order. The code does
 * not tie the length fields to the text written, so callers must keep them consistent.
 */
using System;

namespace com.ibm.mq.jmqi.remote.rfp
{
	public class RfpCAUT : RfpStructure
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		new public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/rfp/RfpCAUT.java";
		/// <summary>
		/// Four bytes that initEyecatcher copies into the structure's first bytes, assigned in the
		/// static constructor. rfpCAUT_ID_ASCII holds the same four values and rfpCAUT_ID_EBCDIC
		/// holds different ones.
		/// </summary>
		internal static byte[] rfpCAUT_ID;
		internal static byte[] rfpCAUT_ID_ASCII;
		internal static byte[] rfpCAUT_ID_EBCDIC;
		/// <summary>
		/// These are byte displacements from offset. The methods below repeat the same numbers as
		/// literals, so a layout change must update both.
		/// </summary>
		private const int AUTHTYPE_OFFSET = 4;
		private const int USERIDMAXLEN_OFFSET = 8;
		private const int PASSWDMAXLEN_OFFSET = 12;
		private const int USERIDLEN_OFFSET = 16;
		private const int PASSWORDLEN_OFFSET = 20;
		private const int USERID_OFFSET = 24;
		/// <summary>
		/// Size of the fixed part only; the user ID and password text run past it, starting at
		/// USERID_OFFSET.
		/// </summary>
		public const int SIZE_CURRENT = 24;
		
		/// <summary>
		/// Has no body, but calling it runs the static constructor first if it has not yet run,
		/// which builds the eyecatcher arrays.
		/// </summary>
		public static void PreloadType()
		{
		}
		
		/// <summary>
		/// Writes only bytes offset..offset+3, and the integer fields keep whatever the buffer
		/// already held until their setters run. Array.Copy throws ArgumentException if fewer than
		/// four bytes remain after offset.
		/// </summary>
		public virtual void initEyecatcher()
		{
			Array.Copy(rfpCAUT_ID, 0, buffer, offset, rfpCAUT_ID.Length);
		}
		
		public virtual void setAuthType(int authType, bool swap)
		{
			// The flag is round-tripped through an int and handed unchanged to Int32Codec; every
			// setter and getter below repeats this pattern.
			int swap2 = swap ? 1 : 0;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpCAUT", "setAuthType(int,boolean)", new object[]{java.lang.Integer.valueOf(authType), java.lang.Boolean.valueOf(swap2 != 0)});
			}
			// Example: with offset 100, the auth type occupies bytes 104–107.
			Int32Codec.writeI32(authType, buffer, offset + 4, swap2 != 0);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpCAUT", "setAuthType(int,boolean)");
			}
		}
		
		public virtual void setUserIDMaxLen(int userIDMaxLen, bool swap)
		{
			int swap2 = swap ? 1 : 0;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpCAUT", "setUserIDMaxLen(int,boolean)", new object[]{java.lang.Integer.valueOf(userIDMaxLen), java.lang.Boolean.valueOf(swap2 != 0)});
			}
			Int32Codec.writeI32(userIDMaxLen, buffer, offset + 8, swap2 != 0);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpCAUT", "setUserIDMaxLen(int,boolean)");
			}
		}
		
		public virtual void setPasswdMaxLen(int passwdMaxLen, bool swap)
		{
			int swap2 = swap ? 1 : 0;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpCAUT", "setPasswdMaxLen(int,boolean)", new object[]{java.lang.Integer.valueOf(passwdMaxLen), java.lang.Boolean.valueOf(swap2 != 0)});
			}
			Int32Codec.writeI32(passwdMaxLen, buffer, offset + 12, swap2 != 0);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpCAUT", "setPasswdMaxLen(int,boolean)");
			}
		}
		
		public virtual void setUserIDLen(int userIDLen, bool swap)
		{
			int swap2 = swap ? 1 : 0;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpCAUT", "setUserIDLen(int,boolean)", new object[]{java.lang.Integer.valueOf(userIDLen), java.lang.Boolean.valueOf(swap2 != 0)});
			}
			// Written independently of setUserId, so nothing here makes this length match the text
			// that is later written.
			Int32Codec.writeI32(userIDLen, buffer, offset + 16, swap2 != 0);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpCAUT", "setUserIDLen(int,boolean)");
			}
		}
		
		public virtual void setPasswordLen(int passwordLen, bool swap)
		{
			int swap2 = swap ? 1 : 0;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpCAUT", "setPasswordLen(int,boolean)", new object[]{java.lang.Integer.valueOf(passwordLen), java.lang.Boolean.valueOf(swap2 != 0)});
			}
			Int32Codec.writeI32(passwordLen, buffer, offset + 20, swap2 != 0);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpCAUT", "setPasswordLen(int,boolean)");
			}
		}
		
		public virtual void setUserId(string userID, com.ibm.mq.jmqi.system.JmqiCodepage cp, com.ibm.mq.jmqi.system.JmqiTls tls)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "setUserId(String, JmqiCodepage, JmqiTls)", userID);
			}
			// Writes the text at offset+24 through the supplied code page, using its character
			// count as the field length. A null userID throws NullReferenceException at the Length
			// call, after any trace output.
			Int32Codec.writeMQField(userID, buffer, offset + 24, (userID).Length, cp, tls);
		}
		
		public virtual void setPassword(string password, int passwdOffset, com.ibm.mq.jmqi.system.JmqiCodepage cp, com.ibm.mq.jmqi.system.JmqiTls tls)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				// Traces a fixed mask in place of the argument, so the password text does not
				// reach the trace.
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "setPassword(String, JmqiCodepage, JmqiTls)", "********");
			}
			// Password text starts passwdOffset bytes after the user ID start. For example,
			// passwdOffset 12 with offset 100 puts it at byte 136.
			Int32Codec.writeMQField(password, true, buffer, offset + 24 + passwdOffset, (password).Length, cp, tls);
		}
		static RfpCAUT()
		{
			// Runs the base structure's initialisation before this type's eyecatcher arrays are
			// assigned.
			RfpStructure.EnsureStructureInitialized();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.remote.rfp.RfpCAUT", "static", "SCCS id", sccsid);
			}
			rfpCAUT_ID = new byte[]{67, 65, 85, 84};
			rfpCAUT_ID_ASCII = new byte[]{67, 65, 85, 84};
			rfpCAUT_ID_EBCDIC = new byte[]{195, 193, 228, 227};
		}
		
		/// <summary>
		/// Passes all three arguments to the base constructor; the methods then use the inherited
		/// buffer and offset.
		/// </summary>
		public RfpCAUT(com.ibm.mq.jmqi.JmqiEnvironment env, byte[] buffer, int offset) : base(env, buffer, offset)
		{
		}
	}
}
