/*
 * Holds a fixed 104-byte binary header that goes in front of protected message data, and converts
 * it between separate fields and bytes. The default constructor fills in defaults and a private
 * copy of the four-byte structure ID that the static constructor builds. The qop constructor then
 * picks the protection type. The byte-array constructor instead overwrites every field from a
 * buffer, checks the ID, and swaps integer byte order when the encoding byte marks reversed order.
 * The setters pad or cut the fixed-width text fields, and toByteArray writes the fields in the
 * same order the parser reads them.
 */
using System;
using System.Runtime.Serialization;

namespace com.ibm.mq.ese.core
{
	[Serializable]
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "java.io.Serializable" })]
	public class AMBIHeader : java.lang.Object, java.io.Serializable.__Interface, ISerializable
	{
		public static void EnsureInitialized()
		{
		}

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82, 5724-Z94 (c) Copyright IBM Corp. 2010, 2011, 2012 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/core/AMBIHeader.java";
		
		private const long serialVersionUID = 2513958014915913449L;
		
		// The serialized layout by byte offset is: structid 0-3, versionMajor 4, versionMinor 5,
		// headerEncoding 6, dynamicQueueInfo 7, then six 4-byte ints at offsets 8, 12, 16, 20, 24
		// and 28, then origFormat 32-39, flag 40-47, reserved 48-55 and dynamicQueueName 56-103.
		protected internal byte[] structid;
		
		protected internal byte versionMajor;
		
		protected internal byte versionMinor;
		
		// When this holds AMBI_HEADER_ENCODING_REVERSED (2), the byte-array constructor byte-swaps
		// the six int fields after reading them; any other value leaves them as read, high byte
		// first.
		protected internal byte headerEncoding;
		
		protected internal byte dynamicQueueInfo;
		
		protected internal int headerSize;
		
		protected internal int dataOffset;
		
		protected internal int protType;
		
		protected internal int headerCCSID;
		
		protected internal int origSize;
		
		protected internal int reserved1;
		
		protected internal byte[] origFormat;
		
		// isNullMessage reads only the first byte of this array; setFlag replaces the whole array
		// reference.
		protected internal byte[] flag;
		
		protected internal byte[] reserved;
		
		// 48 bytes wide; setPolicyname also writes here, through the string overload of
		// setDynamicQueueName.
		protected internal byte[] dynamicQueueName;
		
		// These two values are the protType values that the qop constructor picks: qop 2 gives 8
		// and qop 1 gives 4.
		public const byte AMBI_HEADER_QOP_SEAL = 8;
		
		public const byte AMBI_HEADER_QOP_SIGN = 4;
		
		public const byte AMBI_HEADER_NULL_MSG_FLAG = 1;
		
		public const int AMBI_HEADER_DYNAMIC_Q_LENGTH = 48;
		
		public const byte AMBI_HEADER_ENCODING_REVERSED = 2;
		
		public const byte AMBI_HEADER_DEFAULT_ENCODING = 1;
		
		public const byte AMBI_HEADER_VERSION_MINOR = 0;
		
		public const byte AMBI_HEADER_VERSION_MAJOR = 2;
		
		public const int AMBI_HEADER_DEFAULT_CCSID = 1208;
		
		public const int AMBI_HEADER_STRUCTID_LENGTH = 4;
		
		public const int AMBI_HEADER_DEFAULT_FIELD_LENGTH = 8;
		
		// 104 = 4 (ID) + 4 single bytes + 6 ints × 4 + 8 + 8 + 8 + 48; the byte-array constructor
		// rejects any buffer of another length.
		public const int AMBI_HEADER_SIZE = 104;

		// Filled once in the static constructor; the default constructor copies from it and
		// verifyHeaderID compares against it.
		internal static byte[] StructIdTemplate;
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		
		public static byte[] AMBI_HEADER_STRUCTID
		{
			[global::IKVM.Attributes.HideFromJavaAttribute]
			get
			{
				// Returns the shared template array itself, not a copy, so writing into it changes
				// the ID that new headers copy and that verifyHeaderID checks.
				return StructIdTemplate;
			}
		}
		
		public virtual int getHeaderCCSID()
		{
			return headerCCSID;
		}
		
		public virtual byte[] getOrigFormatData()
		{
			return origFormat;
		}
		
		[System.Obsolete]
		public virtual byte[] getDynamicQueueNameData()
		{
			return dynamicQueueName;
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[]{160, 203, 102, 42, 198, 98, 101, 98, 98, 131, 113})]
		public virtual void  setOrigFormat(byte[] format)
		{
			// Fills all 8 bytes with spaces first, so a shorter format stays space-padded; for
			// example, a 3-byte format leaves bytes 3 to 7 as spaces. Input longer than 8 bytes is
			// cut to 8.
			int i = 0;
			while (true)
			{
				if (i < 8)
				{
					origFormat[i] = (byte) ' ';
					i++;
					continue;
				}
				break;
			}
			if (format.Length > 8)
			{
				i = 8;
			}
			else
			{
				i = format.Length;
			}
			global::IKVM.Runtime.ByteCodeHelper.arraycopy_primitive_1(format, 0, origFormat, 0, i);
		}

		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[]{162, 33, 103, 42, 166, 98, 102, 99, 98, 131, 113})]
		public virtual void  setDynamicQueueName(byte[] s)
		{
			// Same pad-then-copy as setOrigFormat, but over 48 bytes: every byte becomes a space,
			// then at most 48 bytes of s are copied from index 0.
			int i = 0;
			while (true)
			{
				if (i < 48)
				{
					dynamicQueueName[i] = (byte) ' ';
					i++;
					continue;
				}
				break;
			}
			if (s.Length > 48)
			{
				i = 48;
			}
			else
			{
				i = s.Length;
			}
			global::IKVM.Runtime.ByteCodeHelper.arraycopy_primitive_1(s, 0, dynamicQueueName, 0, i);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[]{109, 136, 172, 102, 47, 198, 103, 135, 103, 103, 104, 168, 103, 107, 103, 103, 108, 108, 108, 109})]
		public AMBIHeader()
		{
			// Each instance gets its own 4-byte array, copied from the template, so changing one
			// header's ID does not touch the template.
			structid = new byte[4];
			int i = 0;
			while (true)
			{
				if (i < 4)
				{
					structid[i] = StructIdTemplate[i];
					i++;
					continue;
				}
				break;
			}
			versionMajor = 2;
			versionMinor = 0;
			dynamicQueueInfo = 0;
			headerEncoding = 1;
			// By default the data offset equals the header size, 104.
			headerSize = 104;
			dataOffset = 104;
			// The default protection type is 4, the sign value; the qop constructor may replace it
			// with 8.
			protType = 4;
			headerCCSID = 1208;
			origSize = 0;
			reserved1 = 0;
			origFormat = new byte[8];
			flag = new byte[8];
			reserved = new byte[8];
			dynamicQueueName = new byte[48];
		}
		
		public virtual void  setProtType(int prot)
		{
			protType = prot;
		}

		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[]{160, 168, 102, 108, 2, 230, 69})]
		public static bool verifyHeaderID(byte[] id)
		{
			// Compares only indexes 0 to 3, so extra bytes are ignored, and an array shorter than
			// 4 throws on indexing. It returns false at the first mismatch.
			int i = 0;
			while (true)
			{
				if (i >= 4)
				{
					break;
				}
				if (id[i] != StructIdTemplate[i])
				{
					return false;
				}
				i++;
			}
			return true;
		}
		
		private int convertInt(int a)
		{
			// Reverses the four bytes of a. For example, 0x68000000 becomes 0x00000068 = 104. The
			// & 255 on the first term drops the sign bits that >> copies in when the top byte is
			// 0x80 or above.
			return ((((a >> 24) & 255)) | ((a << 24))) | ((a << 8) & 16711680) | ((a >> 8) & 65280);
		}
		
		[System.Obsolete]
		private string getStringFromByteFormat()
		{
			// Returns "NONE" whatever the header holds; getJMSFormat passes this value straight
			// through.
			return "NONE";
		}
		
		[System.Obsolete]
		private byte getByteFromStringFormat(System.String orig)
		{
			// Ignores orig and always yields 6.
			int b = AMBI_JMSMESSAGE_TYPE_NONE_BYTE;
			return (byte) b;
		}
		
		[System.Obsolete]
		private const byte AMBI_JMSMESSAGE_TYPE_NONE_BYTE = 6;
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.UnsupportedEncodingException" })]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[]{162, 16, 98, 106, 99, 98, 135, 123})]
		public virtual void  setDynamicQueueName(System.String s)
		{
			int length;
			// Unlike the byte[] overload, this one does not pad with spaces first, so bytes past
			// the copied length keep their earlier contents. The copy count is the character count
			// (capped at 48), and UTF-8 gives at least one byte per char, so the source array is
			// always long enough.
			if (java.lang.String.instancehelper_length(s) > 48)
			{
				length = 48;
			}
			else
			{
				length = java.lang.String.instancehelper_length(s);
			}
			global::IKVM.Runtime.ByteCodeHelper.arraycopy_primitive_1(java.lang.String.instancehelper_getBytes(s, "UTF8"), 0, dynamicQueueName, 0, length);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[]{160, 79, 104, 100, 103, 102, 103, 98, 144})]
		public AMBIHeader(int qop):this()
		{
			// Maps qop 2 to protType 8 and qop 1 to protType 4; any other value throws
			// IllegalArgumentException after the default constructor has already run.
			if (qop == 2)
			{
				setProtType(8);
			}
			else if (qop == 1)
			{
				setProtType(4);
			}
			else
			{
				System.String message = "qop";
				throw new java.lang.IllegalArgumentException(message);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "com.ibm.mq.ese.core.IncorrectHeaderException" })]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[]{160, 100, 136, 102, 112, 135, 103, 135, 112, 101, 113, 136, 109, 109, 109, 109, 108, 108, 108, 108, 108, 108, 112, 101, 113, 136, 112, 101, 113, 136, 112, 101, 113, 136, 113, 102, 113, 251, 69, 226, 61, 97, 113, 200, 109, 113, 200, 106, 114, 114, 114, 114, 114, 146})]
		public AMBIHeader(byte[] b):this()
		{
			// The length is checked before any reading, so every read below has its full width
			// available.
			if (b.Length != 104)
			{
				IncorrectHeaderException e_0 = new IncorrectHeaderException(com.ibm.mq.ese.nls.AmsErrorMessages.ok);
				throw e_0;
			}
			java.io.ByteArrayInputStream bin = new java.io.ByteArrayInputStream(b);
			java.io.DataInputStream din = new java.io.DataInputStream(bin);
			
			try
			{
				// Overwrites the ID that the default constructor copied in; the check against the
				// template comes only after every field is read.
				int res = din.read(structid, 0, 4);
				if (res != 4)
				{
					IncorrectHeaderException e_1 = new IncorrectHeaderException(com.ibm.mq.ese.nls.AmsErrorMessages.ok);
					throw e_1;
				}
				
				versionMajor = din.readByte();
				versionMinor = din.readByte();
				headerEncoding = din.readByte();
				dynamicQueueInfo = din.readByte();
				// DataInputStream.readInt reads high byte first; little-endian headers are
				// corrected further down.
				headerSize = din.readInt();
				dataOffset = din.readInt();
				protType = din.readInt();
				headerCCSID = din.readInt();
				origSize = din.readInt();
				reserved1 = din.readInt();
				res = din.read(origFormat, 0, 8);
				if (res != 8)
				{
					IncorrectHeaderException e_2 = new IncorrectHeaderException(com.ibm.mq.ese.nls.AmsErrorMessages.ok);
					throw e_2;
				}
				
				res = din.read(flag, 0, 8);
				if (res != 8)
				{
					IncorrectHeaderException e_3 = new IncorrectHeaderException(com.ibm.mq.ese.nls.AmsErrorMessages.ok);
					throw e_3;
				}
				
				res = din.read(reserved, 0, 8);
				if (res != 8)
				{
					IncorrectHeaderException e_4 = new IncorrectHeaderException(com.ibm.mq.ese.nls.AmsErrorMessages.ok);
					throw e_4;
				}
				
				res = din.read(dynamicQueueName, 0, 48);
				if (res != 48)
				{
					IncorrectHeaderException e_5 = new IncorrectHeaderException(com.ibm.mq.ese.nls.AmsErrorMessages.ok);
					throw e_5;
				}
			}
			catch (System.Exception __e)
			{
				// Exceptions that map to a Java exception, including the IncorrectHeaderException
				// thrown above, become a new IncorrectHeaderException; the null case rethrows the
				// original unchanged.
				switch (global::IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(__e, global::IKVM.Runtime.ByteCodeHelper.MapFlags.Unused))
				{
					
					case null: 
						
						throw;
					
					default: 
						
						IncorrectHeaderException e_6 = new IncorrectHeaderException(com.ibm.mq.ese.nls.AmsErrorMessages.ok);
						throw e_6;
					
				}
			}
			
			// A 104-byte buffer with the wrong first four bytes passes every read above and is
			// rejected only here.
			if (!verifyHeaderID(structid))
			{
				IncorrectHeaderException e_4 = new IncorrectHeaderException(com.ibm.mq.ese.nls.AmsErrorMessages.ok);
				throw e_4;
			}
			// Only the six ints are swapped; the single bytes and byte arrays have no byte order.
			// For example, a headerSize read as 0x68000000 becomes 104.
			if ((headerEncoding == AMBI_HEADER_ENCODING_REVERSED))
			{
				headerSize = convertInt(headerSize);
				dataOffset = convertInt(dataOffset);
				protType = convertInt(protType);
				headerCCSID = convertInt(headerCCSID);
				origSize = convertInt(origSize);
				reserved1 = convertInt(reserved1);
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[]{160, 183, 108})]
		public virtual System.String getOrigFormat()
		{
			// Uses the Java String(byte[]) constructor, so the bytes are decoded with the platform
			// default charset, and the space padding stays in the result.
			return java.lang.String.newhelper(origFormat);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Obsolete]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[]{160, 224, 108})]
		public virtual System.String getDynamicQueueName()
		{
			// Returns all 48 bytes, including padding or any bytes left unchanged by a shorter
			// string write.
			return java.lang.String.newhelper(dynamicQueueName);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "com.ibm.mq.ese.core.AMBIException" })]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[]{160, 246, 104, 110, 109, 109, 109, 141, 135, 108, 108, 108, 108, 108, 108, 110, 110, 110, 223, 5, 226, 61, 97, 112, 135, 103})]
		public virtual byte[] toByteArray()
		{
			// The first eight bytes go straight into bout; the DataOutputStream wraps the same
			// buffer, so the ints and arrays follow them in order.
			java.io.ByteArrayOutputStream bout = new java.io.ByteArrayOutputStream(104);
			bout.write(structid, 0, 4);
			bout.write(versionMajor);
			bout.write(versionMinor);
			bout.write(headerEncoding);
			bout.write(dynamicQueueInfo);
			java.io.DataOutputStream dout = new java.io.DataOutputStream(bout);
			
			try
			{
				// The ints are always written high byte first, whatever headerEncoding holds.
				dout.writeInt(headerSize);
				dout.writeInt(dataOffset);
				dout.writeInt(protType);
				dout.writeInt(headerCCSID);
				dout.writeInt(origSize);
				dout.writeInt(reserved1);
				dout.write(origFormat, 0, 8);
				dout.write(flag, 0, 8);
				dout.write(reserved, 0, 8);
				dout.write(dynamicQueueName, 0, 48);
			}
			catch (System.Exception __e)
			{
				// Mapped Java exceptions from the writes become AMBIException; the null case
				// rethrows the original.
				switch (global::IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(__e, global::IKVM.Runtime.ByteCodeHelper.MapFlags.Unused))
				{
					
					case null: 
						
						throw;
					
					default: 
						
						AMBIException e = new AMBIException(com.ibm.mq.ese.nls.AmsErrorMessages.oo);
						throw e;
					
				}
			}
			return bout.toByteArray();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[]{161, 22, 98, 107, 102, 48, 166, 108, 110, 108, 110, 108, 110, 108, 110, 108, 109, 108, 109, 108, 109, 108, 109, 108, 109, 108, 109, 108, 102, 48, 198, 108, 102, 48, 198, 108, 102, 48, 198, 108, 103, 48, 166})]
		public override System.String toString()
		{
			// Builds a text dump that labels each field. Each byte-array entry is appended as one
			// char per byte.
			java.lang.StringBuffer returnString = new java.lang.StringBuffer("structid ");
			int i = 0;
			while (true)
			{
				if (i >= 4)
				{
					break;
				}
				// Casting through sbyte makes bytes 128 to 255 negative, and they turn into chars
				// from 0xFF80 up, not 0x80 to 0xFF.
				returnString.append((char) (sbyte) structid[i]);
				i++;
			}
			returnString.append(" versionMajor ");
			returnString.append((sbyte)versionMajor);
			returnString.append("versionMinor ");
			returnString.append((sbyte)versionMinor);
			returnString.append("headerEncoding ");
			returnString.append((sbyte)headerEncoding);
			returnString.append("dynamicQueueInfo ");
			returnString.append((sbyte)dynamicQueueInfo);
			returnString.append("headerSize ");
			returnString.append(headerSize);
			returnString.append("dataOffset ");
			returnString.append(dataOffset);
			returnString.append("protType ");
			returnString.append(protType);
			returnString.append("headerCCSID ");
			returnString.append(headerCCSID);
			returnString.append("origSize ");
			returnString.append(origSize);
			returnString.append("reserved1 ");
			returnString.append(reserved1);
			returnString.append("origFormat ");
			i = 0;
			while (true)
			{
				if (i >= 8)
				{
					break;
				}
				returnString.append((char) (sbyte) origFormat[i]);
				i++;
			}
			returnString.append(" flag ");
			i = 0;
			while (true)
			{
				if (i >= 8)
				{
					break;
				}
				returnString.append((char) (sbyte) flag[i]);
				i++;
			}
			returnString.append(" reserved ");
			i = 0;
			while (true)
			{
				if (i >= 8)
				{
					break;
				}
				returnString.append((char) (sbyte) reserved[i]);
				i++;
			}
			returnString.append(" dynamicQueueName ");
			i = 0;
			while (true)
			{
				if (i >= 48)
				{
					break;
				}
				returnString.append((char) (sbyte) dynamicQueueName[i]);
				i++;
			}
			
			return returnString.toString();
		}
		
		public virtual byte getHeaderEncoding()
		{
			return headerEncoding;
		}
		
		public virtual byte getDynamicQueueInfo()
		{
			return dynamicQueueInfo;
		}
		
		public virtual int getHeaderSize()
		{
			return headerSize;
		}
		
		public virtual int getDataOffset()
		{
			return dataOffset;
		}
		
		public virtual int getProtType()
		{
			return protType;
		}
		
		public virtual int getOrigSize()
		{
			return origSize;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(506)]
		public virtual System.String getJMSFormat()
		{
			// Always "NONE", because getStringFromByteFormat ignores the header contents.
			return getStringFromByteFormat();
		}
		
		public virtual byte getVersionMajor()
		{
			return versionMajor;
		}
		
		public virtual byte getVersionMinor()
		{
			return versionMinor;
		}
		
		public virtual void  setHeaderEncoding(byte encoding)
		{
			// The trip through sbyte and back leaves the byte value exactly as passed.
			int enc = (sbyte)encoding;
			headerEncoding = (byte) enc;
		}
		
		public virtual void  setDynamicQueueInfo(byte a)
		{
			int enc = (sbyte)a;
			dynamicQueueInfo = (byte) enc;
		}
		
		public virtual void  setHeaderSize(int a)
		{
			headerSize = a;
		}
		
		public virtual void  setDataOffset(int a)
		{
			dataOffset = a;
		}

		public virtual void  setOrigSize(int a)
		{
			origSize = a;
		}
		
		public virtual void  setHeaderCCSID(int a)
		{
			headerCCSID = a;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.UnsupportedEncodingException" })]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[]{161, 239, 102, 42, 198, 98, 105, 98, 98, 135, 123})]
		public virtual void  setOrigFormat(System.String s)
		{
			// Pads all 8 bytes with spaces, then copies the first min(character count, 8) bytes of
			// the UTF-8 encoding. For example, "AB" leaves bytes 2 to 7 as spaces.
			int i = 0;
			while (true)
			{
				if (i < 8)
				{
					origFormat[i] = (byte) ' ';
					i++;
					continue;
				}
				break;
			}
			if (java.lang.String.instancehelper_length(s) > 8)
			{
				i = 8;
			}
			else
			{
				i = java.lang.String.instancehelper_length(s);
			}
			global::IKVM.Runtime.ByteCodeHelper.arraycopy_primitive_1(java.lang.String.instancehelper_getBytes(s, "UTF8"), 0, origFormat, 0, i);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[]{162, 4, 112})]
		public virtual void  setJMSFormat(System.String s)
		{
			// Always stores 6 in reserved[0], because getByteFromStringFormat ignores s.
			reserved[0] = getByteFromStringFormat(s);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.UnsupportedEncodingException" })]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[]{162, 55, 105})]
		public virtual void  setPolicyname(System.String name)
		{
			// The policy name shares the dynamicQueueName bytes, with the string overload's rules:
			// no space padding, and at most 48 bytes copied.
			setDynamicQueueName(name);
		}
		
		public virtual void  setFlag(byte[] newFlag)
		{
			// Stores the caller's array itself, so later changes to it show up in toByteArray,
			// toString and isNullMessage.
			flag = newFlag;
		}
		
		public virtual byte[] getFlag()
		{
			return flag;
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(753)]
		public virtual bool isNullMessage()
		{
			// True only when flag is non-null and its first byte is 1 (AMBI_HEADER_NULL_MSG_FLAG);
			// the other flag bytes are not checked.
			return ((flag != null && flag[0] == AMBI_HEADER_NULL_MSG_FLAG)?1:0) != 0;
		}

		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[]{159, 185, 103, 249, 160, 97})]
		static AMBIHeader()
		{
			// Records the sccsid when tracing is on, then builds the template that every instance
			// copies and that verifyHeaderID compares against.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.ese.core.AMBIHeader", "static", "SCCS id", sccsid);
			}
			StructIdTemplate = new byte[]{ 80, 68, 77, 81 };
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		[System.Security.SecurityCritical]
		protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Hands all field data to the IKVM serialization helper, which stores the object's
			// Java-side state in info.
			ikvm.@internal.Serialization.writeObject(this, info);
		}

		void ISerializable.GetObjectData(SerializationInfo p0, StreamingContext p1)
		{
			// The explicit interface method forwards to the protected virtual method, so a
			// subclass override is used for ISerializable calls as well.
			this.GetObjectData(p0, p1);
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected AMBIHeader(SerializationInfo info, StreamingContext context)
		{
			// Does not chain to the default constructor; the field values come only from what
			// readObject restores from info.
			ikvm.@internal.Serialization.readObject(this, info);
		}
	}
}
