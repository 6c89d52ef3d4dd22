/*
 * Routes log messages through a replaceable provider logger and switches that routing on or off.
 * `currentLogger` receives every call: it is `functionalLogger` while logging is on and
 * `nullLogger` while it is off. `setOn`, `setCSPLog` and `initialize` keep the two fields in step
 * under `LogLock`. Each public `log` and `logNLS` overload feeds `logInternal` or
 * `logNLSInternal`. These drop a call when logging is off or when the same thread is already
 * inside a log call. They turn exception inserts into multi-line text with padded titles, and fall
 * back to the startup logger, then to standard error and an FFST record, when writing fails.
 */
using System;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.msg.client.commonservices.Log
{
	[global::IKVM.Attributes.SourceFile("Log.java")]
	public sealed class Log : global::java.lang.Object
	{
		/// <summary>
		/// Receives the on/off state: `registerLogHandler` passes it the current state at once, and
		/// `setOn` calls it again each time the state actually flips.
		/// </summary>
		[global::IKVM.Attributes.InnerClass(null, global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Interface | global::IKVM.Attributes.Modifiers.Abstract)]
		[global::IKVM.Attributes.SourceFile("Log.java")]
		public interface LogHandler
		{
			void setOn(bool b);
		}

		/// <summary>
		/// Written to trace once by the static constructor when tracing is on.
		/// </summary>
		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices/src/com/ibm/msg/client/commonservices/Log/Log.java";
		/// <summary>
		/// Read by `initialize` after registering the default of ON; only a value equal to ON
		/// ignoring case turns logging on, and every other value turns it off.
		/// </summary>
		public const string logStatusProperty = "com.ibm.msg.client.commonservices.log.status";
		public const string logStatusProperty_ON = "ON";
		public const string logStatusProperty_OFF = "OFF";
		public const string logStatusProperty_default = "ON";
		public const string startupLogProperty = "com.ibm.msg.client.commonservices.Log.startup";
		public const string outputFileNameProperty = "com.ibm.msg.client.commonservices.log.outputName";

		/// <summary>
		/// Changed only inside `setOn` while holding `LogLock`; both internal log paths test it
		/// before marking the thread or doing any work.
		/// </summary>
		private static bool isOn;
		/// <summary>
		/// Target of every log call; it is either `functionalLogger`, after that logger's
		/// `initialize` has run, or `nullLogger`.
		/// </summary>
		private static global::com.ibm.msg.client.commonservices.provider.log.CSPLog currentLogger;
		/// <summary>
		/// The logger used while logging is on. It comes from `CommonServices.getLog`, from
		/// `setCSPLog`, or from the fallback chosen when `initialize` fails.
		/// </summary>
		private static global::com.ibm.msg.client.commonservices.provider.log.CSPLog functionalLogger;
		private static NullLog nullLogger;
		/// <summary>
		/// Second attempt in `logInternal` when `currentLogger` throws; it also becomes
		/// `functionalLogger` when `initialize` fails while `startuplogging` is set.
		/// </summary>
		private static StartupLog startupLogger;
		[global::IKVM.Attributes.Signature("Ljava/util/Hashtable<Ljava/lang/Thread;Ljava/lang/Boolean;>;")]
		private static global::java.util.Hashtable currentlylogging;
		/// <summary>
		/// Read only in the failure path of `initialize`, to choose `startupLogger` over a fresh
		/// `NullLog`.
		/// </summary>
		internal static bool startuplogging;
		private static bool initialized;
		/// <summary>
		/// Keeps `initialize` from adding more than one `LogStatusListener` across repeated
		/// failures; `SetListening` lets other code in the assembly change it.
		/// </summary>
		private static bool listening;
		private static string lineSeparatorProperty;
		private static string lineSeparator;
		/// <summary>
		/// Width that `padTitle` right-aligns each title to.
		/// </summary>
		private static int titleSize;
		private static Log.LogHandler logHandler;
		/// <summary>
		/// Lock that makes the check-and-swap in `setOn` one step, so two callers cannot interleave
		/// logger changes.
		/// </summary>
		private static object LogLock;

		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			14, 103, 249, 103, 230, 73, 230, 71, 230, 73, 
			230, 71, 230, 70, 134, 102, 102, 230, 69, 234, 
			70, 230, 69, 231, 83, 166, 103, 175, 202, 106, 
			106, 106, 170, 170, 175, 175, 247, 73, 226, 57, 
			97, 103, 240, 70, 103, 143
		})]
		static Log()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.commonservices.Log.Log", "static", "SCCS id", sccsid);
			}
			isOn = false;
			currentLogger = null;
			functionalLogger = null;
			nullLogger = null;
			startupLogger = null;
			currentlylogging = null;
			startuplogging = false;
			initialized = false;
			listening = false;
			lineSeparatorProperty = "line.separator";
			lineSeparator = null;
			titleSize = 30;
			logHandler = null;
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.msg.client.commonservices.Log.Log", "static()");
			}
			// Both logger fields start as `nullLogger`, so every call is discarded until
			// `initialize` or `setCSPLog` supplies a real logger and logging is switched on.
			LogLock = new global::java.lang.Object();
			nullLogger = new NullLog();
			startupLogger = new StartupLog();
			functionalLogger = nullLogger;
			currentLogger = nullLogger;
			currentlylogging = new global::java.util.Hashtable();
			// The default of a newline is registered before the read, so `lineSeparator` has a
			// value even when no line separator property is set.
			global::com.ibm.msg.client.commonservices.propertystore.PropertyStore.register(lineSeparatorProperty, "\n");
			lineSeparator = global::com.ibm.msg.client.commonservices.propertystore.PropertyStore.getStringProperty(lineSeparatorProperty);
			// A failed `initialize` is only traced here so the class still loads. The fallback
			// logger and listener that `initialize` set up before rethrowing remain in place.
			try
			{
				initialize();
			}
			catch (CSIException ex)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock("com.ibm.msg.client.commonservices.Log.Log", "static()", ex);
				}
			}
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.msg.client.commonservices.Log.Log", "static()");
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			162, 198, 103, 191, 2, 137, 103, 145
		})]
		public static void logNLS(string parentClassName, string methodSignature, string NLSMessage)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.msg.client.commonservices.Log.Log", "logNLS(String,String,String)", new object[] {parentClassName, methodSignature, NLSMessage});
			}
			logNLSInternal(null, parentClassName, methodSignature, NLSMessage);
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.msg.client.commonservices.Log.Log", "logNLS(String,String,String)");
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			161, 124, 103, 223, 6, 138, 103, 177
		})]
		[IKVM.Attributes.Signature("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/HashMap<Ljava/lang/String;+Ljava/lang/Object;>;)V")]
		public static void log(string parentClassName, string methodSignature, string key, global::java.util.HashMap inserts)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.msg.client.commonservices.Log.Log", "log(String,String,String,HashMap<String , ? extends Object>)", new object[] {parentClassName, methodSignature, key, inserts});
			}
			logInternal(null, parentClassName, methodSignature, key, inserts);
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.msg.client.commonservices.Log.Log", "log(String,String,String,HashMap<String , ? extends Object>)");
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			162, 40, 103, 207, 170, 106, 230, 69, 111, 107, 
			113, 102, 130, 248, 160, 74, 229, 159, 186, 97, 
			103, 176, 231, 69, 103, 106, 130, 234, 69, 230, 
			108, 102, 134, 103, 144, 167, 103, 143
		})]
		[IKVM.Attributes.Throws("com.ibm.msg.client.commonservices.CSIException")]
		public static void initialize()
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.msg.client.commonservices.Log.Log", "initialize()");
			}
			// `initialized` is set only after `getLog` returns. A call that fails leaves it false,
			// so a later call tries again.
			if (!initialized)
			{
				try
				{
					functionalLogger = CommonServices.getLog();
					initialized = true;
					global::com.ibm.msg.client.commonservices.propertystore.PropertyStore.register(logStatusProperty, logStatusProperty_default);
					string status = global::com.ibm.msg.client.commonservices.propertystore.PropertyStore.getStringProperty(logStatusProperty);
					// For example "on" or "ON" leads to `setOn(true)`, while "OFF", "yes" or a
					// null value leads to `setOn(false)`.
					if (null != status && global::java.lang.String.instancehelper_equalsIgnoreCase(status, logStatusProperty_ON))
					{
						setOn(true);
					}
					else
					{
						setOn(false);
					}
				}
				catch (CSIException ex)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock("com.ibm.msg.client.commonservices.Log.Log", "initialize()", ex);
					}
					// The fallback logger is chosen only on the first failure. Later failures
					// leave `functionalLogger` as it is, because `listening` is already true.
					if (!listening)
					{
						if (startuplogging)
						{
							functionalLogger = startupLogger;
						}
						else
						{
							functionalLogger = new NullLog();
						}
						LogStatusListener listener = new LogStatusListener();
						CommonServices.addCSIListener(listener);
						listening = true;
					}
					if (Trace.isOn)
					{
						Trace.throwing("com.ibm.msg.client.commonservices.Log.Log", "initialize()", ex);
					}
					// Rethrown so the caller learns that setup failed; the static constructor is
					// the one caller here that swallows it.
					throw;
				}
			}
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.msg.client.commonservices.Log.Log", "initialize()");
			}
		}

		[IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal static bool SetListening(bool listen)
		{
			// Returns the value just stored.
			return listening = listen;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			159, 81, 162, 103, 254, 70, 108, 104, 134, 99, 
			106, 106, 130, 202, 104, 111, 130, 163, 108, 102, 
			106, 106, 198, 111, 103, 143
		})]
		public static void setOn(bool LogOn)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.msg.client.commonservices.Log.Log", "setOn(boolean)", new object[] {global::java.lang.Boolean.valueOf(LogOn)});
			}
			object lockObject;
			global::System.Threading.Monitor.Enter(lockObject = LogLock);
			try
			{
				// A real change of state swaps `currentLogger` and then tells the registered
				// handler. Turning logging off when it is already off does nothing.
				if (isOn != LogOn)
				{
					isOn = LogOn;
					if (LogOn)
					{
						currentLogger = functionalLogger;
						// The logger is initialised each time it becomes current, so a logger
						// switched in again is initialised again.
						currentLogger.initialize();
					}
					else
					{
						currentLogger = nullLogger;
					}
					if (null != logHandler)
					{
						logHandler.setOn(isOn);
					}
				}
				else if (LogOn)
				{
					if (currentLogger != functionalLogger)
					{
						// `isOn` is false during the swap, so log calls on other threads, which
						// test `isOn` without taking `LogLock`, skip logging rather than reach a
						// logger whose `initialize` has not finished.
						isOn = false;
						currentLogger = functionalLogger;
						currentLogger.initialize();
						isOn = true;
					}
				}
			}
			finally
			{
				global::System.Threading.Monitor.Exit(lockObject);
			}
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.msg.client.commonservices.Log.Log", "setOn(boolean)");
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			161, 152, 103, 255, 11, 69, 148, 226, 70, 135, 
			141, 136, 123, 109, 104, 105, 142, 107, 194, 253, 
			107, 103, 207, 101, 231, 58, 103, 207, 101, 233, 
			17, 98, 103, 242, 71, 111, 255, 0, 85, 228, 
			74, 103, 207, 101, 238, 29, 98, 103, 242, 69, 
			111, 113, 103, 106, 113, 103, 106, 127, 11, 107, 
			99, 244, 76, 103, 207, 101, 227, 51, 133, 103, 
			111, 187, 103, 207, 101, 227, 58, 226, 70, 162, 
			103, 175
		})]
		[IKVM.Attributes.Signature("(Ljava/lang/Object;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/HashMap<Ljava/lang/String;+Ljava/lang/Object;>;)V")]
		private static void logInternal(object parentClass, string parentClassName, string methodSignature, string key, global::java.util.HashMap inserts)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.msg.client.commonservices.Log.Log", "logInternal(Object,String,String,String,HashMap<String , ? extends Object>)", new object[] {parentClass, parentClassName, methodSignature, key, inserts});
			}
			// `isOn` is tested first, so `logable` marks the thread only when a message will
			// really be sent; the `finally` below removes that mark.
			if (isOn && logable())
			{
				global::java.util.HashMap flatInserts = null;
				// The caller's map is not changed. A copy holds every value as it is, except that
				// `Exception` values are replaced by their flattened text; a null map stays null.
				if (inserts != null)
				{
					flatInserts = new global::java.util.HashMap(inserts.size());
					global::java.util.Set entries = inserts.entrySet();
					global::java.util.Iterator iterator = entries.iterator();
					while (iterator.hasNext())
					{
						global::java.util.Map.Entry entry = (global::java.util.Map.Entry) iterator.next();
						string insertKey = (string) entry.getKey();
						object insertValue = entry.getValue();
						if (insertValue is global::java.lang.Exception)
						{
							insertValue = flattenExceptionToString((global::java.lang.Exception) insertValue);
						}
						flatInserts.put(insertKey, insertValue);
					}
				}
				try
				{
					// `currentLogger` is read at call time, so a swap made by `setOn` on another
					// thread takes effect on the next call.
					currentLogger.log(parentClass, parentClassName, methodSignature, key, flatInserts);
				}
				catch (global::System.Exception logFailure)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock("com.ibm.msg.client.commonservices.Log.Log", "logInternal(Object,String,String,String,HashMap<String , ? extends Object>)", logFailure, 1);
					}
					try
					{
						global::java.lang.System.err.println("Failed to write to log file. Attempting StartupLogger");
						startupLogger.log(parentClass, parentClassName, methodSignature, key, flatInserts);
					}
					catch (global::System.Exception startupFailure)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock("com.ibm.msg.client.commonservices.Log.Log", "logInternal(Object,String,String,String,HashMap<String , ? extends Object>)", startupFailure, 2);
						}
						global::java.lang.System.err.println("Failed to use StartupLogger. Writing directly");
						global::java.lang.System.err.println(global::java.lang.Throwable.instancehelper_getMessage(startupFailure));
						global::java.lang.Throwable.instancehelper_printStackTrace(startupFailure);
						global::java.lang.System.err.println();
						global::java.lang.System.err.println(global::java.lang.Throwable.instancehelper_getMessage(logFailure));
						global::java.lang.Throwable.instancehelper_printStackTrace(logFailure);
						global::java.lang.System.err.println();
						global::java.lang.System.err.println(new global::java.lang.StringBuilder().append(parentClassName).append(": ").append(methodSignature).toString());
						global::java.lang.System.err.println(key);
						if (flatInserts != null)
						{
							global::java.lang.System.err.println(flatInserts.toString());
						}
					}
					// Clears this thread's mark before the FFST call, so a log call made during it
					// on this thread is not dropped by the guard. The later call in `finally` then
					// finds no entry and returns.
					endLogging();
					global::java.util.HashMap ffstInfo = new global::java.util.HashMap();
					ffstInfo.put("exception", logFailure);
					Trace.ffst("com.ibm.msg.client.commonservices.Log.Log", "LogDataInternal(Object, String, String, String, HashMap)", "XC006001", ffstInfo, null);
				}
				finally
				{
					if (Trace.isOn)
					{
						Trace.finallyBlock("com.ibm.msg.client.commonservices.Log.Log", "logInternal(Object,String,String,String,HashMap<String , ? extends Object>)");
					}
					endLogging();
				}
			}
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.msg.client.commonservices.Log.Log", "logInternal(Object,String,String,String,HashMap<String , ? extends Object>)");
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			161, 6, 103, 143, 134, 113, 172, 145, 103, 182, 
			162, 103, 182
		})]
		private static bool logable()
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.msg.client.commonservices.Log.Log", "logable()");
			}
			// Example: on thread T the first call finds no entry, stores TRUE and returns true. A
			// nested call on T before `endLogging` finds TRUE and returns false, so that message
			// is dropped. Other threads have their own keys and are not affected.
			global::java.lang.Thread thread = global::java.lang.Thread.currentThread();
			global::java.lang.Boolean logging = (global::java.lang.Boolean) currentlylogging.@get(thread);
			if (null == logging || !logging.booleanValue())
			{
				currentlylogging.put(thread, global::java.lang.Boolean.TRUE);
				if (Trace.isOn)
				{
					Trace.exit("com.ibm.msg.client.commonservices.Log.Log", "logable()", global::java.lang.Boolean.valueOf(true), 1);
				}
				return true;
			}
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.msg.client.commonservices.Log.Log", "logable()", global::java.lang.Boolean.valueOf(false), 2);
			}
			return false;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			162, 218, 103, 217, 98, 98, 134, 134, 99, 108, 
			118, 194, 191, 6, 109, 140, 118, 109, 140, 135, 
			103, 100, 133, 103, 103, 176
		})]
		private static string flattenExceptionToString(global::java.lang.Exception e)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.msg.client.commonservices.Log.Log", "flattenExceptionToString(Exception)", new object[] {e});
			}
			// Walks the cause chain until `getCause` returns null. The top exception is preceded
			// by a line separator and headed with message JMSCS0011, and each cause is headed with
			// JMSCS0014 and its depth. Example: A caused by B gives an A block (text, class line,
			// frames), then a B block headed with depth "1".
			int level = 0;
			global::System.Exception current = e;
			global::java.lang.StringBuffer buffer = new global::java.lang.StringBuffer();
			while (current != null)
			{
				if (level == 0)
				{
					buffer.append(lineSeparator);
					buffer.append(padTitle(global::com.ibm.msg.client.commonservices.nls.NLSServices.getMessage("JMSCS0011")));
				}
				else
				{
					buffer.append(padTitle(global::com.ibm.msg.client.commonservices.nls.NLSServices.getMessage("JMSCS0014", new object[] {global::java.lang.Integer.toString(level)})));
				}
				buffer.append(global::java.lang.Throwable.instancehelper_toString(current));
				buffer.append(lineSeparator);
				buffer.append(padTitle(global::com.ibm.msg.client.commonservices.nls.NLSServices.getMessage("JMSCS0012")));
				buffer.append(global::java.lang.Object.instancehelper_getClass(current));
				buffer.append(lineSeparator);
				dumpStackTrace(current, buffer);
				current = global::java.lang.Throwable.instancehelper_getCause(current);
				level++;
			}
			string result = buffer.toString();
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.msg.client.commonservices.Log.Log", "flattenExceptionToString(Exception)", result);
			}
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			161, 38, 103, 143, 198, 113, 140, 103, 146, 161, 
			140, 103, 146
		})]
		private static void endLogging()
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.msg.client.commonservices.Log.Log", "endLogging()");
			}
			global::java.lang.Thread thread = global::java.lang.Thread.currentThread();
			global::java.lang.Boolean logging = (global::java.lang.Boolean) currentlylogging.@get(thread);
			// No entry or a FALSE one means the thread was not marked, so nothing is removed. This
			// is also why a second call in the same log path is harmless.
			if (null == logging || !logging.booleanValue())
			{
				if (Trace.isOn)
				{
					Trace.exit("com.ibm.msg.client.commonservices.Log.Log", "endLogging()", 1);
				}
				return;
			}
			// The entry is removed rather than set to FALSE, so the table holds keys only for
			// threads that are inside a log call at that moment.
			currentlylogging.@remove(thread);
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.msg.client.commonservices.Log.Log", "endLogging()", 2);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			161, 254, 103, 223, 6, 148, 251, 79, 103, 207, 
			101, 230, 58, 103, 207, 101, 231, 45, 97, 103, 
			208, 133, 102, 109, 186, 103, 207, 101, 227, 58, 
			226, 70, 162, 103, 175
		})]
		private static void logNLSInternal(object parentClass, string parentClassName, string methodSignature, string NLSMessage)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.msg.client.commonservices.Log.Log", "logNLSInternal(Object,String,String,String)", new object[] {parentClass, parentClassName, methodSignature, NLSMessage});
			}
			// Uses the same on-check and thread guard as `logInternal`. There are no inserts to
			// flatten and no try through the startup logger; a failure goes straight to FFST under
			// its own probe id.
			if (isOn && logable())
			{
				try
				{
					currentLogger.logNLS(parentClass, parentClassName, methodSignature, NLSMessage);
				}
				catch (global::System.Exception logFailure)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock("com.ibm.msg.client.commonservices.Log.Log", "logNLSInternal(Object,String,String,String)", logFailure);
					}
					endLogging();
					global::java.util.HashMap ffstInfo = new global::java.util.HashMap();
					ffstInfo.put("exception", logFailure);
					Trace.ffst("com.ibm.msg.client.commonservices.Log.Log", "LogNLSInternal(Object, String, String, String)", "XC006002", ffstInfo, null);
				}
				finally
				{
					if (Trace.isOn)
					{
						Trace.finallyBlock("com.ibm.msg.client.commonservices.Log.Log", "logNLSInternal(Object,String,String,String)");
					}
					endLogging();
				}
			}
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.msg.client.commonservices.Log.Log", "logNLSInternal(Object,String,String,String)");
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			163, 12, 103, 185, 112, 140, 104, 102, 44, 198, 
			151, 104, 103, 177
		})]
		private static string padTitle(string inString)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.msg.client.commonservices.Log.Log", "padTitle(String)", new object[] {inString});
			}
			global::java.lang.StringBuffer buffer = new global::java.lang.StringBuffer(titleSize);
			// Both length and output use the trimmed text. Example: with `titleSize` 30, "Stack"
			// (5 characters) gives 25 spaces followed by "Stack : ". A title longer than 30 gets
			// no padding and is not cut, and an empty title gives 30 spaces followed by " : ".
			int length = global::java.lang.String.instancehelper_length(global::java.lang.String.instancehelper_trim(inString));
			int padding = titleSize - length;
			int index = 0;
			while (index < padding)
			{
				buffer.append(" ");
				index++;
			}
			buffer.append(global::java.lang.String.instancehelper_trim(inString)).append(" : ");
			string result = buffer.toString();
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.msg.client.commonservices.Log.Log", "padTitle(String)", result);
			}
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			163, 41, 103, 189, 103, 138, 99, 107, 130, 166, 
			105, 106, 106, 138, 109, 104, 108, 105, 108, 105, 
			108, 105, 108, 236, 41, 233, 89, 103, 177
		})]
		private static void dumpStackTrace(global::System.Exception e, global::java.lang.StringBuffer stackTraceStringBuffer)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.msg.client.commonservices.Log.Log", "dumpStackTrace(final Throwable,StringBuffer)", new object[] {e, stackTraceStringBuffer});
			}
			global::java.lang.StackTraceElement[] elements = global::java.lang.Throwable.instancehelper_getStackTrace(e);
			int index = 0;
			// Only the first frame carries the JMSCS0013 title; later frames get an empty title,
			// whose padding lines them up under the first. Each line reads
			// `class.method(file:line)` and ends with `lineSeparator`, and an empty trace appends
			// nothing.
			while (index < elements.Length)
			{
				string title;
				if (index == 0)
				{
					title = global::com.ibm.msg.client.commonservices.nls.NLSServices.getMessage("JMSCS0013");
				}
				else
				{
					title = "";
				}
				string className = elements[index].getClassName();
				string methodName = elements[index].getMethodName();
				string fileName = elements[index].getFileName();
				int lineNumber = elements[index].getLineNumber();
				stackTraceStringBuffer.append(padTitle(title));
				stackTraceStringBuffer.append(className);
				stackTraceStringBuffer.append(".");
				stackTraceStringBuffer.append(methodName);
				stackTraceStringBuffer.append("(");
				stackTraceStringBuffer.append(fileName);
				stackTraceStringBuffer.append(":");
				stackTraceStringBuffer.append(lineNumber);
				stackTraceStringBuffer.append(")");
				stackTraceStringBuffer.append(lineSeparator);
				index++;
			}
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.msg.client.commonservices.Log.Log", "dumpStackTrace(final Throwable,StringBuffer)");
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			160, 111, 104, 103, 176, 103, 146
		})]
		private Log()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.commonservices.Log.Log", "<init>()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.commonservices.Log.Log", "<init>()");
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			160, 180, 134, 103, 186
		})]
		public static bool getOn()
		{
			// Returns the state last set by `setOn`, without taking `LogLock`.
			bool on = isOn;
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.commonservices.Log.Log", "getOn()", "getter", global::java.lang.Boolean.valueOf(on));
			}
			return on;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			160, 196, 103, 185, 102, 107, 103, 145
		})]
		public static void registerLogHandler(global::com.ibm.msg.client.commonservices.Log.Log.LogHandler handler)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.msg.client.commonservices.Log.Log", "registerLogHandler(LogHandler)", new object[] {handler});
			}
			// Only one handler is held, so a new registration replaces the old one. It is told the
			// current state at once, so it does not have to wait for the next change.
			logHandler = handler;
			handler.setOn(isOn);
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.msg.client.commonservices.Log.Log", "registerLogHandler(LogHandler)");
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			160, 215, 103, 181, 100, 106, 130, 230, 69, 108
		})]
		public static void setCSPLog(global::com.ibm.msg.client.commonservices.provider.log.CSPLog newLogr)
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.commonservices.Log.Log", "setCSPLog(CSPLog)", "setter", newLogr);
			}
			// Null resets to `nullLogger`, so logging with no provider set discards messages
			// rather than failing.
			if (null == newLogr)
			{
				functionalLogger = nullLogger;
			}
			else
			{
				functionalLogger = newLogr;
			}
			// Passing the current state makes `setOn` take its already-on branch when logging is
			// on, so the new logger becomes current and is initialised. When logging is off
			// nothing changes until it is switched on.
			setOn(isOn);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			160, 238, 103, 143, 116, 103, 150, 162, 103, 149
		})]
		public static global::com.ibm.msg.client.commonservices.provider.log.CSPLog getCSPLog()
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.msg.client.commonservices.Log.Log", "getCSPLog()");
			}
			// Any `NullLog`, including the one made in the failure path of `initialize`, is
			// reported as null, meaning no real provider is set.
			if (null == functionalLogger || functionalLogger is NullLog)
			{
				if (Trace.isOn)
				{
					Trace.exit("com.ibm.msg.client.commonservices.Log.Log", "getCSPLog()", (object) null, 1);
				}
				return null;
			}
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.msg.client.commonservices.Log.Log", "getCSPLog()", functionalLogger, 2);
			}
			return functionalLogger;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			161, 76, 103, 223, 11, 139, 103, 177
		})]
		[IKVM.Attributes.Signature("(Ljava/lang/Object;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/HashMap<Ljava/lang/String;+Ljava/lang/Object;>;)V")]
		public static void log(object parentClass, string parentClassName, string methodSignature, string key, global::java.util.HashMap inserts)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.msg.client.commonservices.Log.Log", "log(Object,String,String,String,HashMap<String , ? extends Object>)", new object[] {parentClass, parentClassName, methodSignature, key, inserts});
			}
			logInternal(parentClass, parentClassName, methodSignature, key, inserts);
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.msg.client.commonservices.Log.Log", "log(Object,String,String,String,HashMap<String , ? extends Object>)");
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			161, 101, 103, 223, 6, 138, 103, 177
		})]
		[IKVM.Attributes.Signature("(Ljava/lang/Object;Ljava/lang/String;Ljava/lang/String;Ljava/util/HashMap<Ljava/lang/String;+Ljava/lang/Object;>;)V")]
		public static void log(object parentClass, string methodSignature, string key, global::java.util.HashMap inserts)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.msg.client.commonservices.Log.Log", "log(Object,String,String,HashMap<String , ? extends Object>)", new object[] {parentClass, methodSignature, key, inserts});
			}
			// A null class name is passed on, and only the object is given to the logger; the
			// other overloads likewise pass null for whichever of object or name they lack.
			logInternal(parentClass, null, methodSignature, key, inserts);
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.msg.client.commonservices.Log.Log", "log(Object,String,String,HashMap<String , ? extends Object>)");
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			162, 152, 103, 191, 2, 137, 103, 145
		})]
		public static void logNLS(object parentClass, string methodSignature, string NLSMessage)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.msg.client.commonservices.Log.Log", "logNLS(Object,String,String)", new object[] {parentClass, methodSignature, NLSMessage});
			}
			logNLSInternal(parentClass, null, methodSignature, NLSMessage);
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.msg.client.commonservices.Log.Log", "logNLS(Object,String,String)");
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			162, 176, 103, 223, 6, 137, 103, 177
		})]
		public static void logNLS(object parentClass, string parentClassName, string methodSignature, string NLSMessage)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.msg.client.commonservices.Log.Log", "logNLS(Object,String,String,String)", new object[] {parentClass, parentClassName, methodSignature, NLSMessage});
			}
			logNLSInternal(parentClass, parentClassName, methodSignature, NLSMessage);
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.msg.client.commonservices.Log.Log", "logNLS(Object,String,String,String)");
			}
		}
	}
}
