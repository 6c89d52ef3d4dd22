namespace com.ibm.mq
{
	using System.Runtime.CompilerServices;

	/// <summary>
	/// Base of the exit chains: the exits as given (a read-only list), the exits to run with
	/// nested chains flattened into them (internals), and the reason code of the last external
	/// exit run.
	/// </summary>
	public abstract class MQExitChain : com.ibm.mq.jmqi.JmqiObject
	{
		protected internal java.util.List collection;

		protected internal java.util.Vector internals;

		public int reasonCode;

		protected MQExitChain()
			: base(MQSESSION.getJmqiEnv())
		{
			collection = null;
			internals = null;
			reasonCode = com.ibm.mq.MQException.MQRC_NONE;
		}

		[SpecialName]
		public static void bp()
		{
		}

		/// <summary>
		/// The exits of the list in order, each nested chain replaced by its own exits, at any
		/// depth.
		/// </summary>
		protected internal static java.util.Vector straighten(java.util.List list)
		{
			java.util.Vector vector = new java.util.Vector();
			if (list != null)
			{
				java.util.Iterator iterator = list.iterator();
				while (iterator.hasNext())
				{
					object obj = iterator.next();
					if (obj is MQExitChain)
					{
						vector.addAll(straighten(((MQExitChain)obj).collection));
					}
					else
					{
						vector.add(obj);
					}
				}
			}
			return vector;
		}

		/// <summary>
		/// The chain's list as given; changing it throws UnsupportedOperationException.
		/// </summary>
		internal sealed class ImmutableList : java.util.AbstractList
		{
			private java.util.List list;

			internal ImmutableList(MQExitChain owner, java.util.List list)
			{
				this.list = (list == null) ? new java.util.Vector() : list;
			}

			public override object get(int index)
			{
				return list.get(index);
			}

			public override int size()
			{
				return list.size();
			}
		}
	}
}
