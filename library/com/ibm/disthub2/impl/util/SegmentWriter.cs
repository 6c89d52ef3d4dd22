using System;

namespace com.ibm.disthub2.impl.util
{
	/// <summary>
	/// Writes whole segments to a stream: prepPut hands out a buffer for the next segment and
	/// put writes one out.
	/// </summary>
	public abstract class SegmentWriter : java.lang.Object
	{
		public static void rr()
		{
		}

		protected SegmentWriter()
		{
		}

		public abstract byte[] prepPut();

		public abstract void put(byte[] barr, int i1, int i2);

		public abstract void put(com.ibm.disthub2.impl.formats.ByteSequence bs);

		public abstract void close();
	}
}
