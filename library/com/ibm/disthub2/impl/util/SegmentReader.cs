using System;

namespace com.ibm.disthub2.impl.util
{
	/// <summary>
	/// Reads whole segments (a 6-byte header of magic and length, then the data) from a stream.
	/// setParms gives the magic every segment must carry (0 accepts any) and the largest data
	/// length accepted.
	/// </summary>
	public abstract class SegmentReader : java.lang.Object
	{
		protected internal short magic;
		protected internal int segmax = int.MaxValue;

		/// <summary>
		/// The data length a segment is expected to have, which a reader sizes its buffer by.
		/// </summary>
		protected internal int segpay;

		public static void rq()
		{
		}

		protected SegmentReader()
		{
		}

		public virtual void setParms(short magic, int segmax)
		{
			this.magic = magic;
			this.segmax = segmax;
		}

		/// <summary>
		/// Gets ready to read the next segment, into barr when it is large enough.
		/// </summary>
		public abstract void prepGet(byte[] barr);

		/// <summary>
		/// The next segment, header included, or null at the end of the stream.
		/// </summary>
		public abstract byte[] get();

		public abstract void close();
	}
}
