/*
 * Defines an embeddable broker class that derives from StandardEmbeddableImpl and overrides its
 * parameter, service, lifecycle, logging and debug entry points. Nearly all of those overrides,
 * and the instance constructor, end by throwing NoClassDefFoundError naming
 * com.ibm.disthub2.impl.server.BrokerControl, so callers receive that error rather than a result.
 * registerService and terminate first run the base implementation before throwing, and fatalError
 * does nothing. Static state is a table of parameter names, built once by the static constructor,
 * and a lazily created caller identity that is used when classes are loaded by name.
 */
namespace com.ibm.disthub2.spi
{
	using global::System;

	public class BrokerEmbeddable : StandardEmbeddableImpl, ServerLogConstants, ClientLogConstants, LogConstants, BuildConstants
	{
		private const System.String copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";
		protected internal static com.ibm.disthub2.spi.DebugHandle ur;
		/// <summary>
		/// Holds broker parameter names as keys, each mapped to an empty string; the static
		/// constructor fills it.
		/// </summary>
		private static readonly java.util.Properties showList = new java.util.Properties();
		private bool loggerRegistered;
		internal static java.lang.Class cachedClass;
		/// <summary>
		/// Created on first demand by getCallerId and then reused for every classForName call.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private static ikvm.@internal.CallerID callerId;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), System.Runtime.CompilerServices.SpecialName]
		public static void uu()
		{
		}

		/// <summary>
		/// Resolves a class by name through Class.forName using this class's caller identity. A
		/// ClassNotFoundException becomes a NoClassDefFoundError that keeps the original message,
		/// so callers see an Error instead of a checked exception.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static java.lang.Class classForName(System.String name)
		{
			try
			{
				return java.lang.Class.forName(name, getCallerId());
			}
			catch (java.lang.ClassNotFoundException x)
			{
				throw new java.lang.NoClassDefFoundError(x.getMessage());
			}
		}

