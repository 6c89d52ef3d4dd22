using System;
namespace com.ibm.disthub2.impl.util
{
	/// <summary>
	/// One entry of a LongHashTable chain.
	/// </summary>
	public class ListItem : java.lang.Object
	{
		public long key;
		public object data;
		public ListItem next;

		public ListItem(long key, object data)
		{
			this.key = key;
			this.data = data;
		}

		/// <summary>
		/// True for the last entry of its chain.
		/// </summary>
		public virtual bool isEnd()
		{
			return this.next == null;
		}
	}
}
