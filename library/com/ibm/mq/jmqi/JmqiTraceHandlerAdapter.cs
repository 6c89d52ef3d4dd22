/*
 * Implements JmqiTraceHandler with one real piece of state: an on/off flag guarded by a private
 * per-instance lock object. setOn writes that flag under the lock and then passes the same value
 * on to the static Trace.setOn, and isOn reads the flag back under the same lock. All of the
 * tracing callbacks have empty bodies and every entry_OO overload returns 0, so a subclass that
 * wants any output has to override them.
 */
using System;
using System.Runtime.CompilerServices;

using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi;

using System.Diagnostics.CodeAnalysis;
using IKVM.Attributes;

namespace com.ibm.mq.jmqi
{
	[Implements(new string[]
	{
		"com.ibm.mq.jmqi.JmqiTraceHandler"
	})]
	[Obsolete]
	[global::java.lang.Deprecated]
	public class JmqiTraceHandlerAdapter : java.lang.Object, JmqiTraceHandler
	{
		[HideFromJava]
		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/JmqiTraceHandlerAdapter.java";

		// Monitor for traceOn. It is created per instance, so setOn and isOn on one adapter
		// serialise against each other but not against other adapters.
		private object @object;

		// Last value given to setOn, and false from construction. Because it is public it can also
		// be written without going through setOn, and then Trace.setOn is not called.
		public bool traceOn;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			174,
			232,
			78,
			171
		})]
		public JmqiTraceHandlerAdapter()
		{
			// The lock object has to exist before setOn or isOn can run, so the constructor
			// allocates it before anything else.
			@object = new java.lang.Object();
			traceOn = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			127,
			98,
			109,
			103,
			111,
			102
		})]
		public virtual void setOn(bool traceOn)
		{
			// Only the field update is inside the lock. Trace.setOn is called after the lock is
			// released, so when two callers overlap, the order in which they reach Trace.setOn is
			// not tied to the order in which they updated traceOn.
			lock (@object)
			{
				this.traceOn = traceOn;
			}
			// Pushes the same flag out to the static Trace facility, so switching this adapter
			// also switches Trace and does not only change local state.
			Trace.setOn(traceOn);
		}

		[LineNumberTable(new byte[]
		{
			27,
			98,
			109,
			103,
			111
		})]
		public bool isOn()
		{
			// Taking the lock gives the reader the value written by the latest completed setOn on
			// this instance.
			lock (@object)
			{
				return traceOn;
			}
		}

		// Empty body: the thrown exception and exitIndex are accepted and dropped, and the same
		// holds for every catchBlock overload below.
		[Obsolete]
		[global::java.lang.Deprecated]
		public virtual void catchBlock(object parentClass, int compID, int funcID, Exception thrown, int exitIndex)
		{
		}

		[Obsolete]
		[global::java.lang.Deprecated]
		public virtual void catchBlock(object parentClass, int compID, int funcID, Exception thrown)
		{
		}

		// Every data overload accepts its payload, including null, and records nothing.
		[Obsolete]
		[global::java.lang.Deprecated]
		public virtual void data(int compID, int funcID, string uniqueDescription, object data)
		{
		}

		[Obsolete]
		[global::java.lang.Deprecated]
		public virtual void data(object parentClass, int compID, int funcID, string uniqueDescription, object data)
		{
		}

		[Obsolete]
		[global::java.lang.Deprecated]
		public virtual void data(int traceLevel, object parentClass, int compID, int funcID, string uniqueDescription, object data)
		{
		}

		// The env argument is not read, so passing null is as harmless as passing a real
		// environment.
		[Obsolete]
		[global::java.lang.Deprecated]
		public virtual void dataFmt(JmqiEnvironment env, int compID, int funcID, string uniqueDescription, object data)
		{
		}

		[Obsolete]
		[global::java.lang.Deprecated]
		public virtual void dataFmt(JmqiEnvironment env, object parentClass, int compID, int funcID, string uniqueDescription, object data)
		{
		}

		// The entry overloads are no-ops whatever parentClass or parameters hold.
		[Obsolete]
		[global::java.lang.Deprecated]
		public virtual void entry(int compID, int funcID)
		{
		}

		[Obsolete]
		[global::java.lang.Deprecated]
		public virtual void entry(object parentClass, int compID, int funcID, object[] parameters)
		{
		}

		[Obsolete]
		[global::java.lang.Deprecated]
		public virtual void entry(object parentClass, int compID, int funcID)
		{
		}

		// Exit overloads record nothing, and returnCode or returnValue is discarded.
		[Obsolete]
		[global::java.lang.Deprecated]
		public virtual void exit(int compID, int funcID, int returnCode)
		{
		}

		[Obsolete]
		[global::java.lang.Deprecated]
		public virtual void exit(object parentClass, int compID, int funcID, int exitIndex)
		{
		}

		[Obsolete]
		[global::java.lang.Deprecated]
		public virtual void exit(object parentClass, int compID, int funcID)
		{
		}

		// All three ffst overloads ignore probe, rc, the inserts and any throwable.
		[Obsolete]
		[global::java.lang.Deprecated]
		public virtual void ffst(int compID, int funcID, int probe, int rc, int insert1, int insert2, string insert3, string insert4, string insert5)
		{
		}

		[Obsolete]
		[global::java.lang.Deprecated]
		public virtual void ffst(object parentClass, int compID, int funcID, int probe, int rc, int insert1, int insert2, string insert3, string insert4, string insert5)
		{
		}

		[Obsolete]
		[global::java.lang.Deprecated]
		public virtual void ffst(object parentClass, int compID, int funcID, int probe, int rc, int insert1, int insert2, string insert3, string insert4, string insert5, Exception throwable)
		{
		}

		// finallyBlock and throwing variants with or without exitIndex behave the same: nothing
		// happens.
		[Obsolete]
		[global::java.lang.Deprecated]
		public virtual void finallyBlock(object parentClass, int compID, int funcID, int exitIndex)
		{
		}

		[Obsolete]
		[global::java.lang.Deprecated]
		public virtual void finallyBlock(object parentClass, int compID, int funcID)
		{
		}

		[Obsolete]
		[global::java.lang.Deprecated]
		public virtual void throwing(object parentClass, int compID, int funcID, Exception thrown, int exitIndex)
		{
		}

		[Obsolete]
		[global::java.lang.Deprecated]
		public virtual void throwing(object parentClass, int compID, int funcID, Exception thrown)
		{
		}

		// The description string is not read or stored.
		[Obsolete]
		[global::java.lang.Deprecated]
		public virtual void trace(object parentClass, int compID, int funcID, string uniqueDescription)
		{
		}

		[Obsolete]
		[global::java.lang.Deprecated]
		public virtual void entry(int compID, int funcID, object[] parameters)
		{
		}

		[Obsolete]
		[global::java.lang.Deprecated]
		public virtual void exit(int compID, int funcID)
		{
		}

		[Obsolete]
		[global::java.lang.Deprecated]
		public virtual void exit(int compID, int funcID, object returnValue)
		{
		}

		[Obsolete]
		[global::java.lang.Deprecated]
		public virtual void exit(int compID, int funcID, object returnValue, int exitIndex)
		{
		}

		[Obsolete]
		[global::java.lang.Deprecated]
		public virtual void exit(object parentClass, int compID, int funcID, object returnValue)
		{
		}

		[Obsolete]
		[global::java.lang.Deprecated]
		public virtual void exit(object parentClass, int compID, int funcID, object returnValue, int exitIndex)
		{
		}

		[Obsolete]
		[global::java.lang.Deprecated]
		public virtual void catchBlock(int compID, int funcID, Exception thrown)
		{
		}

		[Obsolete]
		[global::java.lang.Deprecated]
		public virtual void catchBlock(int compID, int funcID, Exception thrown, int exitIndex)
		{
		}

		[Obsolete]
		[global::java.lang.Deprecated]
		public virtual void throwing(int compID, int funcID, Exception thrown)
		{
		}

		[Obsolete]
		[global::java.lang.Deprecated]
		public virtual void throwing(int compID, int funcID, Exception thrown, int exitIndex)
		{
		}

		[Obsolete]
		[global::java.lang.Deprecated]
		public virtual void finallyBlock(int compID, int funcID)
		{
		}

		[Obsolete]
		[global::java.lang.Deprecated]
		public virtual void finallyBlock(int compID, int funcID, int exitIndex)
		{
		}

		// Returns 0 without recording anything; the result does not depend on compID or funcID.
		public virtual int entry_OO(int compID, int funcID)
		{
			return 0;
		}

		public virtual int entry_OO(int compID, int funcID, object[] parameters)
		{
			return 0;
		}

		public virtual int entry_OO(object parentClass, int compID, int funcID)
		{
			return 0;
		}

		// All four entry_OO overloads return 0, even when parentClass or parameters is null.
		public virtual int entry_OO(object parentClass, int compID, int funcID, object[] parameters)
		{
			return 0;
		}

		// Overloads with a leading ctx int accept it and drop it, like every other argument here.
		[Obsolete]
		[global::java.lang.Deprecated]
		public virtual void exit(int ctx, int compID, int funcID, int exitIndex)
		{
		}

		[Obsolete]
		[global::java.lang.Deprecated]
		public virtual void exit(int ctx, int compID, int funcID, object returnValue)
		{
		}

		[Obsolete]
		[global::java.lang.Deprecated]
		public virtual void exit(int ctx, int compID, int funcID, object returnValue, int exitIndex)
		{
		}

		[Obsolete]
		[global::java.lang.Deprecated]
		public virtual void exit(int ctx, object parentClass, int compID, int funcID)
		{
		}

		[Obsolete]
		[global::java.lang.Deprecated]
		public virtual void exit(int ctx, object parentClass, int compID, int funcID, int exitIndex)
		{
		}

		[Obsolete]
		[global::java.lang.Deprecated]
		public virtual void exit(int ctx, object parentClass, int compID, int funcID, object returnValue)
		{
		}

		[Obsolete]
		[global::java.lang.Deprecated]
		public virtual void exit(int ctx, object parentClass, int compID, int funcID, object returnValue, int exitIndex)
		{
		}

		// Empty body, so handing it a value returned from entry_OO has no effect.
		[Obsolete]
		[global::java.lang.Deprecated]
		public virtual void exit_OO(int ctx, int compID, int funcID)
		{
		}
	}
}
