/*
 * Holds one pluggable logger instance and forwards static logging calls to it. start() builds a
 * class name from the configurable path plus ".LoggerImpl", loads and instantiates it by
 * reflection, and on failure tries the fixed default name, leaving logging disabled if both fail.
 * Every forwarding method does nothing, returns false or returns 0 while no instance is loaded.
 * setLoggerPath affects only start calls made after it.
 */
using System;
using java.lang;
using ikvm.@internal;
using IKVM.Runtime;


namespace com.ibm.disthub2.impl.client
{
	
	public abstract class Logger : global::java.lang.Object
	{
		private static string theLoggerPath = "com.ibm.disthub2.impl.jms";
		
		/// <summary>
		/// Stays null until start succeeds, and every forwarding method checks it first.
		/// </summary>
		private static global::com.ibm.disthub2.impl.client.Logger theLogger = null;
		
		/// <summary>
		/// Set by the first fatalError call, so later calls only log the error.
		/// </summary>
		private static bool fDone = false;
		
		private static CallerID callerId;
		
		public abstract void  connectInternal();
		
		public abstract bool logItInternal(long l);
		
		public abstract int releaseEventsInternal(global::java.io.OutputStream os);
		
		public abstract void  debugInternal(long l, object obj, string str, object[] objarr);
		
		public abstract void  logInternal(long l, string str, object[] objarr);
		
		protected internal static void  ss()
		{
		}

		/// <summary>
		/// Lazily creates one CallerIDImpl and reuses it for every Class.forName and newInstance
		/// call.
		/// </summary>
		private static CallerID GetCallerId()
		{
			if (callerId == null)
				callerId = new CallerIDImpl();
			return callerId;
		}

		private sealed class CallerIDImpl : CallerID
		{
			internal  CallerIDImpl() {}
		}

		public static bool logIt(long l)
		{
			// Returns false when no logger is loaded, so callers can skip building log arguments.
			return theLogger != null && theLogger.logItInternal(l);
		}

		public static void log(long l, string str, object obj1, object obj2, object obj3, object obj4, object obj5)
		{
			global::com.ibm.disthub2.impl.client.Logger.log(l, str, new object[] { obj1, obj2, obj3, obj4, obj5 });
		}

		public static void fatalError(global::System.Exception t)
		{
			try
			{
				// Logs before the fDone check, so every call records its error even after the
				// first.
				global::com.ibm.disthub2.impl.client.Logger.log(-215071858178937L, "Logger.fatalError", t);
				if (fDone)
				{
					return;
				}
				fDone = true;
				global::com.ibm.disthub2.impl.client.ClientServices.main.fatalError(t);
				// A thread waiting for itself to end never returns, so this blocks the calling
				// thread indefinitely.
				Thread.currentThread().join();
			}
			catch (global::System.Exception t2)
			{
				// Any exception raised above is mapped and then discarded, so fatalError never
				// throws.
				global::IKVM.Runtime.ByteCodeHelper.MapException<global::System.Exception>(t2, global::IKVM.Runtime.ByteCodeHelper.MapFlags.Unused);
			}
		}

		public static void log(long l, string str, object obj1, object obj2, object obj3, object obj4)
		{
			global::com.ibm.disthub2.impl.client.Logger.log(l, str, new object[] { obj1, obj2, obj3, obj4 });
		}

		public static void log(long l, string str, object obj1, object obj2, object obj3)
		{
			global::com.ibm.disthub2.impl.client.Logger.log(l, str, new object[] { obj1, obj2, obj3 });
		}

		public static void log(long l, string str, object obj1, object obj2)
		{
			global::com.ibm.disthub2.impl.client.Logger.log(l, str, new object[] { obj1, obj2 });
		}

		public static void log(long l, string str, object obj)
		{
			global::com.ibm.disthub2.impl.client.Logger.log(l, str, new object[] { obj });
		}

		public static void log(long l, string str)
		{
			global::com.ibm.disthub2.impl.client.Logger.log(l, str, new object[0]);
		}

		public static void log(long l, string str, object[] objarr)
		{
			if (theLogger != null)
			{
				theLogger.logInternal(l, str, objarr);
			}
		}

		public static void debug(long l, object obj, string str, object[] objarr)
		{
			if (theLogger != null)
			{
				theLogger.debugInternal(l, obj, str, objarr);
			}
		}

		public static void start()
		{
			try
			{
				// With the default path this gives "com.ibm.disthub2.impl.jms.LoggerImpl". After
				// setLoggerPath("a.b") it gives "a.b.LoggerImpl".
				string str = string.Concat(theLoggerPath, ".LoggerImpl");
				theLogger = (global::com.ibm.disthub2.impl.client.Logger)Class.forName(str, GetCallerId()).newInstance(GetCallerId());
			}
			catch (global::System.Exception ex)
			{
				// A null result means the failure did not map to a java.lang.Exception, so it is
				// rethrown instead of triggering the fallback.
				if (global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.Unused) == null)
				{
					throw;
				}

				try
				{
					// The fixed default name lets a bad custom path still load the default
					// implementation.
					theLogger = (global::com.ibm.disthub2.impl.client.Logger)Class.forName("com.ibm.disthub2.impl.jms.LoggerImpl", GetCallerId()).newInstance(GetCallerId());
				}
				catch (global::System.Exception ex2)
				{
					if (global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(ex2, global::IKVM.Runtime.ByteCodeHelper.MapFlags.Unused) == null)
					{
						throw;
					}
					// If both attempts fail, logging stays disabled instead of start throwing.
					theLogger = null;
				}
			}
		}

		public static void connect()
		{
			if (theLogger != null)
			{
				theLogger.connectInternal();
			}
		}

		public static int releaseEvents(global::java.io.OutputStream os)
		{
			if (theLogger != null)
			{
				return theLogger.releaseEventsInternal(os);
			}
			// Reports zero when no logger is loaded.
			return 0;
		}

		public static void setLoggerPath(string str)
		{
			// A null path is ignored and the previous path is kept.
			if (str != null)
			{
				theLoggerPath = str;
			}
		}

		public Logger()
		{
		}
	}
}
