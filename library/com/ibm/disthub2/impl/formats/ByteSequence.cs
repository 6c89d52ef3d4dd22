/*
 * Holds a byte buffer as a linked chain of segments, each a window (offset, framelen) into a
 * backing array, with length caching the byte total from this node to the end of the chain. Reads
 * and writes take a logical index. When the index is past the current segment, the call recurses
 * into next with the index reduced by framelen. When a value straddles a segment boundary, the
 * whole chain is first flattened into one array by linearize. Writes past the end grow storage
 * through ensure, and insert and remove splice segments by relinking them rather than copying
 * bytes, splitting a segment when the position falls inside it.
 */
using System;
using com.ibm.disthub2.impl.client;
using com.ibm.disthub2.impl.util;
using com.ibm.disthub2.spi;

namespace com.ibm.disthub2.impl.formats
{
	
	public class ByteSequence:ExceptionConstants, LogConstants, BuildConstants
	{
		private static DebugObject debug = new DebugObject("ByteSequence");
		
		/// <summary>
		/// Size of the default frame, and the extra headroom added when ensure has to reallocate.
		/// </summary>
		private const int CHUNKSIZE = 256;
		
		private const int MSG_FORMAT_INVALID_OFFSET = 1634116819;
		
		/// <summary>
		/// Total bytes from this node through the rest of the chain, refreshed by getLength after
		/// changes.
		/// </summary>
		public int length;
		public int framelen;
		public byte[] frame;
		public int offset;
		public ByteSequence next;
		
		/// <summary>
		/// True when the frame may be grown in place past framelen; set by the default constructor,
		/// reset and reallocation in ensure, and cleared by set.
		/// </summary>
		private bool spare;
		
		public ByteSequence():this(new byte[CHUNKSIZE], 0, 0)
		{
			spare = true;
		}
		
		public virtual void  writeLong(int i, long l)
		{
			// Example: with framelen 10, i = 12 and a next segment, the long is written at index 2
			// of next; i = 4 instead reaches ensure(12), which extends or flattens this chain.
			if (i > framelen - 8)
			{
				if (i >= framelen && next != null)
				{
					next.writeLong(i - framelen, l);
				}
				else
				{
					ensure(i + 8);
					ArrayUtil.writeLong(frame, offset + i, l);
				}
			}
			else 
			{
				ArrayUtil.writeLong(frame, offset + i, l);
			}
			getLength();
		}

		public virtual void  writeInt(int i1, int i2)
		{
			if (i1 > framelen - 4)
			{
				if (i1 >= framelen && next != null)
				{
					next.writeInt(i1 - framelen, i2);
				}
				else
				{
					ensure(i1 + 4);
					ArrayUtil.writeInt(frame, offset + i1, i2);
				}
			}
			else
			{
				ArrayUtil.writeInt(frame, offset + i1, i2);
			}
			getLength();
		}

		public virtual long readLong(int i)
		{
			long result;
			// Example: with framelen 10 and i = 5 the eight bytes straddle the boundary, so the
			// chain is flattened and the value is read at index 5 of the new single array, where
			// offset is 0.
			if (i > framelen - 8)
			{
				if (next == null)
				{
					System.String s = ExceptionBuilder.buildReasonString(MSG_FORMAT_INVALID_OFFSET, null);
					throw new java.lang.ArrayIndexOutOfBoundsException(s);
				}
				else if (i < framelen)
				{
					byte[] bytes = linearize();
					result = ArrayUtil.readLong(bytes, i);
				}
				else
				{
					result = next.readLong(i - framelen);
				}
			}
			else
			{
				result = ArrayUtil.readLong(frame, offset + i);
			}
			return result;
		}
		
		public virtual int readInt(int i)
		{
			int result;
			if (i > framelen - 4)
			{
				if (next == null)
				{
					System.String s = ExceptionBuilder.buildReasonString(MSG_FORMAT_INVALID_OFFSET, null);
					throw new java.lang.ArrayIndexOutOfBoundsException(s);
				}
				else if (i < framelen)
				{
					byte[] bytes = linearize();
					result = ArrayUtil.readInt(bytes, i);
				}
				else
				{
					result = next.readInt(i - framelen);
				}
			}
			else
			{
				result = ArrayUtil.readInt(frame, offset + i);
			}
			return result;
		}
		
		public ByteSequence(byte[] barr, int i1, int i2)
		{
			frame = barr;
			offset = i1;
			length = framelen = i2;
		}
		
		/// <summary>
		/// The whole chain of bs is attached after the last segment, and the cached lengths are
		/// recomputed on the way back up.
		/// </summary>
		public virtual void  append(ByteSequence bs)
		{
			if (next == null)
			{
				next = bs;
			}
			else
			{
				next.append(bs);
			}
			getLength();
		}
		
		/// <summary>
		/// Recursive, so each node on the path refreshes its own length from its successors.
		/// </summary>
		private int getLength()
		{
			if (next == null)
			{
				length = framelen;
			}
			else
			{
				length = framelen + next.getLength();
			}
			return length;
		}
		