		/// <summary>
		/// Synchronized on the instance. Whatever Properties or flag is passed in, it throws
		/// NoClassDefFoundError without reading them.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public override void setParameter(java.util.Properties p, bool b)
		{
			throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.server.BrokerControl");
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public BrokerEmbeddable()
		{
			loggerRegistered = false;
			System.String[] serviceNames = new System.String[] { "AclLoader", "QopLoader", "SchemaLoader", "StatGenerator", "TopologyConfiguration", "ClientEntryPoint", "InitialStateProcessorEntryPoint", "AcceptorEntryPoint", "PStoreEntryPoint", "GDTopicModeLoader", "WanEntryPoint", "MulticastTopicsLoaderEntryPoint" };
			throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.server.BrokerControl");
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void verify(java.util.Properties p, bool b)
		{
			com.ibm.disthub2.impl.util.Assert.condition(false);
		}

		/// <summary>
		/// Wraps a single name and value in a one-entry Properties and hands it to the Properties
		/// overload, so both overloads share one path. For example, setParameter("MAX_CONNECTIONS",
		/// "100", b) becomes a table holding just that key. Both overloads lock the same instance,
		/// and because the monitor is reentrant the nested call does not deadlock.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public override void setParameter(System.String str1, System.String str2, bool b)
		{
			java.util.Properties properties = new java.util.Properties();
			properties.put(str1, str2);
			setParameter(properties, b);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public override System.String getParameter(System.String str)
		{
			throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.server.BrokerControl");
		}

		public override java.util.Properties getParameter()
		{
			throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.server.BrokerControl");
		}

		/// <summary>
		/// The base class registration runs first, so any effect it has is already in place when
		/// the NoClassDefFoundError is thrown.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public override void registerService(System.String str, com.ibm.disthub2.spi.Service s)
		{
			base.registerService(str, s);
			throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.server.BrokerControl");
		}

		/// <summary>
		/// checkAndLockServices, start, stop, suspend and resume each throw the same error at once,
		/// without touching any state.
		/// </summary>
		public override void checkAndLockServices()
		{
			throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.server.BrokerControl");
		}

		public override void start()
		{
			throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.server.BrokerControl");
		}

		public override void stop()
		{
			throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.server.BrokerControl");
		}

		public override void suspend()
		{
			throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.server.BrokerControl");
		}

		public override void resume()
		{
			throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.server.BrokerControl");
		}

		/// <summary>
		/// Unlike the other lifecycle calls, this lets the base terminate run to completion before
		/// throwing, so base-side shutdown happens even though the caller receives an error.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void terminate()
		{
			base.terminate();
			throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.server.BrokerControl");
		}

		/// <summary>
		/// The debug and logging hooks (debugRegister, logIt, log and debug) throw without
		/// inspecting their arguments, so even the logIt level check never returns a value.
		/// </summary>
		public override int debugRegister(com.ibm.disthub2.spi.DebugHandle dh)
		{
			throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.server.BrokerControl");
		}

		public override bool logIt(long l)
		{
			throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.server.BrokerControl");
		}

		public override void log(long l, System.String str, object[] objarr)
		{
			throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.server.BrokerControl");
		}

		public override void debug(long l, object obj, System.String str, object[] objarr)
		{
			throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.server.BrokerControl");
		}

		/// <summary>
		/// Throws without reading the failed service, the message or the exception it is given.
		/// </summary>
		public override void serviceFailed(com.ibm.disthub2.spi.Service s, System.String str, System.Exception t)
		{
			throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.server.BrokerControl");
		}

		/// <summary>
		/// The one override here that neither throws nor delegates: an exception passed in is
		/// dropped silently.
		/// </summary>
		public override void fatalError(System.Exception t)
		{
		}

		/// <summary>
		/// Runs once before the type is first used. It sets ur to null and fills showList with
		/// parameter names such as MAX_CONNECTIONS and SOCKS_PORT, each mapped to an empty string.
		/// </summary>
		static BrokerEmbeddable()
		{
			ur = null;
			showList.put("ENABLE_AUTH_PROTOCOL_CHECK", "");
			showList.put("MY_BROKER_NAME", "");
			showList.put("MY_BROKER_UID", "");
			showList.put("CLIENT_AUTH_PROTOCOLS", "");
			showList.put("CLIENT_LAGGARD_THRESHOLD", "");
			showList.put("COMPRESSION_FACTOR", "");
			showList.put("ENABLE_CUT_THRU", "");
			showList.put("ENABLE_CLIENT_DISC_ON_QUEUE_OVERFLOW", "");
			showList.put("ENABLE_ACL_CHECK", "");
			showList.put("INITIAL_STATE_FILE", "");
			showList.put("BROKER_INPUT_QUEUES", "");
			showList.put("BROKER_INPUT_QUEUE_LENGTH", "");
			showList.put("ADMIN_TOPIC_PREFIX", "");
			showList.put("MAX_AUTH_THREADS", "");
			showList.put("MAX_BROKER_QUEUE_SIZE", "");
			showList.put("MAX_CLIENT_QUEUE_SIZE", "");
			showList.put("MAX_READ_THREADS", "");
			showList.put("MAX_WRITE_THREADS", "");
			showList.put("MAX_CONNECTIONS", "");
			showList.put("MAX_HOP_COUNT", "");
			showList.put("OVER_CONNECTION_LIMIT_USERS", "");
			showList.put("BROKER_PING_INTERVAL", "");
			showList.put("BROKER_AUTH_ATTEMPTS", "");
			showList.put("BROKER_AUTH_PROTOCOLS", "");
			showList.put("SYNC", "");
			showList.put("SYNC_HEADER", "");
			showList.put("THREAD_DEAD_INTERVAL", "");
			showList.put("THREAD_REAPER_INTERVAL", "");
			showList.put("THREAD_POLLING_INTERVAL", "");
			showList.put("BROKERS_THRU_SOCKS", "");
			showList.put("SOCKS_HOST", "");
			showList.put("SOCKS_PORT", "");
			showList.put("STATS_MASK", "");
			showList.put("HTTP_PORT", "");
			showList.put("HTTP_PROTOCOL_TIMEOUT", "");
			showList.put("HTTP_DISPATCH_THREADS", "");
			showList.put("TEMPORARY_TOPIC_QOP", "");
			showList.put("ENABLE_CEP_DEFAULT_USER", "");
			showList.put("MY_BROKER_PORT", "");
			showList.put("CLIENT_PING_INTERVAL", "");
			showList.put("PING_TIMEOUT_MULTIPLE", "");
			showList.put("PING_MIN", "");
			showList.put("ENABLE_SOCKS", "");
			showList.put("LOG_MAX_QUEUE", "");
			showList.put("AUTH_PROTOCOLS", "");
			showList.put("EXPECTED_MESSAGE_SIZE", "");
			showList.put("MAX_MESSAGE_SIZE", "");
			showList.put("MESSAGE_SIZE_EXTRA_ALLOWANCE", "");
			showList.put("MINI_TRANSLATE", "");
			showList.put("DEBUG_NAME", "");
			showList.put("LOG_LEVEL_ERROR", "");
			showList.put("LOG_LEVEL_WARNING", "");
			showList.put("LOG_LEVEL_INFO", "");
			showList.put("DEBUG_LEVEL", "");
			showList.put("ENABLE_QOP_SECURITY", "");
			showList.put("MATCH_CACHE_INITIAL_CAPACITY", "");
		}

		/// <summary>
		/// Creates the CallerIdImpl on the first call and returns the cached instance on every
		/// later call.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private static ikvm.@internal.CallerID getCallerId()
		{
			if (callerId == null)
			{
				callerId = new CallerIdImpl();
			}
			return callerId;
		}

		/// <summary>
		/// Nested subclass of CallerID with an empty constructor; its single cached instance
		/// identifies this class to Class.forName.
		/// </summary>
		private sealed class CallerIdImpl : ikvm.@internal.CallerID
		{
			internal CallerIdImpl()
			{
			}
		}
	}
}
