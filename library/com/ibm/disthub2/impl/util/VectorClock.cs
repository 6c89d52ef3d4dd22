/*
 * Tracks one stamp per process id in a hash table of mutable StampPair objects, and any id with no
 * entry reads as stamp 0. Entries are added by replacing them (insert) or by updating them in
 * place (set, setAndReturnIfInserted, ensureStampPair). getIncrementFromOld builds a clock holding
 * only the entries that grew past another clock. write and read stream the entries as a count
 * followed by pid/stamp pairs.
 */
using System;
namespace com.ibm.disthub2.impl.util
{
	public class VectorClock : java.lang.Object
	{
		private const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";
		
		/// <summary>
		/// Keyed by the Long pid, and each StampPair's pid equals the value of its key.
		/// </summary>
		internal FastHashtable vc;
		
		public VectorClock()
		{
			this.vc = new FastHashtable(4, 0.75f);
		}
		
		/// <summary>
		/// Always puts a new pair, so a reference to the pair it replaces no longer reflects this
		/// clock.
		/// </summary>
		public virtual StampPair insert(java.lang.Long l1, long l2)
		{
			StampPair stampPair = new StampPair(l1.longValue(), l2);
			this.vc.put(l1, stampPair);
			return stampPair;
		}
		
		/// <summary>
		/// Returns the previous stamp, or 0 for a new entry, so callers cannot tell a new entry
		/// from one whose stamp was 0.
		/// </summary>
		public virtual long set(java.lang.Long l1, long l2)
		{
			StampPair stampPair = (StampPair) this.vc.get(l1);
			if (stampPair == null)
			{
				stampPair = new StampPair(l1.longValue(), l2);
				this.vc.put(l1, stampPair);
				return 0L;
			}
			long oldValue = stampPair.stamp;
			stampPair.stamp = l2;
			return oldValue;
		}
		
		/// <summary>
		/// Looks up the pair for l and creates it with stamp 0 when it is absent.
		/// </summary>
		public virtual StampPair ensureStampPair(java.lang.Long l)
		{
			StampPair result = (StampPair) this.vc.get(l);
			if (result == null)
			{
				result = this.insert(l);
			}
			return result;
		}
		
		public virtual StampPair getStampPair(java.lang.Long l)
		{
			return (StampPair) this.vc.get(l);
		}
		
		public virtual StampPair insert(java.lang.Long l)
		{
			StampPair stampPair = new StampPair(l.longValue(), 0L);
			this.vc.put(l, stampPair);
			return stampPair;
		}
		
		public virtual java.util.Enumeration allElements()
		{
			return this.vc.elements();
		}
		
		/// <summary>
		/// An absent pid reads as 0, which matches what set returns for a new entry.
		/// </summary>
		public virtual long get(java.lang.Long l)
		{
			StampPair stampPair = (StampPair) this.vc.get(l);
			if (stampPair == null)
			{
				return 0L;
			}
			return stampPair.stamp;
		}
		
		public virtual int size()
		{
			return this.vc.size();
		}
		
		/// <summary>
		/// Returns the new pair only when one was inserted, and returns null when an existing pair
		/// was updated in place.
		/// </summary>
		public virtual StampPair setAndReturnIfInserted(java.lang.Long l1, long l2)
		{
			StampPair stampPair = (StampPair) this.vc.get(l1);
			if (stampPair == null)
			{
				stampPair = new StampPair(l1.longValue(), l2);
				this.vc.put(l1, stampPair);
				return stampPair;
			}
			stampPair.stamp = l2;
			return null;
		}
		
		/// <summary>
		/// Builds a new StampPair for each entry, so changing the copy's stamps leaves this clock
		/// unchanged.
		/// </summary>
		public virtual VectorClock clonep()
		{
			VectorClock vectorClock = new VectorClock();
			java.util.Enumeration enumeration = this.allElements();
			while (enumeration.hasMoreElements())
			{
				StampPair stampPair = (StampPair) enumeration.nextElement();
				vectorClock.insert(new java.lang.Long(stampPair.pid), stampPair.stamp);
			}
			return vectorClock;
		}
		
		/// <summary>
		/// Keeps only the entries whose stamp exceeds the one in vc. With this clock at {1:5, 2:3}
		/// and vc at {1:5, 2:1}, the result is {2:3}; pids missing from vc are compared against 0.
		/// </summary>
		public virtual VectorClock getIncrementFromOld(VectorClock vc)
		{
			java.util.Enumeration enumeration = this.allElements();
			VectorClock vectorClock = new VectorClock();
			while (enumeration.hasMoreElements())
			{
				StampPair stampPair = (StampPair) enumeration.nextElement();
				java.lang.Long l = new java.lang.Long(stampPair.pid);
				if (stampPair.stamp > vc.get(l))
				{
					vectorClock.set(l, stampPair.stamp);
				}
			}
			return vectorClock;
		}
		
		public override string toString()
		{
			java.util.Enumeration enumeration = this.allElements();
			string text = "VC=[";
			while (enumeration.hasMoreElements())
			{
				StampPair stampPair = (StampPair) enumeration.nextElement();
				// Each pair is followed by a comma, giving text such as "VC=[(1,5),(2,3),]".
				text = new java.lang.StringBuffer().append(text).append("(").append(stampPair.pid).append(",").append(stampPair.stamp).append("),").toString();
			}
			text = new java.lang.StringBuffer().append(text).append("]").toString();
			return text;
		}
		
		/// <summary>
		/// Writes an int count, then the pid and stamp as two longs for each entry, in enumeration
		/// order.
		/// </summary>
		public virtual void write(java.io.DataOutputStream dos)
		{
			dos.writeInt(this.size());
			java.util.Enumeration enumeration = this.allElements();
			while (enumeration.hasMoreElements())
			{
				StampPair stampPair = (StampPair) enumeration.nextElement();
				dos.writeLong(stampPair.pid);
				dos.writeLong(stampPair.stamp);
			}
		}
		
		/// <summary>
		/// Reads the format that write produces. Because it goes through set, entries merge into
		/// the current contents, and pids not in the stream keep their stamps.
		/// </summary>
		public virtual void read(java.io.DataInputStream dis)
		{
			int num = dis.readInt();
			for (int i = 0; i < num; i++)
			{
				long pid = dis.readLong();
				long l = dis.readLong();
				this.set(new java.lang.Long(pid), l);
			}
		}
	}
}
