/*
 * Four small PrivilegedAction and PrivilegedExceptionAction implementations. Each takes its
 * arguments in the constructor and performs one guarded operation in run: reading all system
 * properties, reading one property with a default, opening a socket, or starting a thread. The two
 * property readers turn an AccessControlException into a fallback result, so a denied read yields
 * an empty Properties or the default value instead of an error. Socket and thread creation have no
 * such fallback, so their failures reach whoever runs the action. Each action keeps a reference to
 * the DoPrivilegedImpl passed to its constructor.
 */
using System;
using System.IO;
using IKVM.Attributes;
using ikvm.@internal;
using ikvm.lang;

namespace com.ibm.disthub2.impl.util
{
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synchronized)]
	[global::IKVM.Attributes.InnerClass(null, 0)]
	[global::IKVM.Attributes.Implements(new string[]
	{
		"java.security.PrivilegedAction"
	})]
	[global::IKVM.Attributes.SourceFile("DoPrivilegedImpl.java")]
	internal sealed class GetPropertiesAction : global::java.lang.Object, global::java.security.PrivilegedAction
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(52)]
		internal GetPropertiesAction(DoPrivilegedImpl doprivilegedimpl)
		{
			this.outer = doprivilegedimpl;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			4,
			116,
			97
		})]
		public object run()
		{
			object result;
			try
			{
				// When access is denied, an empty Properties is returned, so callers can query the
				// result without a null check and simply find every property absent.
				result = global::java.lang.System.getProperties();
			}
			catch (global::java.security.AccessControlException)
			{
				result = new global::java.util.Properties();
			}
			return result;
		}

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private DoPrivilegedImpl outer;
	}

	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synchronized)]
	[global::IKVM.Attributes.InnerClass(null, 0)]
	[global::IKVM.Attributes.Implements(new string[]
	{
		"java.security.PrivilegedAction"
	})]
	[global::IKVM.Attributes.SourceFile("DoPrivilegedImpl.java")]
	internal sealed class GetPropertyAction : global::java.lang.Object, global::java.security.PrivilegedAction
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(69)]
		internal GetPropertyAction(DoPrivilegedImpl doprivilegedimpl, string property, string def)
		{
			this.outer = doprivilegedimpl;
			this.property = property;
			this.defaultValue = def;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			21,
			127,
			1,
			97
		})]
		public object run()
		{
			object result;
			try
			{
				// getProperty already returns defaultValue when the property is unset, and the
				// catch gives the same result when the read is denied. Only AccessControlException
				// is caught, so errors such as a null or empty property name still propagate.
				result = global::java.lang.System.getProperty(this.property, this.defaultValue);
			}
			catch (global::java.security.AccessControlException)
			{
				result = this.defaultValue;
			}
			return result;
		}

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string property;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string defaultValue;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private DoPrivilegedImpl outer;
	}

	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synchronized)]
	[global::IKVM.Attributes.InnerClass(null, 0)]
	[global::IKVM.Attributes.Implements(new string[]
	{
		"java.security.PrivilegedExceptionAction"
	})]
	[global::IKVM.Attributes.SourceFile("DoPrivilegedImpl.java")]
	internal sealed class OpenSocketAction : global::java.lang.Object, global::java.security.PrivilegedExceptionAction
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"java.io.IOException"
		})]
		[LineNumberTable(89)]
		internal OpenSocketAction(DoPrivilegedImpl doprivilegedimpl, string host, int port)
		{
			this.outer = doprivilegedimpl;
			this.host = host;
			this.port = port;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"java.net.UnknownHostException",
			"java.io.IOException"
		})]
		[LineNumberTable(90)]
		public object run()
		{
			// Connects at once. An unknown host or a failed connection throws out of run, which
			// PrivilegedExceptionAction.run is allowed to do with checked exceptions.
			return new global::java.net.Socket(this.host, this.port);
		}

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string host;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private int port;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private DoPrivilegedImpl outer;
	}

	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synchronized)]
	[global::IKVM.Attributes.InnerClass(null, 0)]
	[global::IKVM.Attributes.Implements(new string[]
	{
		"java.security.PrivilegedAction"
	})]
	[global::IKVM.Attributes.SourceFile("DoPrivilegedImpl.java")]
	internal sealed class StartThreadAction : global::java.lang.Object, global::java.security.PrivilegedAction
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(117)]
		internal StartThreadAction(DoPrivilegedImpl doprivilegedimpl, global::java.lang.Runnable task, bool daemon)
		{
			this.outer = doprivilegedimpl;
			this.task = task;
			this.daemon = daemon;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			68,
			113,
			108,
			102
		})]
		public object run()
		{
			// The daemon flag has to be set before start, because setDaemon throws
			// IllegalThreadStateException on a thread that is already running. A daemon thread
			// does not keep the JVM alive. The started thread is returned so the caller can keep
			// or join it.
			global::java.lang.Thread thread = new global::java.lang.Thread(this.task);
			thread.setDaemon(this.daemon);
			thread.start();
			return thread;
		}

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private global::java.lang.Runnable task;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private bool daemon;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private DoPrivilegedImpl outer;
	}
}
