using System;

namespace com.ibm.disthub2.impl.util
{
	/// <summary>
	/// A segment whose length is negative or larger than the reader accepts; it carries the
	/// length read and the maximum.
	/// </summary>
	[Serializable]
	public class SegmentLengthException : java.io.IOException
	{
		internal int segmentSize;
		internal int segmentMaximum;

		public SegmentLengthException(string str) : base(str)
		{
		}

		public virtual void setSegmentSize(int i)
		{
			this.segmentSize = i;
		}

		public virtual void setSegmentMaximum(int i)
		{
			this.segmentMaximum = i;
		}
	}
}