		/// <summary>
		/// Example: framelen 10 and i = 4 splits this node into bytes 0..3 and a new node for 4..9,
		/// then links bs between them; i = 10 links bs directly after this node.
		/// </summary>
		public virtual void  insert(ByteSequence bs, int i)
		{
			if (i > framelen)
			{
				if (next == null)
				{
					System.String s = ExceptionBuilder.buildReasonString(MSG_FORMAT_INVALID_OFFSET, null);
					throw new java.lang.ArrayIndexOutOfBoundsException(s);
				}
				next.insert(bs, i - framelen);
			}
			else if (i == framelen)
			{
				insert(bs);
			}
			else
			{
				split(i);
				insert(bs);
			}
			getLength();
		}
		
		private void  insert(ByteSequence seq)
		{
			if (next != null)
			{
				// The old tail goes to the end of seq's own chain, so a multi-segment seq stays
				// whole.
				seq.append(next);
			}
			next = seq;
		}
		
		private void  split(int pos)
		{
			// The new node shares the same array, so no bytes are copied.
			ByteSequence bs = new ByteSequence(frame, offset + pos, framelen - pos);
			if (next != null)
			{
				bs.append(next);
			}
			framelen = pos;
			next = bs;
			getLength();
		}
		
		/// <summary>
		/// Returns the new head, since removing from the front can drop this node; callers must use
		/// the returned value. With i2 equal to framelen the result is next, which may be null.
		/// </summary>
		public virtual ByteSequence remove(int i1, int i2)
		{
			ByteSequence bs = this;
			if (i2 == 0)
			{
			}
			else if (i1 == 0)
			{
				if (i2 > framelen)
				{
					if (next == null)
					{
						System.String s = ExceptionBuilder.buildReasonString(MSG_FORMAT_INVALID_OFFSET, null);
						throw new java.lang.ArrayIndexOutOfBoundsException(s);
					}
					bs = next.remove(0, i2 - framelen);
				}
				else if (i2 == framelen)
				{
					bs = next;
				}
				else
				{
					// Example: framelen 10 and i2 = 3 advance offset by 3 and leave 7 bytes in
					// this segment.
					framelen -= i2;
					offset += i2;
					getLength();
				}
			}
			else if (i1 >= framelen)
			{
				if (next == null)
				{
					System.String s = ExceptionBuilder.buildReasonString(MSG_FORMAT_INVALID_OFFSET, null);
					throw new java.lang.ArrayIndexOutOfBoundsException(s);
				}
				next = next.remove(i1 - framelen, i2);
				getLength();
			}
			else
			{
				// Example: framelen 10, i1 = 2, i2 = 3 gives i = 5, so split(5) keeps bytes 5..9
				// in a new node and this node is cut to bytes 0..1.
				int i = i1 + i2;
				if (i > framelen)
				{
					next = next.remove(0, i - framelen);
				}
				else if (i < framelen)
				{
					split(i);
				}
				framelen = i1;
				getLength();
			}
			return bs;
		}
		
		/// <summary>
		/// Copies every segment into buffer in order, then turns this node into a single segment
		/// over it; buffer must hold at least length bytes.
		/// </summary>
		private void  linearize(byte[] buffer)
		{
			int i = 0;
			for (ByteSequence bs = this; bs != null; bs = bs.next)
			{
				Array.Copy(bs.frame, bs.offset, buffer, i, bs.framelen);
				i += bs.framelen;
			}
			frame = buffer;
			offset = 0;
			length = framelen = i;
			next = null;
		}
		
		public virtual byte readByte(int i)
		{
			int i1;
			if (i >= framelen)
			{
				if (next == null)
				{
					System.String s = ExceptionBuilder.buildReasonString(MSG_FORMAT_INVALID_OFFSET, null);
					throw new java.lang.ArrayIndexOutOfBoundsException(s);
				}
				i1 = (sbyte) next.readByte(i - framelen);
			}
			else
			{
				i1 = (sbyte) frame[offset + i];
			}
			return (byte) i1;
		}
		
		public virtual byte[] linearize()
		{
			// A lone segment covering its whole array is returned as is, without copying.
			if (next != null || offset != 0 || framelen != frame.Length)
			{
				byte[] bytes = new byte[length];
				linearize(bytes);
			}
			return frame;
		}
		
		public virtual short readShort(int i)
		{
			int i1;
			if (i > framelen - 2)
			{
				if (next == null)
				{
					System.String s = ExceptionBuilder.buildReasonString(MSG_FORMAT_INVALID_OFFSET, null);
					throw new java.lang.ArrayIndexOutOfBoundsException(s);
				}
				else if (i < framelen)
				{
					byte[] bytes = linearize();
					i1 = ArrayUtil.readShort(bytes, i);
				}
				else
				{
					i1 = next.readShort(i - framelen);
				}
			}
			else
			{
				i1 = ArrayUtil.readShort(frame, offset + i);
			}
			return (short) i1;
		}
		
