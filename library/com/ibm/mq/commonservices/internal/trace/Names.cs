/*
 * Holds a fixed table of "Class.method" trace names, where the array index is the trace id, and a
 * reverse map from name to index that the static constructor builds once. The lookup helpers turn
 * an id into the full name, into the part before the first dot or into the part after it. Ids
 * outside the table return a placeholder text instead of throwing. getNames and getMethodNames
 * hand out the shared static objects themselves, not copies.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;
using java.util;

namespace com.ibm.mq.commonservices.@internal.trace
{
	public class Names : Object
	{
		public const string COPYRIGHT_NOTICE = "(c) Copyright IBM Corporation 2005, 2009";

		public const string SCCSID = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.commonservices/src/java/com/ibm/mq/commonservices/internal/trace/Names.java";

		/// <summary>
		/// The index is the trace id: index 54 is "FFST.write", the same text FFST passes to
		/// trace.entry. Inserting or removing an entry shifts every later id and its map value, so
		/// new names belong at the end.
		/// </summary>
		public static string[] traceEntryName;

		/// <summary>
		/// Reverse of traceEntryName, mapping each name to its Integer index; it is filled in by
		/// the static constructor.
		/// </summary>
		[Signature("Ljava/util/HashMap<Ljava/lang/String;Ljava/lang/Integer;>;")]
		public static HashMap methodNames;

		/// <summary>
		/// Private, so the class is used only through its static members.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private Names()
		{
		}

		/// <summary>
		/// Example: id 54 gives "FFST". An entry with no dot, or with a dot at position 0, is
		/// returned whole.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal static string getClassName(int traceID)
		{
			string text;
			try
			{
				text = Names.traceEntryName[traceID];
			}
			catch (global::System.IndexOutOfRangeException)
			{
				return "***Unknown class name***";
			}
			int num = String.instancehelper_indexOf(text, ".");
			// indexOf returns -1 when there is no dot, so the check below 1 covers both the
			// missing-dot case and the leading-dot case.
			if (num < 1)
			{
				return text;
			}
			return String.instancehelper_substring(text, 0, num);
		}

		/// <summary>
		/// Example: id 54 gives "write". The same whole-entry rule as getClassName applies when
		/// there is no dot or the dot comes first.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal static string getMethodName(int traceID)
		{
			string text;
			try
			{
				text = Names.traceEntryName[traceID];
			}
			catch (global::System.IndexOutOfRangeException)
			{
				return "***Unknown method name***";
			}
			int num = String.instancehelper_indexOf(text, ".");
			if (num < 1)
			{
				return text;
			}
			// Everything after the first dot is kept, so a name with further dots keeps them in
			// the method part.
			return String.instancehelper_substring(text, num + 1);
		}

		/// <summary>
		/// Both negative and too-large ids raise IndexOutOfRangeException on a .NET array, and the
		/// catch below turns either into the placeholder.
		/// </summary>
		protected internal static string getFullName(int traceID)
		{
			try
			{
				return Names.traceEntryName[traceID];
			}
			catch (global::System.IndexOutOfRangeException)
			{
				return "***Unknown class/method name***";
			}
		}

		/// <summary>
		/// Returns the static array itself, so a caller writing into it changes the names every
		/// other caller sees.
		/// </summary>
		public static string[] getNames()
		{
			return Names.traceEntryName;
		}

		/// <summary>
		/// Returns the shared map, so changes made through it are visible to all later lookups.
		/// </summary>
		[Signature("()Ljava/util/HashMap<Ljava/lang/String;Ljava/lang/Integer;>;")]
		public static HashMap getMethodNames()
		{
			return Names.methodNames;
		}

		static Names()
		{
			Names.traceEntryName = new string[]
			{
				"amqjxcoa.threadInit", "amqjxcoa.wmq_FFST", "amqjxcoa.wmq_set_thread_state", "amqjxcoa.wmq_write_log_message", "amqjxcoa.wmq_write_qm_log_message", "amqjxcoa.wmqQueryValue", "amqjxcoa.wmqCreateAttrs", "amqjxcoa.wmqGetAttrs", "amqjxcoa.wmqSetAttrs", "amqjxcoa.wmqGetRepeatingAttrs", 
				"amqjxcoa.wmqSetRepeatingAttrs", "amqjxcoa.wmqDeleteRepeatingAttrs", "amqjxcsa.wmqNativeCall", "amqjxcsa.jxcStartSSLCertProgram", "amqjxcsa.InquireInhibitGet", "amqjxcsa.jxcGetCommandServerStatus", "amqjxcsa.jxcGetQueueManagerStatus", "AMQLogEntry.constructor", "AMQLogger.addLogEntry", "AMQLogger.close", 
				"AMQLogger.constructor", "AMQLogger.createOutputStreams", "AMQLogger.generateEntry", "AMQLogger.getFileLock", "AMQLogger.processWork", "AMQLogger.releaseFileLock", "AMQLogger.run", "AMQLogger.wakeup", "AMQLogger.write", "AMQLogger.writeToConsole", 
				"AMQLogger.writeToFile", "CommonServices.checkDLL", "CommonServices.createEventLogger", "CommonServices.createTraceFileHandler", "CommonServices.getSystemMessageId", "CommonServices.loadCommonServices", "CommonServices.loadDLL", "CommonServices.loadJLogServices", "CommonServices.loadSystemMessages", "CommonServices.processInitialize", 
				"CommonServices.processTerminate", "CommonServices.registerTraceNames", "CommonServices.setJLogTraceLevel", "CommonServices.setWMQJavaClassesTraceLevel", "CommonServices.setWMQTraceLevel", "CommonServices.threadInitialize", "CommonServices.threadTerminate", "CommonServicesException.constructor", "EventLogger.constructor", "EventLogger.createEventFileHandler", 
				"FFST.constructor", "FFST.generateHeader", "FFST.generateHistory", "FFST.generateStack", "FFST.write", "FFST.writeFFST", "Message.constructor", "Message.loadResourceBundle", "Message.getMessage", "NativeCalls.createAttrs", 
				"NativeCalls.deleteRepeatingAttrs", "NativeCalls.getAttrs", "NativeCalls.getCommandServesStatus", "NativeCalls.getRepeatingAttrs", "NativeCalls.isQueueManagerRunning", "NativeCalls.isUserAuthorized", "NativeCalls.queryValue", "NativeCalls.setAttrs", "NativeCalls.setRepeatingAttrs", "NativeCalls.StartSSLCertProgram", 
				"QueryValue.parseVersion", "QueryValue.queryBuildType", "QueryValue.queryCMVCLevel", "QueryValue.queryDllDir", "QueryValue.queryEclipseDir", "QueryValue.queryExecDir", "QueryValue.queryGeneralDataLib", "QueryValue.queryGSKitJavaLib", "QueryValue.queryIKeyManLib", "QueryValue.queryIKeyManProgram", 
				"QueryValue.queryInstallDir", "QueryValue.queryJavaBin", "QueryValue.queryJavaLib", "QueryValue.queryVersion", "QueryValue.queryVersionAsString", "AbstractCommand.constructor", "AbstractCommand.cancel", "CreateQueueManager.start", "DeleteQueueManager.start", "EndCommandServer.start", 
				"EndQueueManager.start", "StartCommandServer.start", "StartQueueManager.start", "ConsoleCommand.constructor", "ConsoleCommand.run", "ConsoleStderrReader.run", "ConsoleStdinWriter.run", "ConsoleStdoutReader.run", "QueueManager.getListOfQueueManagers", "QueueManager.getDefaultQueueManager", 
				"QueueManager.isLocalQueueManager", "QueueManager.parseStanzaAttributes", "TraceMonitor.constructor", "TraceMonitor.run", "TraceMonitor.close", "Runmqsc.start", "StartIKeyManProgram.start", "StartIKeyManProgram.finish", "StartIKeyManProgram.stderr", "StartIKeyManProgram.stdout", 
				"ConsoleCommandParser.constructor", "ConsoleCommandParser.parseCommand", "ConsoleInputStream.constructor", "EventLogger.createLogger", "CommonServices.loadServerJniLibrary", "CommonServices.fileExists", "CommonServices.getSystemMessageSeverity", "CommonServices.getWMQJavaTraceClass", "ConnectionName.constructor", "ConnectionNameList.constructor", 
				"NativeCalls.isQueueManagerRunningElsewhere", "NativeCalls.isStandbyQueueManager", "NativeCalls.getQueueManagerStatus", "QueueManager.getQueueManagerKey", "CommonServices.loadExtendedCommonServices", "StartIKeyManProgram.getIKeyManProgramPath", "CommonServices.checkCommonServices", "CommonServices.getFilePath", "NativeCalls.getInstallationDetails", "NativeCalls.isSSLCertProgramInstalled", 
				"QueueManager.addQueueManagerToList"
			};
			int num = 0;
			// Sized from the entry count, so the map is created once with room for every name in
			// the table.
			Names.methodNames = new HashMap(Names.traceEntryName.Length);
			while (num < Names.traceEntryName.Length)
			{
				// put replaces an existing key, so a name listed twice would map to its later
				// index.
				Names.methodNames.put(Names.traceEntryName[num], new Integer(num));
				num++;
			}
		}
	}
}
