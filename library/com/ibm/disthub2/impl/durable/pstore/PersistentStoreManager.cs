using System;

namespace com.ibm.disthub2.impl.durable.pstore
{
	/// <summary>
	/// The manager of the broker's persistent store, whose connections the durable subscription
	/// code uses.
	/// </summary>
	public class PersistentStoreManager : java.lang.Object
	{
		public PersistentStoreManager()
		{
		}
	}
}
