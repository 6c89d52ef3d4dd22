/*
 * An abstract thread base whose run method calls the subclass's threadMain and hands any exception
 * escaping it to Logger.fatalError, so a failure is reported instead of silently ending the
 * thread. Every debugging member (debugIt, changeName, toString, the debug overloads and debugX)
 * forwards to one DebugObject built from the constructor's string. A subclass thereby gets its own
 * named debug channel without holding one itself.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;


namespace com.ibm.disthub2.impl.client
{
	
	[Implements(new string[]{"com.ibm.disthub2.spi.LogConstants"})]
	public abstract class DebugThread : java.lang.Thread, com.ibm.disthub2.spi.LogConstants, com.ibm.disthub2.spi.BuildConstants
	{
		// START, STOP, SUSPEND and RESUME are numbered 0 to 3 for subclasses; nothing in this
		// class reads them.
		protected internal const int START = 0;
		protected internal const int STOP = 1;
		protected internal const int SUSPEND = 2;
		protected internal const int RESUME = 3;
		// Assigned only in the constructor and never replaced; every forwarding method
		// dereferences it.
		private DebugObject myObj;
		
		[LineNumberTable(new byte[]{13, 104, 108})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DebugThread(string str) : base()
		{
			// The string goes only to the DebugObject; the Thread base is built with no arguments,
			// so the thread's own name is not taken from it.
			myObj = new DebugObject(str);
		}
		
		[LineNumberTable(new byte[]{19, 248, 69, 226, 60, 161, 134})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override void  run()
		{
			try
			{
				threadMain();
			}
			catch (System.Exception ex)
			{
				// After logging, run returns normally and the thread ends.
				Logger.fatalError(ex);
			}
		}
		
		// Declared to throw java.lang.Exception, so subclass code can let checked exceptions reach
		// the catch in run.
		[Throws(new string[]{"java.lang.Exception"})]
		public abstract void  threadMain();
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(85)]
		public virtual bool debugIt(int i)
		{
			return myObj.debugIt(i);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{44, 110})]
		public virtual void changeName(string str)
		{
			myObj.changeName(str);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(98)]
		public override string toString()
		{
			// The text comes from the DebugObject rather than from the Thread base.
			return myObj.toString();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{53, 111})]
		public virtual void debug(long l, object[] objarr)
		{
			myObj.debug(l, objarr);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{56, 110})]
		public virtual void debug(long l)
		{
			myObj.debug(l);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{59, 111})]
		public virtual void debug(long l, object obj)
		{
			myObj.debug(l, obj);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{62, 112})]
		public virtual void debug(long l, object obj1, object obj2)
		{
			myObj.debug(l, obj1, obj2);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{65, 114})]
		public virtual void debug(long l, object obj1, object obj2, object obj3)
		{
			myObj.debug(l, obj1, obj2, obj3);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{68, 116})]
		public virtual void debug(long l, object obj1, object obj2, object obj3, object obj4)
		{
			myObj.debug(l, obj1, obj2, obj3, obj4);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{71, 118})]
		public virtual void debug(long l, object obj1, object obj2, object obj3, object obj4, object obj5)
		{
			myObj.debug(l, obj1, obj2, obj3, obj4, obj5);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{74, 120})]
		public virtual void debug(long l, object obj1, object obj2, object obj3, object obj4, object obj5, object obj6)
		{
			myObj.debug(l, obj1, obj2, obj3, obj4, obj5, obj6);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{77, 122})]
		public virtual void debug(long l, object obj1, object obj2, object obj3, object obj4, object obj5, object obj6, object obj7)
		{
			myObj.debug(l, obj1, obj2, obj3, obj4, obj5, obj6, obj7);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{80, 124})]
		public virtual void debug(long l, object obj1, object obj2, object obj3, object obj4, object obj5, object obj6, object obj7, object obj8)
		{
			myObj.debug(l, obj1, obj2, obj3, obj4, obj5, obj6, obj7, obj8);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{83, 112})]
		public virtual void debug(long l, object[] objarr, int i)
		{
			myObj.debug(l, objarr, i);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(137)]
		public virtual object debugX(System.Exception t)
		{
			// Returns whatever the DebugObject returns for the exception, unchanged.
			return myObj.debugX(t);
		}
	}
}
