/*
 * Receives log and debug events from the RMM layer and forwards them to DistHub logging.
 * onLogEvent translates the RMM message id through RMMToDistHubMessageMap and logs under the
 * mapped constant when one exists and is enabled. Both handlers also format the RMM message text
 * with MessageFormat and write it to the class's shared debug object at level 16.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.ibm.disthub2.impl.multicast
{
	public class RMMLogListener : global::java.lang.Object, com.ibm.rmm.util.LogEventListener, com.ibm.disthub2.spi.LogConstants, com.ibm.disthub2.spi.BuildConstants
	{
		
		/// <summary>
		/// Shared by every instance and created in the static constructor, so it exists before any
		/// event reaches the handlers.
		/// </summary>
		private static com.ibm.disthub2.impl.client.DebugObject debug;
		
		public RMMLogListener()
		{
		}
		
		public virtual void  onLogEvent(int i, object[] objarr, global::System.Exception t, string str)
		{
			// A result of -1 means the id has no DistHub counterpart, so the Logger path is
			// skipped but the debug trace below still runs.
			long j = global::com.ibm.disthub2.impl.multicast.RMMToDistHubMessageMap.rmmMsgIdToDistHubLogConstant(i);
			if (j != -1 && global::com.ibm.disthub2.impl.client.Logger.logIt(j))
			{
				global::com.ibm.disthub2.impl.client.Logger.log(j, "", objarr);
			}
			if (global::com.ibm.disthub2.impl.multicast.RMMLogListener.debug.debugIt(16))
			{
				string str2 = global::com.ibm.rmm.util.RmmLogger.getMsgFormat(i);
				string str3 = global::java.text.MessageFormat.format(str2, objarr);
				global::com.ibm.disthub2.impl.multicast.RMMLogListener.debug.debug(16, "onLogEvent", "RMM Log", str, str3);
			}
			// The exception is traced separately at level 2, and only when one was supplied.
			if (global::com.ibm.disthub2.impl.multicast.RMMLogListener.debug.debugIt(2) && t != null)
			{
				global::com.ibm.disthub2.impl.multicast.RMMLogListener.debug.debug(2, t);
			}
		}
		
		public virtual void  onDebugEvent(int i, object[] objarr, object obj, string str)
		{
			if (global::com.ibm.disthub2.impl.multicast.RMMLogListener.debug.debugIt(16))
			{
				string str2 = global::com.ibm.rmm.util.RmmLogger.getMsgFormat(i);
				string str3 = global::java.text.MessageFormat.format(str2, objarr);
				if (obj != null)
				{
					global::com.ibm.disthub2.impl.multicast.RMMLogListener.debug.debug(16, "onDebugEvent", "RMM Log Message", global::java.lang.Object.instancehelper_getClass(obj), str3);
				}
				else
				{
					global::com.ibm.disthub2.impl.multicast.RMMLogListener.debug.debug(16, "onDebugEvent", "RMM Log Message", "static", str3);
				}
			}
		}
		
		static RMMLogListener()
		{
			global::com.ibm.disthub2.impl.multicast.RMMLogListener.debug = new global::com.ibm.disthub2.impl.client.DebugObject("RMMLogListener");
		}
	}
}
