/*
 * Keeps reusable objects made by a subclass's `construct`. The available objects sit in `pool`
 * from `nextAvail` to the end, and the slots before it are empty. `getObject` takes the slot at
 * `nextAvail` and moves upward. `putObject` stores below it, growing the array toward `limit` when
 * there is no room. `initPoolSize` must run before the other methods, since `pool` is unset until
 * then.
 */
using System;
namespace com.ibm.disthub2.impl.util
{
	using System;
	using IKVM.Runtime;

	// Generated from ObjectPool.java

	public abstract class ObjectPool : object
	{
		private int nextAvail;
		private object[] pool;
		private int limit;
		private readonly object poolLock = new object();

		public abstract object construct();

		public virtual void destruct(object obj)
		{
		}

		public ObjectPool()
		{
			nextAvail = -1;
		}

		/// <summary>
		/// Fills all `i1` slots up front. A negative `i2` means the pool size has no limit.
		/// </summary>
		public virtual void initPoolSize(int i1, int i2)
		{
			pool = new object[i1];
			for (int i = 0; i < pool.Length; i++)
			{
				pool[i] = construct();
			}
			nextAvail = 0;
			limit = i2;
		}

		/// <summary>
		/// To shrink, it keeps the last `i` slots and destructs the dropped ones from `i1-1`
		/// downward, stopping at the first empty slot. Example: length 8, limit 4: slots 4 to 7 are
		/// kept, slots 3 downward are destructed, and `nextAvail` drops by 4 but not below 0.
		/// </summary>
		public virtual void setPoolLimit(int i)
		{
			lock (poolLock)
			{
				limit = i;
				if (i >= 0 && pool.Length > i)
				{
					object[] aobj = new object[i];
					int i1 = pool.Length - i;
					ByteCodeHelper.arraycopy(pool, i1, aobj, 0, i);
					for (int i2 = i1 - 1; i2 >= 0; i2--)
					{
						if (pool[i2] == null)
						{
							break;
						}
						destruct(pool[i2]);
					}
					nextAvail -= i1;
					if (nextAvail < 0)
					{
						nextAvail = 0;
					}
					pool = aobj;
				}
			}
		}

		public virtual object getObject()
		{
			lock (poolLock)
			{
				if (nextAvail < pool.Length)
				{
					object obj = pool[nextAvail];
					pool[nextAvail] = null;
					nextAvail++;
					return obj;
				}
			}
			// Reached when no pooled object is left; a new one is built outside the lock.
			return construct();
		}

		public virtual void putObject(object obj)
		{
			lock (poolLock)
			{
				if (nextAvail == 0)
				{
					// With no free slot below `nextAvail`, the array doubles, capped at `limit`.
					// Example: length 4, limit 6: the new length is 6, the old items move to slots
					// 2 to 5, and the object goes in slot 1.
					if (limit >= 0 && pool.Length >= limit)
					{
						destruct(obj);
						return;
					}
					int i;
					if (limit >= 0 && pool.Length * 2 >= limit)
					{
						i = limit;
					}
					else
					{
						i = pool.Length * 2;
					}	
					object[] aobj = new object[i];
					ByteCodeHelper.arraycopy(pool, 0, aobj, i - pool.Length, pool.Length);
					nextAvail = i - pool.Length;
					pool = aobj;
				}
				pool[--nextAvail] = obj;
			}
		}

		[Serializable]
		public class PoolObjectConstructException : java.lang.Exception
		{
			private string msg;

			public PoolObjectConstructException(string str)
			{
				msg = str;
			}

			public override string toString()
			{
				return msg;
			}

			protected PoolObjectConstructException(System.Runtime.Serialization.SerializationInfo a, System.Runtime.Serialization.StreamingContext b) : base(a, b)
			{
			}
		}
	}
}