		/// <summary>
		/// Copies i3 bytes from logical index i1 into barr starting at i2, flattening the chain
		/// first if the range crosses a segment boundary.
		/// </summary>
		public virtual void  read(int i1, byte[] barr, int i2, int i3)
		{
			if (i1 > framelen - i3)
			{
				if (next == null)
				{
					System.String s = ExceptionBuilder.buildReasonString(MSG_FORMAT_INVALID_OFFSET, null);
					throw new java.lang.ArrayIndexOutOfBoundsException(s);
				}
				else if (i1 < framelen)
				{
					byte[] bytes = linearize();
					Array.Copy(bytes, i1, barr, i2, i3);
				}
				else
				{
					next.read(i1 - framelen, barr, i2, i3);
				}
			}
			else
			{
				Array.Copy(frame, offset + i1, barr, i2, i3);
			}
		}
		
		public virtual long readL6(int i)
		{
			if (i > framelen - 6)
			{
				if (next == null)
				{
					throw new java.lang.ArrayIndexOutOfBoundsException();
				}
				else if (i < framelen)
				{
					byte[] bytes = linearize();
					return ArrayUtil.readL6(bytes, i);
				}
				else
				{
					return next.readL6(i - framelen);
				}
			}
			else
			{
				return ArrayUtil.readL6(frame, offset + i);
			}
		}
		
		/// <summary>
		/// Extends framelen in place when this is the last segment and its own array has room.
		/// Otherwise the chain is flattened, with CHUNKSIZE of headroom when size is not below
		/// length.
		/// </summary>
		private void  ensure(int size)
		{
			if (next == null && spare && offset + size <= frame.Length)
			{
				length = framelen = size;
			}
			else if (size < length)
			{
				byte[] bytes = new byte[length];
				linearize(bytes);
			}
			else
			{
				byte[] bytes = new byte[size + CHUNKSIZE];
				linearize(bytes);
				spare = true;
				length = framelen = size;
			}
		}
		
		public virtual void  writeByte(int i, byte b)
		{
			int i1 = b;
			if (i >= framelen)
			{
				if (next == null)
				{
					ensure(i + 1);
					frame[offset + i] = (byte) i1;
				}
				else
				{
					next.writeByte(i - framelen, (byte) i1);
				}
			}
			else
			{
				frame[offset + i] = (byte) i1;
			}
			getLength();
		}
		
		public virtual void  writeShort(int i, short s)
		{
			int i1 = s;
			if (i > framelen - 2)
			{
				if (i >= framelen && next != null)
				{
					next.writeShort(i - framelen, (short) i1);
				}
				else
				{
					ensure(i + 2);
					ArrayUtil.writeShort(frame, offset + i, (short) i1);
				}
			}
			else
			{
				ArrayUtil.writeShort(frame, offset + i, (short) i1);
			}
			getLength();
		}
		
		public virtual void  write(int i1, byte[] barr, int i2, int i3)
		{
			if (i1 > framelen - i3)
			{
				if (i1 >= framelen && next != null)
				{
					next.write(i1 - framelen, barr, i2, i3);
				}
				else
				{
					ensure(i1 + i3);
					Array.Copy(barr, i2, frame, offset + i1, i3);
				}
			}
			else
			{
				Array.Copy(barr, i2, frame, offset + i1, i3);
			}
			getLength();
		}
		
		public virtual void  writeUnicode(int i1, int i2, char[] charr, int i3, int i4)
		{
			// The space check and ensure use i2 as the byte count, not i4.
			if (i1 > framelen - i2)
			{
				if (i1 >= framelen && next != null)
				{
					next.writeUnicode(i1 - framelen, i2, charr, i3, i4);
				}
				else
				{
					ensure(i1 + i2);
					UTF.charsToUTF(charr, i3, frame, offset + i1, i4);
				}
			}
			else
			{
				UTF.charsToUTF(charr, i3, frame, offset + i1, i4);
			}
			getLength();
		}
		
		public virtual void  writeL6(int i, long l)
		{
			if (i > framelen - 6)
			{
				if (i >= framelen && next != null)
				{
					next.writeL6(i - framelen, l);
				}
				else
				{
					ensure(i + 6);
					ArrayUtil.writeL6(frame, offset + i, l);
				}
				getLength();
			}
			else
			{
				ArrayUtil.writeL6(frame, offset + i, l);
			}
		}
		
		public ByteSequence(byte[] barr):this(barr, 0, barr.Length)
		{
		}
		
		public virtual void  set(byte[] barr, int i1, int i2)
		{
			frame = barr;
			offset = i1;
			length = framelen = i2;
			spare = false;
			next = null;
		}
		
		/// <summary>
		/// Keeps the current frame for reuse; framelen is cleared along with length.
		/// </summary>
		public virtual void  reset()
		{
			length = framelen = offset = 0;
			next = null;
			spare = true;
		}
		
		public virtual byte[] getCopyAsBytes()
		{
			// Unlike linearize, this leaves the chain untouched and always returns a fresh array.
			byte[] bytes = new byte[length];
			int pos = 0;
			ByteSequence bs = this;
			do 
			{
				Array.Copy(bs.frame, bs.offset, bytes, pos, bs.framelen);
				pos += bs.framelen;
				bs = bs.next;
			}
			while (bs != null);
			return bytes;
		}
	}
}
