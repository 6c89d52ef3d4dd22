/*
 * Keeps a name and a bit mask for one debugging source and sends its debug messages to the logger.
 * The mask comes from DebugState.register and is replaced on rename or by setMask. Callers test
 * bits with debugIt before logging, and every debug overload packs its arguments into one array
 * for debug(long, object[]). That method passes the id, this object, the name and the array to
 * Logger.debug.
 */
using com.ibm.disthub2.impl.util;
using com.ibm.disthub2.spi;
using ikvm.@internal;
using System;
using System.Runtime.Serialization;
using System.Security;

namespace com.ibm.disthub2.impl.client
{
	[Serializable]
	public sealed class DebugObject : java.lang.Object, java.io.Serializable.__Interface, LogConstants, BuildConstants, ISerializable
	{
		/// <summary>
		/// Bits returned by DebugState.register; debugIt tests against them and setMask overwrites
		/// them directly.
		/// </summary>
		private int debugMask;
		
		protected internal string debug_name;
		
		public DebugObject(string str)
		{
			// The mask is zero until register returns, so any debugIt test made during
			// registration is false.
			this.debugMask = 0;
			this.debug_name = str;
			this.debugMask = DebugState.register(this);
			// Bit 1 is checked only after registration, so the assigned mask is logged in hex only
			// when registration turned that bit on.
			if (this.debugIt(1))
			{
				this.debug(-157801339138874L, "DebugObject", java.lang.Integer.toHexString(this.debugMask));
			}
		}
		
		public bool debugIt(int i)
		{
			// True when any bit of i is also set in the mask; with mask 0x5, i of 4 gives true and
			// i of 2 gives false.
			return ((this.debugMask & i) == 0) ? false : true;
		}

		/// <summary>
		/// The same test for a mask given as a long.
		/// </summary>
		public bool debugIt(long l)
		{
			// The cast keeps only the low 32 bits, so any bits of l above bit 31 are never tested.
			return this.debugIt((int)l);
		}
		
		public void debug(long l, object obj)
		{
			this.debug(l, new object[]
				{
					obj
				});
		}
		
		public object debugX(Exception t)
		{
			return new ExceptionWrapper(t);
		}
		
		public void debug(long l, object obj1, object obj2)
		{
			this.debug(l, new object[]
				{
					obj1, 
					obj2
				});
		}
		
		public void debug(long l, object obj1, object obj2, object obj3)
		{
			this.debug(l, new object[]
				{
					obj1, 
					obj2, 
					obj3
				});
		}
		
		public void debug(long l, object obj1, object obj2, object obj3, object obj4)
		{
			this.debug(l, new object[]
				{
					obj1, 
					obj2, 
					obj3, 
					obj4
				});
		}
		
		public void debug(long l, object obj1, object obj2, object obj3, object obj4, object obj5)
		{
			this.debug(l, new object[]
				{
					obj1, 
					obj2, 
					obj3, 
					obj4, 
					obj5
				});
		}
		
		public void debug(long l, object obj1, object obj2, object obj3, object obj4, object obj5, object obj6)
		{
			this.debug(l, new object[]
				{
					obj1, 
					obj2, 
					obj3, 
					obj4, 
					obj5, 
					obj6
				});
		}
		
		public void debug(long l, object obj1, object obj2, object obj3, object obj4, object obj5, object obj6, object obj7)
		{
			this.debug(l, new object[]
				{
					obj1, 
					obj2, 
					obj3, 
					obj4, 
					obj5, 
					obj6, 
					obj7
				});
		}
		
		public void setMask(int i)
		{
			this.debugMask = i;
		}
		
		/// <summary>
		/// Every other debug overload ends here.
		/// </summary>
		public void debug(long l, object[] objarr)
		{
			Logger.debug(l, this, this.debug_name, objarr);
		}
		
		public void changeName(string str)
		{
			// The object is deregistered before the name changes and registered again afterwards,
			// and the mask becomes whatever the new registration returns.
			DebugState.deregister(this);
			this.debug_name = str;
			this.debugMask = DebugState.register(this);
		}
		
		public override string toString()
		{
			return this.debug_name;
		}
		
		public void debug(long l)
		{
			this.debug(l, new object[0]);
		}
		
		public void debug(long l, object obj1, object obj2, object obj3, object obj4, object obj5, object obj6, object obj7, object obj8)
		{
			this.debug(l, new object[]
				{
					obj1, 
					obj2, 
					obj3, 
					obj4, 
					obj5, 
					obj6, 
					obj7, 
					obj8
				});
		}
		
		/// <summary>
		/// Logs at most the first i elements: with 5 elements and i of 2, elements 0 and 1 are
		/// sent. A negative i sends an empty array, and an i at or beyond Length sends the whole
		/// array unchanged.
		/// </summary>
		public void debug(long l, object[] objarr, int i)
		{
			if (i < objarr.Length)
			{
				if (i < 0)
				{
					i = 0;
				}
				object[] array = new object[i];
				for (int j = 0; j < i; j++)
				{
					array[j] = objarr[j];
				}
				this.debug(l, array);
				return;
			}
			this.debug(l, objarr);
		}
		
		[SecurityCritical]
		protected void GetObjectData(SerializationInfo a, StreamingContext b)
		{
			Serialization.writeObject(this, a);
		}
		
		void ISerializable.GetObjectData(SerializationInfo a, StreamingContext b)
		{
			GetObjectData(a, b);
		}
		
		/// <summary>
		/// Deserialization restores state through Serialization.readObject and does not call
		/// DebugState.register.
		/// </summary>
		protected DebugObject(SerializationInfo a, StreamingContext b)
		{
			Serialization.readObject(this, a);
		}
	}
}
