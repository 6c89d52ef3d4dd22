/*
 * Holds an XA transaction identifier and moves it to and from a flat byte buffer. The identifier
 * is made of a format number, a global transaction id and a branch qualifier. Callers size a
 * buffer with allocateBuffer, which gives each identifier a fixed 152-byte slot. The static
 * writeToBuffer packs any Xid at an offset, and readFromBuffer on an instance unpacks one back
 * into its own fields. Both use the same layout: three 32-bit integers (format id, id length,
 * qualifier length) handled by the environment's data converter with the caller's swap flag, then
 * the raw id bytes, then the qualifier bytes.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
namespace com.ibm.mq.jmqi
{
	using Trace = com.ibm.msg.client.commonservices.trace.Trace;
	[Implements(new string[] {"javax.transaction.xa.Xid"})]
	public class JmqiXid:JmqiObject, javax.transaction.xa.Xid
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM " + "5724-H72, 5655-R36, 5724-L26, 5655-L82 " + "               " + " (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. " + "US Government Users Restricted Rights - Use, duplication or " + "disclosure restricted by GSA ADP Schedule Contract with " + "IBM Corp.";
		public const string sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/" + "com/ibm/mq/jmqi/JmqiXid.java";
		
		/// <summary>Size of a formatId in bytes. </summary>
		private const int SIZEOF_FORMAT_ID = 4;
		/// <summary>Size of a globalTransactionIdLength in bytes. </summary>
		private const int SIZEOF_GLOBAL_TRANSACTION_ID_LENGTH = 4;
		/// <summary>Size of a branchQualifierLength in bytes. </summary>
		private const int SIZEOF_BRANCH_QUALIFIER_LENGTH = 4;
		
		// Until a setter or readFromBuffer runs, formatId is 0 and both arrays are null.
		private int formatId;
		private byte[] globalTransactionId;
		private byte[] branchQualifier;
		
		// Lookup table for toHexString: an index from 0 to 15 gives one lowercase hex digit.
		internal const string digits = "0123456789abcdef";
		
		[LineNumberTable(new byte[]{31, 105, 103, 154, 103, 146})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal JmqiXid(JmqiEnvironment env):base(env)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.JmqiXid", "<init>(JmqiEnvironment)", new System.Object[]{env});
			
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.JmqiXid", "<init>(JmqiEnvironment)");
		}
		
		[LineNumberTable(new byte[]{160, 81, 103, 190, 104, 103, 103, 144})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static byte[] allocateBuffer(int count)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jmqi.JmqiXid", "allocateBuffer(int)", new System.Object[]{java.lang.Integer.valueOf(count)});
			}
			
			// Fixed size of each identifier's slot, the same value readFromBuffer returns, so
			// allocateBuffer(3) gives 3 × 152 = 456 bytes. A count of 0 gives an empty array, and
			// a negative count makes the array creation throw OverflowException.
			int size = 152;
			
			byte[] result = new byte[count * size];
			
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jmqi.JmqiXid", "allocateBuffer(int)", result);
			}
			
			return result;
		}
		
		[LineNumberTable(new byte[]{160, 193, 99, 130, 111, 103, 121, 23, 198})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private System.String toHexString(byte[] a)
		{
			// A null array gives null, which StringBuilder.Append adds as nothing, so an unset
			// field prints as empty parentheses in toString.
			if (a == null)
				return null;

			System.Text.StringBuilder
			buffer = new System.Text.StringBuilder(a.Length * 2);
			for (int i = 0; i < a.Length; ++i)
			{
				// The sbyte cast sign-extends the shift, but the 0xF mask drops the extra bits.
				// For byte 0xAB, the cast gives -85, the shift gives -6 and the mask gives 10,
				// which is 'a'. The low nibble 0xB gives 'b', so the pair prints as "ab".
				buffer.Append(digits[unchecked((sbyte)a[i]) >> 4 & 0xF]);
				buffer.Append(digits[a[i] & 0xF]);
			}
			return buffer.ToString();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{46, 103, 187})]
		public virtual byte[] getBranchQualifier()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.JmqiXid", "getBranchQualifier()" , "getter", branchQualifier);
			}
			
			// Returns the stored array itself and not a copy, so changes the caller makes show up
			// in this object and in later writes.
			return this.branchQualifier;
		}
		
		[LineNumberTable(new byte[]{58, 103, 182, 135})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void  setBranchQualifier(byte[] branchQualifier)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.JmqiXid", "setBranchQualifier(byte [ ])" , "setter", branchQualifier);
			}
			
			// Keeps the caller's reference. A null here makes writeToBuffer throw
			// NullReferenceException when it takes the length.
			this.branchQualifier = branchQualifier;
		}
		
		[LineNumberTable(new byte[]{70, 103, 144, 103, 155})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getFormatId()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.JmqiXid", "getFormatId()" );
			
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.JmqiXid", "getFormatId()" , java.lang.Integer.valueOf(this.formatId));
			
			return this.formatId;
		}
		
		[LineNumberTable(new byte[]{84, 103, 191, 0, 135, 103, 146})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void  setFormatId(int formatId)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.JmqiXid", "setFormatId(int)" , new System.Object[]{java.lang.Integer.valueOf(formatId)});
			
			this.formatId = formatId;
			
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.JmqiXid", "setFormatId(int)" );
		}
		
		[LineNumberTable(new byte[]{101, 103, 187})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual byte[] getGlobalTransactionId()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.JmqiXid", "getGlobalTransactionId()", "getter", globalTransactionId);
			}
			
			return this.globalTransactionId;
		}
		
		[LineNumberTable(new byte[]{113, 103, 182, 135})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void  setGlobalTransactionId(byte[] globalTransactionId)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.JmqiXid", "setGlobalTransactionId(byte [ ])", "setter", globalTransactionId);
			}
			
			this.globalTransactionId = globalTransactionId;
		}
		
		[LineNumberTable(new byte[]{127, 103, 143, 103, 103, 144})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static byte[] allocateBuffer()
		{
			if (Trace.isOn)
				Trace.entry("com.ibm.mq.jmqi.JmqiXid", "allocateBuffer()" );

			// Delegates to the counted form, giving a single 152-byte slot.
			byte[] result = allocateBuffer(1);

			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jmqi.JmqiXid", "allocateBuffer()" , result);
			}

			return result;
		}
		
		[Throws(new string[] {"com.ibm.mq.jmqi.JmqiException"})]
		[LineNumberTable(new byte[]{159, 88, 163, 103, 223, 20, 98, 103, 103, 104, 109, 107, 100, 108, 100, 109, 100, 107, 101, 109, 102, 133, 103, 182})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int writeToBuffer(JmqiEnvironment env, javax.transaction.xa.Xid xid, byte[] buffer, int offset, bool swap)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jmqi.JmqiXid", "writeToBuffer(JmqiEnvironment,Xid,byte [ ],int,boolean)" , new System.Object[]{env, xid, buffer, java.lang.Integer.valueOf(offset), java.lang.Boolean.valueOf(swap)});
			}
			
			// The start is kept so the method can return the bytes written. With an 8-byte id and
			// a 4-byte qualifier, that is 4 + 4 + 4 + 8 + 4 = 24.
			int bufferOffset = offset;

			int formatId = xid.getFormatId();
			byte[] globalTransactionId = xid.getGlobalTransactionId();
			byte[] branchQualifier = xid.getBranchQualifier();

			// The environment is cast to the system environment to reach its data converter. Any
			// other environment type raises InvalidCastException.
			com.ibm.mq.jmqi.@internal.JmqiDC dc = ((com.ibm.mq.jmqi.system.JmqiSystemEnvironment)(object)env).getDC();
			dc.writeI32(formatId, buffer, bufferOffset, swap);
			bufferOffset += SIZEOF_FORMAT_ID;
			// The lengths go before the data so that readFromBuffer knows how many bytes to copy
			// into each array.
			dc.writeI32(globalTransactionId.Length, buffer, bufferOffset, swap);
			bufferOffset += SIZEOF_GLOBAL_TRANSACTION_ID_LENGTH;
			dc.writeI32(branchQualifier.Length, buffer, bufferOffset, swap);
			bufferOffset += SIZEOF_BRANCH_QUALIFIER_LENGTH;

			// Array.Copy throws ArgumentException if the bytes would run past the end of buffer.
			System.Array.Copy(globalTransactionId, 0, buffer, bufferOffset, globalTransactionId.Length);
			bufferOffset += globalTransactionId.Length;
			System.Array.Copy(branchQualifier, 0, buffer, bufferOffset, branchQualifier.Length);
			bufferOffset += branchQualifier.Length;

			int length = bufferOffset - offset;
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jmqi.JmqiXid", "writeToBuffer(JmqiEnvironment,Xid,byte [ ],int,boolean)" , java.lang.Integer.valueOf(length));
			}
			
			return length;
		}
		
		[Throws(new string[] {"com.ibm.mq.jmqi.JmqiException"})]
		[LineNumberTable(new byte[]{159, 77, 66, 103, 191, 13, 113, 98, 111, 100, 106, 100, 107, 100, 108, 109, 111, 100, 112, 101, 135, 103, 183})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int readFromBuffer(byte[] buffer, int offset, bool swap)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.JmqiXid", "readFromBuffer(byte [ ],int,boolean)" , new System.Object[]{buffer, java.lang.Integer.valueOf(offset), java.lang.Boolean.valueOf(swap)});

			// Uses the inherited environment's converter. The swap flag must match the one given
			// to writeToBuffer, or the integers come back byte-reversed.
			com.ibm.mq.jmqi.@internal.JmqiDC dc = ((com.ibm.mq.jmqi.system.JmqiSystemEnvironment)(object) env).getDC();
			int bufferOffset = offset;
			formatId = dc.readI32(buffer, bufferOffset, swap);
			bufferOffset += SIZEOF_FORMAT_ID;
			int globalTransactionIdLength = dc.readI32(buffer, bufferOffset, swap);
			bufferOffset += SIZEOF_GLOBAL_TRANSACTION_ID_LENGTH;
			int branchQualifierLength = dc.readI32(buffer, bufferOffset, swap);
			bufferOffset += SIZEOF_BRANCH_QUALIFIER_LENGTH;

			// Both lengths are checked against the bytes left after the 12-byte header before any
			// array is made. A bad header throws ArgumentOutOfRangeException; formatId is already
			// overwritten by then, but both arrays keep their old values. For example, a 152-byte
			// buffer read at offset 0 leaves 140 bytes, and a 64-byte id then limits the qualifier
			// to 76.
			int remaining = buffer.Length - bufferOffset;
			if (globalTransactionIdLength < 0 || globalTransactionIdLength > remaining)
				throw new System.ArgumentOutOfRangeException("buffer", "globalTransactionId length " + globalTransactionIdLength + " exceeds the buffer");
			if (branchQualifierLength < 0 || branchQualifierLength > remaining - globalTransactionIdLength)
				throw new System.ArgumentOutOfRangeException("buffer", "branchQualifier length " + branchQualifierLength + " exceeds the buffer");

			// New arrays are allocated, so this object shares no storage with the input buffer.
			globalTransactionId = new byte[globalTransactionIdLength];
			branchQualifier = new byte[branchQualifierLength];
			System.Array.Copy(buffer, bufferOffset, globalTransactionId, 0, globalTransactionIdLength);
			bufferOffset += globalTransactionIdLength;
			System.Array.Copy(buffer, bufferOffset, branchQualifier, 0, branchQualifierLength);

			// This is the fixed slot size that allocateBuffer gives each identifier, not the bytes
			// just consumed, so the next identifier is read from the start of its own slot.
			int length = 152;
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.JmqiXid", "readFromBuffer(byte [ ],int,boolean)" , java.lang.Integer.valueOf(length));
			}
			
			return length;
		}
		
		[LineNumberTable(new byte[]{160, 177, 102, 108, 109, 108, 114, 108, 115, 108, 115, 108})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override System.String toString()
		{
			// The identity hash is printed in decimal and formatId in hex. Convert.ToString with
			// base 16 shows a negative id in two's complement, so -1 prints as ffffffff.
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{JmqiXid@");
			sb.Append(java.lang.System.identityHashCode(this));
			sb.Append(": formatId(");
			sb.Append(System.Convert.ToString(formatId, 16));
			sb.Append("), gtrid(");
			sb.Append(toHexString(globalTransactionId));
			sb.Append("), bqual(");
			sb.Append(toHexString(branchQualifier));
			sb.Append(")}");
			
			return sb.ToString();
		}
		
		[LineNumberTable(new byte[]{159, 183, 103, 155})]
		static JmqiXid()
		{
			// Traces the SCCS id once, when the class is first initialised, and only if tracing is
			// already on at that moment.
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jmqi.JmqiXid", "static", "SCCS id" , sccsid1);
			}
		}
	}
}
