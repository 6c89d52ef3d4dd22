/*
 * Turns small integer trace identifiers back into readable "Class.method" strings held in one
 * static array, so a trace record can carry a number instead of a name. The static constructor
 * fills the array once, and each string's position in it is its identifier. Each lookup method
 * indexes the array directly, catches only an out-of-range identifier and returns a fixed
 * placeholder for it. The class-name and method-name lookups then split the entry at its first
 * period. The array is reachable both as a public static field and through getNames, so every
 * caller shares the same strings that the lookups return. All members are static and no outside
 * code can create an instance.
 */
using System;

namespace com.ibm.mq.@internal.trace {

	/// <summary>
	/// Get readable names for entries in the trace file.
	/// </summary>
	/// <remarks>
	/// <p>Get readable names for entries in the trace file.</p>
	/// <p>These routines get passed a simple integer as a pointer to an entry in a
	/// string table of class.method names. Using these routines prevents a large
	/// volume of class and method names having to be written on trace entries.</p>
	/// </remarks>
	public class Names : global::java.lang.Object {
		/// <summary>
		/// Gets the readable class name.
		/// </summary>
		/// <remarks>
		/// Gets the readable class name.
		/// </remarks>
		/// <returns> the readable class name. </returns>
		public static string getClassName(int traceID) {
			// Look up the name in the string table of Class.Method names
			string fullName;
			// Only IndexOutOfRangeException is caught, which covers any identifier below zero or
			// at or above the array length. The table is a public, assignable field. If it were
			// set to null, the indexing would throw a NullReferenceException instead, and that
			// exception passes through to the caller uncaught. The placeholder returned below
			// contains no period, but that does not matter because it is returned before any
			// splitting takes place.
			try {
				// The identifier is used as a plain zero-based array index into the table built by
				// the static constructor, with no translation or search. Each identifier maps to
				// exactly one string, but several positions hold identical strings. For example,
				// identifiers 3 and 4 are both "BatchMatchingCriteria.set", so a returned name
				// does not always point back to a single identifier.
				fullName = com.ibm.mq.@internal.trace.Names.traceEntryName[traceID];
			}
			catch (global::System.IndexOutOfRangeException) {
				// The supplied trace ID is not valid.
				return "***Unknown class name***";
			}
			// Get the position of the class separator.
			int position = fullName.IndexOf('.');
			// Return the class name (if the position of the separator is valid).
			if (position >= 1) {
				// The class part ends just before the first period. For identifier 1,
				// "BatchMatchingCriteria.BatchMatchingCriteria" has its first period at index 21,
				// so Substring(0, 21) gives "BatchMatchingCriteria". For a signature-style entry
				// such as "MQMessage.getPropertyNames(String)", the result is "MQMessage". Because
				// the split uses the first period, a class part can never itself contain a period.
				fullName = fullName.Substring(0, position);
			}
			// When IndexOf returns -1 (no period) or 0 (a leading period), the whole entry comes
			// back unchanged. For example, identifier 0 gives "DUMMY". IndexOf is called on the
			// entry itself, so every entry must be non-null. Only the literal array in the static
			// constructor keeps that rule, since any holder of the public array can overwrite a
			// slot.
			return fullName;
		}
		
		/// <summary>
		/// Gets the readable method name.
		/// </summary>
		/// <remarks>
		/// Gets the readable method name.
		/// </remarks>
		/// <returns> the readable method name. </returns>
		public static string getMethodName(int traceID) {
			// Look up the name in the string table of Class.Method names
			string fullName;
			// This handles out-of-range identifiers exactly as getClassName does, but it returns a
			// different placeholder. Because the placeholders differ, trace output shows which
			// half of the name could not be found.
			try {
				// This is the same direct index as in getClassName. Asking for both the class and
				// the method of one identifier means two separate lookups. Each lookup reads the
				// static field at call time, so both halves come from whatever array the field
				// holds at that moment.
				fullName = com.ibm.mq.@internal.trace.Names.traceEntryName[traceID];
			}
			catch (global::System.IndexOutOfRangeException) {
				// The supplied trace ID is not valid.
				return "***Unknown method name***";
			}
			// Get the position of the class/method separator.
			int position = fullName.IndexOf('.');
			// Return the method name (if the position of the separator is valid).
			if (position >= 1) {
				// The method part is everything after the first period. For identifier 1, the
				// period is at 21, so Substring(22) gives "BatchMatchingCriteria", because
				// constructor entries repeat the class name. For
				// "MQQueueManager.getJDBCConnection(javax.sql.XADataSource)", the result is
				// "getJDBCConnection(javax.sql.XADataSource)", keeping the parameter list and its
				// inner periods. An entry ending in a period would give an empty string rather
				// than an exception, because Substring at the string's length is allowed.
				fullName = fullName.Substring(position + 1);
			}
			// With no usable separator, the method name is the whole entry, just as the class name
			// is. So identifier 0 gives "DUMMY" for both, and joining the two results with a
			// period would not reproduce the stored entry.
			return fullName;
		}
		
		/// <summary>
		/// Gets the readable class and method name.
		/// </summary>
		/// <remarks>
		/// Gets the readable class and method name.
		/// </remarks>
		/// <returns> the readable class and method name. </returns>
		
		protected internal static string getFullName(int traceID) {
			// Look up the name in the string table of Class.Method names
			try {
				// This returns the stored entry exactly, without splitting. That includes
				// parameter lists and trailing digits, such as
				// "MQClientManagedConnectionFactoryJ11.<init>(String,Hashtable)1", which keep
				// otherwise identical signatures as distinct strings. Being protected internal, it
				// is callable from within the same assembly or from a derived type. Its
				// placeholder differs from those of the other two lookups.
				return com.ibm.mq.@internal.trace.Names.traceEntryName[traceID];
			}
			catch (global::System.IndexOutOfRangeException) {
				// The supplied trace ID is not valid.
				return "***Unknown class/method name***";
			}
		}
		
		/// <summary>
		/// This hands out the live array, not a copy. Writing into it changes what getClassName,
		/// getMethodName and getFullName return for every caller. The array's Length is the
		/// exclusive upper bound of valid identifiers. A caller searching it by name will first
		/// meet the lowest position holding a duplicated string.
		/// </summary>
		public static string[] getNames() {
			// The field is read at the moment of the call. If traceEntryName is later assigned a
			// new array, arrays returned earlier keep their old contents, while the lookups switch
			// to the new one.
			return traceEntryName;
		}
		
		/// <summary>
		/// The private constructor means only code inside this class can create an instance. The
		/// class has no instance state, so an instance would carry nothing the static members use.
		/// </summary>
		private Names() {
		}
		
		/// <summary>
		/// The body is empty. As with any static method of a class that has an explicit static
		/// constructor, the first call runs that constructor if it has not yet run, so the table is
		/// built once this returns. Later calls do nothing.
		/// </summary>
		public static void fz() {
		}
		
		/// <summary>
		/// This internal constant is visible only inside this assembly. Its value is compiled into
		/// each place that uses it, and the lookup methods never read it.
		/// </summary>
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		/// <summary>
		/// A public const string is copied into every assembly that references it at compile time.
		/// Changing it here does not update callers that were already compiled. Reading it also
		/// does not trigger the static constructor, unlike reading traceEntryName or calling a
		/// static method.
		/// </summary>
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/internal/trace/Names.java";
		
		/// <summary>
		/// Array of readable names contained in this class. The names are indexed by
		/// the trace identifier.
		/// </summary>
		/// <remarks>
		/// Array of readable names contained in this class. The names are indexed by
		/// the trace identifier.
		/// </remarks>
		public static string[] traceEntryName;
		
		/// <summary>
		/// The runtime runs this constructor once per application domain, before the first static
		/// method call or static field read, and blocks other threads until it finishes. As a
		/// result, every lookup sees the fully built array rather than a partly filled one.
		/// </summary>
		static Names() {
			// Position is identity: the first literal becomes identifier 0, so "DUMMY" takes 0 and
			// "BatchMatchingCriteria.BatchMatchingCriteria" takes 1. Inserting or removing an
			// entry shifts every later identifier by one. Identifiers already written to trace
			// output, or passed in by callers, would then decode to the wrong names. Appending is
			// the only change that leaves existing identifiers intact. That is why later groups
			// revisit classes such as MQMessage and MQQueueManager near the end, instead of
			// growing their earlier groups. Duplicate strings are allowed, because each occupies
			// its own position.
			traceEntryName = new string[] {
				"DUMMY",
				// With each release, new classes and changes to existing
				// classes may change the position of a methods trace data within
				// the string table below.
				// It is important that all new methods are added at the END of the string table.
				// It is also important that changes to an entry are made in the correct position
				// of the string table.
				// You will also need to edit the "Names.java" file which resides in the shared directory of JMS.
				"BatchMatchingCriteria.BatchMatchingCriteria",
				"BatchMatchingCriteria.toString",
				"BatchMatchingCriteria.set",
				"BatchMatchingCriteria.set",
				"BatchMatchingCriteria.matches",
				
				// Begin BindingsConnectionRequestInfo
				"BindingsConnectionRequestInfo.BindingsConnectionRequestInfo",
				"BindingsConnectionRequestInfo.fixedHashCode",
				"BindingsConnectionRequestInfo.fixedEquals",
				
				// Begin CipherTranslation
				"CipherTranslation.CipherTranslation",
				
				// Begin ClientConnectionRequestInfo
				"ClientConnectionRequestInfo.ClientConnectionRequestInfo",
				"ClientConnectionRequestInfo.complexPopulate",
				"ClientConnectionRequestInfo.setClassFields",
				"ClientConnectionRequestInfo.variableHashCode",
				"ClientConnectionRequestInfo.fixedHashCode",
				"ClientConnectionRequestInfo.variableIsSuitable",
				"ClientConnectionRequestInfo.fixedEquals",
				"ClientConnectionRequestInfo.variableEquals",
				
				// Begin ManagedConnectionStore
				"ManagedConnectionStore.ManagedConnectionStore",
				"ManagedConnectionStore.register",
				"ManagedConnectionStore.deregister",
				"ManagedConnectionStore.chooseOne",
				
				// Begin Tuple
				"Tuple.Tuple",
				"Tuple.equals",
				"Tuple.hashCode",
				
				// Begin MessageBufferManager
				"MessageBufferManager.MessageBufferManager",
				"MessageBufferManager.purgeBuffer",
				"MessageBufferManager.purgeAllBuffers",
				"MessageBufferManager.bufferExists",
				"MessageBufferManager.bufferMessage",
				"MessageBufferManager.getBufferedMessage",
				"MessageBufferManager.canCreateNewBuffer",
				
				// Begin MQAsyncStatus
				"MQAsyncStatus.updateAsyncStatus",
				"MQAsyncStatus.MQAsyncStatus",
				
				// Begin MQBindingsManagedConnectionFactory
				"MQBindingsManagedConnectionFactory.MQBindingsManagedConnectionFactory",
				"MQBindingsManagedConnectionFactory.createConnectionFactory",
				"MQBindingsManagedConnectionFactory.createConnectionFactory",
				"MQBindingsManagedConnectionFactory.createManagedConnection",
				"MQBindingsManagedConnectionFactory.matchManagedConnections",
				
				// Begin MQBindingsManagedConnectionFactoryJ11
				"MQBindingsManagedConnectionFactoryJ11.MQBindingsManagedConnectionFactoryJ11",
				"MQBindingsManagedConnectionFactoryJ11.createConnectionFactory",
				"MQBindingsManagedConnectionFactoryJ11.createConnectionFactory",
				"MQBindingsManagedConnectionFactoryJ11._createManagedConnection",
				"MQBindingsManagedConnectionFactoryJ11.createManagedConnection",
				"MQBindingsManagedConnectionFactoryJ11.matchManagedConnections",
				"MQBindingsManagedConnectionFactoryJ11.hashCode",
				"MQBindingsManagedConnectionFactoryJ11.equals",
				"MQBindingsManagedConnectionFactoryJ11.clone",
				
				// Begin MQCcsidTable
				"MQCcsidTable.MQCcsidTable",
				
				// Begin MQChannelDefinition
				"MQChannelDefinition.MQChannelDefinition",
				"MQChannelDefinition.calcMinimumVersion",
				"MQChannelDefinition.getJMQIStructure",
				
				// Begin MQChannelExit
				"MQChannelExit.MQChannelExit",
				
				// Begin MQClientManagedConnectionFactory
				"MQClientManagedConnectionFactory.MQClientManagedConnectionFactory",
				"MQClientManagedConnectionFactory.createConnectionFactory",
				"MQClientManagedConnectionFactory.createConnectionFactory",
				"MQClientManagedConnectionFactory.createManagedConnection",
				"MQClientManagedConnectionFactory.matchManagedConnections",
				
				// Begin MQClientManagedConnectionFactoryJ11
				"MQClientManagedConnectionFactoryJ11.MQClientManagedConnectionFactoryJ11",
				"MQClientManagedConnectionFactoryJ11.createConnectionFactory",
				"MQClientManagedConnectionFactoryJ11.createConnectionFactory",
				"MQClientManagedConnectionFactoryJ11._createManagedConnection",
				"MQClientManagedConnectionFactoryJ11.createManagedConnection",
				"MQClientManagedConnectionFactoryJ11.matchManagedConnections",
				"MQClientManagedConnectionFactoryJ11.hashCode",
				"MQClientManagedConnectionFactoryJ11.equals",
				"MQClientManagedConnectionFactoryJ11.clone",
				
				// Begin MQConnectionOptions
				"MQConnectionOptions.MQConnectionOptions",
				"MQConnectionOptions.setMQSCO",
				"MQConnectionOptions.setMQCSP",
				
				// Begin MQConnectionRequestInfo
				"MQConnectionRequestInfo.MQConnectionRequestInfo",
				"MQConnectionRequestInfo.hashCode",
				"MQConnectionRequestInfo.variableHashCode",
				"MQConnectionRequestInfo.equals",
				"MQConnectionRequestInfo.variableEquals",
				"MQConnectionRequestInfo.isSuitable",
				"MQConnectionRequestInfo.variableIsSuitable",
				"MQConnectionRequestInfo.objEquals",
				
				// Begin DefaultKeyObject
				"DefaultKeyObject.equals",
				"DefaultKeyObject.hashCode",
				
				// Begin MQConnectionSecurityParameters
				"MQConnectionSecurityParameters.MQConnectionSecurityParameters",
				
				// Begin MQCrlInformation
				"MQCrlInformation.MQCrlInformation",
				"MQCrlInformation.findPort",
				"MQCrlInformation.findServer",
				
				// Begin MQDateConverter
				"MQDateConverter.MQDateConverter",
				"MQDateConverter.updateTable",
				"MQDateConverter.fastDateToMillis",
				"MQDateConverter.slowDateToMillis",
				
				// Begin MQDistributionList
				"MQDistributionList.MQDistributionList",
				"MQDistributionList.put",
				"MQDistributionList.close",
				"MQDistributionList.finalize",
				
				// Begin MQDistributionListItem
				"MQDistributionListItem.MQDistributionListItem",
				
				// Begin MQExitChain
				"MQExitChain.MQExitChain",
				
				// Begin ImmutableList
				"ImmutableList.ImmutableList",
				"ImmutableList.size",
				"ImmutableList.get",
				
				// Begin MQExitClassLoader
				"MQExitClassLoader.MQExitClassLoader",
				"MQExitClassLoader.loadClass",
				"MQExitClassLoader.loadClassData",
				
				// Begin MQExternalReceiveExit
				"MQExternalReceiveExit.MQExternalReceiveExit",
				"MQExternalReceiveExit.MQExternalReceiveExit",
				"MQExternalReceiveExit.MQExternalReceiveExit",
				"MQExternalReceiveExit.receiveExit",
				"MQExternalReceiveExit.cloneAdd",
				
				// Begin MQExternalSecurityExit
				"MQExternalSecurityExit.MQExternalSecurityExit",
				"MQExternalSecurityExit.MQExternalSecurityExit",
				"MQExternalSecurityExit.securityExit",
				
				// Begin MQExternalSendExit
				"MQExternalSendExit.MQExternalSendExit",
				"MQExternalSendExit.MQExternalSendExit",
				"MQExternalSendExit.MQExternalSendExit",
				"MQExternalSendExit.sendExit",
				"MQExternalSendExit.cloneAdd",
				
				// Begin MQExternalUserExit
				"MQExternalUserExit.MQExternalUserExit",
				"MQExternalUserExit.MQExternalUserExit",
				"MQExternalUserExit.userExit",
				"MQExternalUserExit.setEntryPointName",
				"MQExternalUserExit.setLibraryName",
				"MQExternalUserExit.setUserData",
				
				// Begin MQGetMessageOptions
				"MQGetMessageOptions.MQGetMessageOptions",
				"MQGetMessageOptions.MQGetMessageOptions",
				"MQGetMessageOptions.calcVersion",
				"MQGetMessageOptions.getJMQIStructure",
				"MQGetMessageOptions.updateFromJMQIStructure",
				
				// Begin MQIToBaseJavaHelper
				"MQIToBaseJavaHelper.MQIToBaseJavaHelper",
				
				// Begin MQJavaLevel
				"MQJavaLevel.MQJavaLevel",
				
				// Begin MQManagedConnection
				"MQManagedConnection.MQManagedConnection",
				"MQManagedConnection.getConnection",
				"MQManagedConnection.addConnectionEventListener",
				"MQManagedConnection.removeConnectionEventListener",
				"MQManagedConnection.fireConnectionClosedEvent",
				"MQManagedConnection.fireConnectionErrorEvent",
				
				// Begin MQManagedConnectionJ11
				"MQManagedConnectionJ11.MQManagedConnectionJ11",
				"MQManagedConnectionJ11.addMQConnectionEventListener",
				"MQManagedConnectionJ11.removeMQConnectionEventListener",
				"MQManagedConnectionJ11.getConnection",
				"MQManagedConnectionJ11.destroy",
				"MQManagedConnectionJ11.cleanup",
				"MQManagedConnectionJ11.associateConnection",
				"MQManagedConnectionJ11.fireConnectionClosedEvent",
				"MQManagedConnectionJ11.fireConnectionErrorEvent",
				"MQManagedConnectionJ11.finalize",
				"MQManagedConnectionJ11.isConnected",
				"MQManagedConnectionJ11.getProperty",
				"MQManagedConnectionJ11.getIntegerProperty",
				"MQManagedConnectionJ11.getIntegerProperty",
				"MQManagedConnectionJ11.getStringProperty",
				"MQManagedConnectionJ11.getStringProperty",
				"MQManagedConnectionJ11.getStringProperty",
				"MQManagedConnectionJ11.setNotReusable",
				"MQManagedConnectionJ11.isReusable",
				"MQManagedConnectionJ11.isSuitable",
				"MQManagedConnectionJ11.authenticate",
				"MQManagedConnectionJ11.constructMQCD",
				"MQManagedConnectionJ11.constructCNO",
				"MQManagedConnectionJ11.constructJmqiCNO",
				
				// Begin MQManagedConnectionMetaData
				"MQManagedConnectionMetaData.MQManagedConnectionMetaData",
				"MQManagedConnectionMetaData.getEISProductName",
				"MQManagedConnectionMetaData.getEISProductVersion",
				"MQManagedConnectionMetaData.getMaxConnections",
				"MQManagedConnectionMetaData.getUserName",
				"MQManagedConnectionMetaData.getCommandLevel",
				"MQManagedConnectionMetaData.toString",
				
				// Begin MQManagedObject
				"MQManagedObject.isOpen",
				"MQManagedObject.MQManagedObject",
				"MQManagedObject.inquire",
				"MQManagedObject.set",
				"MQManagedObject.close",
				"MQManagedObject.finalize",
				"MQManagedObject.getInt",
				"MQManagedObject.setInt",
				"MQManagedObject.getString",
				"MQManagedObject.getAttributeString",
				"MQManagedObject.setString",
				"MQManagedObject.setAttributeString",
				
				// Begin MQMD
				"MQMD.setVersion",
				"MQMD.MQMD",
				"MQMD.sizeOfMQMD",
				"MQMD.setArrayToLength",
				"MQMD.getDateAndTime",
				"MQMD.setDateAndTime",
				"MQMD.convertCalendarToStrings",
				"MQMD.getJMQIStructure",
				"MQMD.updateFromJMQIStructure",
				
				// Begin MQMessageOutputStream
				"MQMessageOutputStream.MQMessageOutputStream",
				"MQMessageOutputStream.write",
				"MQMessageOutputStream.write",
				"MQMessageOutputStream.write",
				
				// Begin MQMessageInputStream
				"MQMessageInputStream.MQMessageInputStream",
				"MQMessageInputStream.read",
				"MQMessageInputStream.read",
				"MQMessageInputStream.read",
				"MQMessageInputStream.skip",
				
				// Begin MQMessage
				"MQMessage.MQMessage",
				"MQMessage.ensureWriteSpace",
				"MQMessage.seek",
				"MQMessage.clearMessage",
				"MQMessage.resizeBuffer",
				"MQMessage.readBoolean",
				"MQMessage.readByte",
				"MQMessage.readChar",
				"MQMessage.readDouble",
				"MQMessage.readFloat",
				"MQMessage.readFully",
				"MQMessage.readFully",
				"MQMessage.readStringOfByteLength",
				"MQMessage.readStringOfCharLength",
				"MQMessage.readInt",
				"MQMessage.readInt4",
				"MQMessage.readLine",
				"MQMessage.read1051Line",
				"MQMessage.readUnicodeLine",
				"MQMessage.readLong",
				"MQMessage.readInt8",
				"MQMessage.readShort",
				"MQMessage.readInt2",
				"MQMessage.readUTF",
				"MQMessage.readUnsignedByte",
				"MQMessage.readUnsignedShort",
				"MQMessage.readUInt2",
				"MQMessage.readString",
				"MQMessage.readDecimal2",
				"MQMessage.readDecimal4",
				"MQMessage.readDecimal8",
				"MQMessage.readMQMDE",
				"MQMessage.readObject",
				"MQMessage.skipBytes",
				"MQMessage.write",
				"MQMessage.write",
				"MQMessage.write",
				"MQMessage.writeBoolean",
				"MQMessage.writeByte",
				"MQMessage.writeBytes",
				"MQMessage.writeChar",
				"MQMessage.writeChars",
				"MQMessage.writeDouble",
				"MQMessage.writeFloat",
				"MQMessage.writeInt",
				"MQMessage.writeInt4",
				"MQMessage.writeLong",
				"MQMessage.writeInt8",
				"MQMessage.writeShort",
				"MQMessage.writeInt2",
				"MQMessage.writeDecimal2",
				"MQMessage.writeDecimal4",
				"MQMessage.writeDecimal8",
				"MQMessage.writeUTF",
				"MQMessage.writeString",
				"MQMessage.writeMQMDE",
				"MQMessage.writeObject",
				"MQMessage.unicodeFrom1051",
				"MQMessage.setMessageData",
				"MQMessage.read1051String",
				"MQMessage.readConvertedLine",
				"MQMessage.readConvertedString",
				"MQMessage.getCharacterSetString",
				"MQMessage.get1051Codepage",
				
				// Begin MQMessageTracker
				"MQMessageTracker.MQMessageTracker",
				
				// Begin MQMsg2
				"MQMsg2.MQMsg2",
				"MQMsg2.getFormatAsLong",
				"MQMsg2.resetReplyToQueueName",
				"MQMsg2.resetReplyToQueueManagerName",
				"MQMsg2._getCcsid",
				"MQMsg2._getIsCcsidAscii",
				"MQMsg2._doStringsNeedCcsidConversion",
				"MQMsg2.setCharacterSetToDefault",
				"MQMsg2.isVersion1Safe",
				"MQMsg2.setVersion",
				"MQMsg2.getMessageData",
				"MQMsg2.setMessageData",
				"MQMsg2.setInternalBuffer",
				"MQMsg2.expandMessageData",
				"MQMsg2.appendInt",
				"MQMsg2.appendByteArray",
				"MQMsg2.appendByteArray",
				"MQMsg2.clearMessageData",
				"MQMsg2.readInt",
				"MQMsg2.skipReadingBytes",
				"MQMsg2.read",
				"MQMsg2.resetReadPosition",
				
				// Begin MQObjectInputStream
				"MQObjectInputStream.MQObjectInputStream",
				"MQObjectInputStream.MQObjectInputStream",
				"MQObjectInputStream.resolveClass",
				
				// Begin MQOD
				"MQOD.MQOD",
				"MQOD.MQOD",
				"MQOD.GetNumberofRecords",
				"MQOD.getJMQIStructure",
				"MQOD.updateFromJMQIStructure",
				
				// Begin MQOutputStream
				"MQOutputStream.MQOutputStream",
				"MQOutputStream.MQOutputStream",
				"MQOutputStream.toByteArray",
				
				// Begin MQPoolServices
				"MQPoolServices.MQPoolServices",
				"MQPoolServices.addMQPoolServicesEventListener",
				"MQPoolServices.removeMQPoolServicesEventListener",
				"MQPoolServices.fireTokenAdded",
				"MQPoolServices.fireTokenRemoved",
				"MQPoolServices.fireDefaultConnectionManagerChanged",
				
				// Begin MQPoolServicesEvent
				"MQPoolServicesEvent.MQPoolServicesEvent",
				"MQPoolServicesEvent.MQPoolServicesEvent",
				"MQPoolServicesEvent.getId",
				"MQPoolServicesEvent.getToken",
				
				// Begin MQPoolToken
				"MQPoolToken.MQPoolToken",
				
				// Begin MQProcess
				"MQProcess.MQProcess",
				"MQProcess.MQProcess",
				"MQProcess.close",
				
				// Begin MQPutMessageOptions
				"MQPutMessageOptions.MQPutMessageOptions",
				"MQPutMessageOptions.MQPutMessageOptions",
				"MQPutMessageOptions.version2",
				"MQPutMessageOptions.updateDistributionListItems",
				"MQPutMessageOptions.getJMQIStructure",
				"MQPutMessageOptions.updateFromJMQIStructure",
				
				// Begin MQQueue
				"MQQueue.MQQueue",
				"MQQueue.MQQueue",
				"MQQueue.get",
				"MQQueue.getMsg2",
				"MQQueue.getMsg2NoExc",
				"MQQueue.getMsg2Int",
				"MQQueue.get",
				"MQQueue.getMsg2",
				"MQQueue.getMsg2NoExc",
				"MQQueue.getMsg2Int",
				"MQQueue.get",
				"MQQueue.getMsg2",
				"MQQueue.put",
				"MQQueue.put",
				"MQQueue.putMsg2",
				"MQQueue.putMsg2",
				"MQQueue.close",
				"MQQueue.getCreationDateTime",
				"MQQueue.isNPMClassHigh",
				
				// Begin MQQueueManager
				"MQQueueManager.getJDBCConnection",
				"MQQueueManager.getJDBCConnection",
				"MQQueueManager.isConnected",
				"MQQueueManager.MQQueueManager",
				"MQQueueManager.MQQueueManager",
				"MQQueueManager.MQQueueManager",
				"MQQueueManager.MQQueueManager",
				"MQQueueManager.MQQueueManager",
				"MQQueueManager.MQQueueManager",
				"MQQueueManager.MQQueueManager",
				"MQQueueManager.MQQueueManager",
				"MQQueueManager.MQQueueManager",
				"MQQueueManager.MQQueueManager",
				"MQQueueManager.MQQueueManager",
				"MQQueueManager.MQQueueManager",
				"MQQueueManager.MQQueueManager",
				"MQQueueManager.initialize",
				"MQQueueManager.disconnect",
				"MQQueueManager.commit",
				"MQQueueManager.backout",
				"MQQueueManager.begin",
				"MQQueueManager.put",
				"MQQueueManager.putMsg2",
				"MQQueueManager.put",
				"MQQueueManager.putMsg2",
				"MQQueueManager.put",
				"MQQueueManager.putMsg2",
				"MQQueueManager.put",
				"MQQueueManager.putMsg2",
				"MQQueueManager.put",
				"MQQueueManager.putMsg2",
				"MQQueueManager.accessQueue",
				"MQQueueManager.accessQueue",
				"MQQueueManager.accessProcess",
				"MQQueueManager.accessProcess",
				"MQQueueManager.accessDistributionList",
				"MQQueueManager.accessDistributionList",
				"MQQueueManager.cleanup",
				"MQQueueManager.registerQueue",
				"MQQueueManager.registerProcess",
				"MQQueueManager.registerDistributionList",
				"MQQueueManager.unregisterQueue",
				"MQQueueManager.unregisterProcess",
				"MQQueueManager.unregisterDistributionList",
				"MQQueueManager.errorOccurred",
				"MQQueueManager.honourRRS",
				"MQQueueManager.finalize",
				
				// Begin MQReceiveExitChain
				"MQReceiveExitChain.MQReceiveExitChain",
				"MQReceiveExitChain.MQReceiveExitChain",
				"MQReceiveExitChain.receiveExit",
				"MQReceiveExitChain.setExitChain",
				"MQReceiveExitChain.clumpen",
				
				// Begin MQRRSQueueManager
				"MQRRSQueueManager.MQRRSQueueManager",
				"MQRRSQueueManager.honourRRS",
				
				// Begin MQS390FloatSupport
				"MQS390FloatSupport.MQS390FloatSupport",
				"MQS390FloatSupport.doubleToS390LongBits",
				"MQS390FloatSupport.longS390BitsToDouble",
				"MQS390FloatSupport.floatToS390IntBits",
				"MQS390FloatSupport.intS390BitsToFloat",
				
				// Begin MQS390PackedDecimalSupport
				"MQS390PackedDecimalSupport.MQS390PackedDecimalSupport",
				
				// Begin MQSendExitChain
				"MQSendExitChain.MQSendExitChain",
				"MQSendExitChain.MQSendExitChain",
				"MQSendExitChain.sendExit",
				"MQSendExitChain.setExitChain",
				"MQSendExitChain.clumpen",
				
				// Begin MQSESSION
				"MQSESSION.MQBACK",
				"MQSESSION.MQBEGIN",
				"MQSESSION.MQCLOSE",
				"MQSESSION.MQCMIT",
				"MQSESSION.MQCONNX_j",
				"MQSESSION.MQDISC",
				"MQSESSION.MQGET",
				"MQSESSION.MQGET",
				"MQSESSION.MQINQ",
				"MQSESSION.MQINQ",
				"MQSESSION.MQOPEN",
				"MQSESSION.MQPUT",
				"MQSESSION.MQPUT",
				"MQSESSION.MQPUT1",
				"MQSESSION.MQPUT1",
				"MQSESSION.MQSET",
				"MQSESSION.MQSET",
				"MQSESSION.MQSTAT",
				"MQSESSION.honourRRSInternal",
				"MQSESSION.honourRRS",
				"MQSESSION.distributionListCapable",
				"MQSESSION.setThreadAccess",
				"MQSESSION.XAREGISTER",
				"MQSESSION.deregisterResource",
				"MQSESSION.authenticate",
				"MQSESSION.MQSESSION",
				
				// Begin MQSimpleConnectionManager
				"MQSimpleConnectionManager.MQSimpleConnectionManager",
				"MQSimpleConnectionManager.allocateConnection",
				"MQSimpleConnectionManager.recycleConnection",
				"MQSimpleConnectionManager.createConnection",
				"MQSimpleConnectionManager.setActive",
				"MQSimpleConnectionManager.setTimeout",
				"MQSimpleConnectionManager.setMaxUnusedConnections",
				"MQSimpleConnectionManager.setHighThreshold",
				"MQSimpleConnectionManager._setActive",
				"MQSimpleConnectionManager.addStoredManagedConnection",
				"MQSimpleConnectionManager.removeStoredManagedConnection",
				"MQSimpleConnectionManager.currentSize",
				"MQSimpleConnectionManager.inPool",
				"MQSimpleConnectionManager.setMaxConnections",
				"MQSimpleConnectionManager._tokenSetChanged",
				
				// Begin PSAdapter
				"PSAdapter.tokenAdded",
				"PSAdapter.tokenRemoved",
				"PSAdapter.defaultConnectionManagerChanged",
				
				// Begin MQSSLConfigurationOptions
				"MQSSLConfigurationOptions.MQSSLConfigurationOptions",
				"MQSSLConfigurationOptions.setFipsRequired",
				"MQSSLConfigurationOptions.isFipsRequired",
				
				// Begin MQXAQueueManager
				"MQXAQueueManager.MQXAQueueManager",
				"MQXAQueueManager.MQXAQueueManager",
				"MQXAQueueManager.MQXAQueueManager",
				"MQXAQueueManager.MQXAQueueManager",
				"MQXAQueueManager.MQXAQueueManager",
				"MQXAQueueManager.getXAResource",
				"MQXAQueueManager.close",
				
				// Begin MQXAResource
				"MQXAResource.MQXAResource",
				"MQXAResource.finalize",
				"MQXAResource.close",
				"MQXAResource.prepare",
				"MQXAResource.commit",
				"MQXAResource.rollback",
				"MQXAResource.start",
				"MQXAResource.end",
				"MQXAResource.forget",
				"MQXAResource.recover",
				"MQXAResource.isSameRM",
				"MQXAResource.setTransactionTimeout",
				
				// Begin MQXid
				"MQXid.MQXid",
				"MQXid.toString",
				"MQXid.equals",
				
				// Begin PeerName
				"PeerName.PeerName",
				"PeerName.parseDN",
				"PeerName.setValue",
				"PeerName.isMatchingPeerName",
				"PeerName.wequals",
				
				// Begin Pint
				"Pint.Pint",
				"Pint.Pint",
				
				// Begin PoolScavenger
				"PoolScavenger.PoolScavenger",
				"PoolScavenger.run",
				"PoolScavenger.register",
				"PoolScavenger.deregister",
				"PoolScavenger.setTimeout",
				"PoolScavenger.setMaxUnusedConnections",
				"PoolScavenger.start",
				"PoolScavenger.quit",
				"PoolScavenger.inPool",
				"PoolScavenger.destroyNext",
				
				// Begin Pthrowable
				"Pthrowable.Pthrowable",
				"Pthrowable.Pthrowable",
				
				// Begin QueueManagerFactoryProperties
				"QueueManagerFactoryProperties.QueueManagerFactoryProperties",
				"QueueManagerFactoryProperties.isValid",
				"QueueManagerFactoryProperties.toString",
				
				// Begin ReasonCodeInfo
				"ReasonCodeInfo.ReasonCodeInfo",
				
				// Begin StoredManagedConnection
				"StoredManagedConnection.StoredManagedConnection",
				"StoredManagedConnection.use",
				"StoredManagedConnection.initializePoolActive",
				"StoredManagedConnection.poolActive",
				"StoredManagedConnection.destroyIfMarked",
				"StoredManagedConnection.trigger",
				"StoredManagedConnection.quiesce",
				"StoredManagedConnection.destroy",
				"StoredManagedConnection.connectionClosed",
				"StoredManagedConnection.connectionErrorOccurred",
				
				// Begin MQConnectionOptions
				"MQConnectionOptions.setConnTag",
				
				// Begin MQConnectionOptions
				"MQConnectionOptions.setConnectionId",
				
				// Begin MQXid
				"MQXid.getFormatId",
				
				// Begin MQManagedConnectionJ11
				"MQManagedConnectionJ11.getXAResource",
				"MQManagedConnectionJ11.getLocalTransaction",
				"MQManagedConnectionJ11.getPlatform",
				
				// Begin MQXid
				"MQXid.getFormatId1",
				
				// Begin MQMsg2
				"MQMsg2.getMessageId",
				"MQMsg2.getCorrelationId",
				"MQMsg2.getAccountingToken",
				"MQMsg2.getGroupId",
				
				// Begin MQQueue
				"MQQueue.getHandle",
				
				// Begin MQConnectionRequestInfo
				"MQConnectionRequestInfo.getKeyObject",
				
				// Begin MQDistributionList
				"MQDistributionList.getFirstDistributionListItem",
				
				// Begin MQCommonServicesInitializationException
				"MQCommonServicesInitializationException.MQCommonServicesInitializationException",
				
				// Begin MQMessage
				"MQMessage.performProcessingBeforePut()",
				"MQMessage.copyDataBuffer(ByteBuffer)",
				"MQMessage.performProcessingAfterPut()",
				"MQMessage.performProcessingBeforeGet()",
				"MQMessage.performProcessingAfterGet()",
				"MQMessage.writePropertiesRfh2()",
				"MQMessage.createPropertiesRfh2()",
				"MQMessage.getPropertyFolder(String)",
				"MQMessage.readPropertiesRfh2()",
				"MQMessage.parsePropertiesRfh2(MQRFH2)",
				"MQMessage.parsePropertiesRfh2Folder(Element)",
				"MQMessage.parsePropertiesRfh2Element(String,Element)",
				"MQMessage.setProperty(String,MQPropertyDescriptor,Object)",
				"MQMessage.makeUsrFolderExplicit(String)",
				"MQMessage.removeExplicitUsrFolder(String)",
				"MQMessage.validatePropertyName(String)",
				"MQMessage.validatePropertyNameReservedJmsNames(String)",
				"MQMessage.validatePropertyNameReservedSqlNames(String)",
				"MQMessage.validatePropertyNameReservedHierarchyNames(String)",
				"MQMessage.validatePropertyNameJavaIdentifiers(String)",
				"MQMessage.validatePropertyNameForNestedGroupsInReservedFolders(String)",
				"MQMessage.validatePropertyNameSeperators(String)",
				"MQMessage.validatePropertyNameMixedContent(String)",
				"MQMessage.getProperty(String,MQPropertyDescriptor)",
				"MQMessage.setBooleanProperty(String,boolean)",
				"MQMessage.setBooleanProperty(String,MQPropertyDescriptor,boolean)",
				"MQMessage.setBytesProperty(String,byte [ ])",
				"MQMessage.setBytesProperty(String,MQPropertyDescriptor,byte [ ])",
				"MQMessage.setByteProperty(String,byte)",
				"MQMessage.setByteProperty(String,MQPropertyDescriptor,byte)",
				"MQMessage.setShortProperty(String,short)",
				"MQMessage.setShortProperty(String,MQPropertyDescriptor,short)",
				"MQMessage.setInt2Property(String,short)",
				"MQMessage.setInt2Property(String,MQPropertyDescriptor,short)",
				"MQMessage.setIntProperty(String,int)",
				"MQMessage.setIntProperty(String,MQPropertyDescriptor,int)",
				"MQMessage.setInt4Property(String,int)",
				"MQMessage.setInt4Property(String,MQPropertyDescriptor,int)",
				"MQMessage.setLongProperty(String,long)",
				"MQMessage.setLongProperty(String,MQPropertyDescriptor,long)",
				"MQMessage.setInt8Property(String,long)",
				"MQMessage.setInt8Property(String,MQPropertyDescriptor,long)",
				"MQMessage.setFloatProperty(String,float)",
				"MQMessage.setFloatProperty(String,MQPropertyDescriptor,float)",
				"MQMessage.setDoubleProperty(String,double)",
				"MQMessage.setDoubleProperty(String,MQPropertyDescriptor,double)",
				"MQMessage.setStringProperty(String,String)",
				"MQMessage.setStringProperty(String,MQPropertyDescriptor,String)",
				"MQMessage.setObjectProperty(String,Object)",
				"MQMessage.setObjectProperty(String,MQPropertyDescriptor,Object)",
				"MQMessage.getBooleanProperty(String)",
				"MQMessage.getBooleanProperty(String,MQPropertyDescriptor)",
				"MQMessage.getBytesProperty(String)",
				"MQMessage.getBytesProperty(String,MQPropertyDescriptor)",
				"MQMessage.getByteProperty(String)",
				"MQMessage.getByteProperty(String,MQPropertyDescriptor)",
				"MQMessage.getShortProperty(String)",
				"MQMessage.getShortProperty(String,MQPropertyDescriptor)",
				"MQMessage.getInt2Property(String)",
				"MQMessage.getInt2Property(String,MQPropertyDescriptor)",
				"MQMessage.getIntProperty(String)",
				"MQMessage.getIntProperty(String,MQPropertyDescriptor)",
				"MQMessage.getInt4Property(String)",
				"MQMessage.getInt4Property(String,MQPropertyDescriptor)",
				"MQMessage.getLongProperty(String)",
				"MQMessage.getLongProperty(String,MQPropertyDescriptor)",
				"MQMessage.getInt8Property(String)",
				"MQMessage.getInt8Property(String,MQPropertyDescriptor)",
				"MQMessage.getFloatProperty(String)",
				"MQMessage.getFloatProperty(String,MQPropertyDescriptor)",
				"MQMessage.getDoubleProperty(String)",
				"MQMessage.getDoubleProperty(String,MQPropertyDescriptor)",
				"MQMessage.getStringProperty(String)",
				"MQMessage.getStringProperty(String,MQPropertyDescriptor)",
				"MQMessage.getObjectProperty(String)",
				"MQMessage.getObjectProperty(String,MQPropertyDescriptor)",
				"MQMessage.getPropertyNames(String)",
				"MQMessage.deleteProperty(String)",
				
				// Begin MQMsg2
				"MQMsg2.readFrom(DataInputStream,int,boolean)",
				"MQMsg2.writeTo(DataOutputStream,int,boolean)",
				"MQMsg2.writeToWithoutConversion(DataOutputStream)",
				"MQMsg2.asciiInvariant(byte [ ])",
				"MQMsg2.writeToWithConversion(DataOutputStream,int,boolean)",
				
				// Begin MQProcess
				"MQProcess.<init>(MQQueueManager,String,int)",
				
				// Begin MQQueueManager
				"MQQueueManager.getJDBCConnection(javax.sql.XADataSource)",
				
				// Begin XAConnectionGetter
				"XAConnectionGetter.<init>(JmqiEnvironment,XADataSource,String,String)",
				"XAConnectionGetter.run()",
				
				// Begin XaToJtaGetter
				"XaToJtaGetter.<init>(JmqiEnvironment)",
				"XaToJtaGetter.run()",
				
				// Begin MQQueueManager
				"MQQueueManager.put(int,String,MQMessage)",
				"MQQueueManager.put(int,String,MQMessage,MQPutMessageOptions)",
				"MQQueueManager.put(int,String,String,String,MQMessage)",
				"MQQueueManager.put(int,String,String,String,MQMessage,MQPutMessageOptions)",
				"MQQueueManager.put(int,String,String,String,MQMessage,MQPutMessageOptions,String)",
				"MQQueueManager.accessTopic(String,String,int,int)",
				"MQQueueManager.accessTopic(String,String,int,int,String)",
				"MQQueueManager.accessTopic(String,String,int,String,String)",
				"MQQueueManager.accessTopic(String,String,int,String,String,Hashtable)",
				"MQQueueManager.accessTopic(MQDestination,String,String,int)",
				"MQQueueManager.accessTopic(MQDestination,String,String,int,String)",
				"MQQueueManager.accessTopic(MQDestination,String,String,int,String,String)",
				"MQQueueManager.accessTopic(MQDestination,String,String,int,String,String,Hashtable)",
				"MQQueueManager.registerTopic(MQTopic)",
				"MQQueueManager.unregisterTopic(MQTopic)",
				
				// Begin MQSubscription
				"MQSubscription.<init>(MQTopic,MQSD)",
				"MQSubscription.subscribe(MQSD)",
				"MQSubscription.requestPublicationUpdate(int)",
				"MQSubscription.inquire(int [ ],int [ ],byte [ ])",
				"MQSubscription.set(int [ ],int [ ],byte [ ])",
				"MQSubscription.getAttributeString(int,int)",
				"MQSubscription.setAttributeString(int,String,int)",
				
				// Begin MQTopic
				"MQTopic.<init>(MQQueueManager,String,String,int,int)",
				"MQTopic.<init>(MQQueueManager,String,String,int,int,String)",
				"MQTopic.openForPublication(String)",
				"MQTopic.<init>(MQQueueManager,String,String,int,String,String)",
				"MQTopic.<init>(MQQueueManager,String,String,int,String,String,Hashtable)",
				"MQTopic.<init>(MQQueueManager,MQDestination,String,String,int)",
				"MQTopic.<init>(MQQueueManager,MQDestination,String,String,int,String)",
				"MQTopic.<init>(MQQueueManager,MQDestination,String,String,int,String,String)",
				"MQTopic.<init>(MQQueueManager,MQDestination,String,String,int,String,String,Hashtable)",
				"MQTopic.openForSubscription(MQDestination,String,String,Hashtable)",
				"MQTopic.createMQSD(String,String,Hashtable)",
				"MQTopic.close()",
				
				// Begin MQXAResource
				"MQXAResource.getResourceString()",
				
				// Begin MQMessage - new for properties support
				"MQMessage.appendMQPDToRfhElement(Element,String,String,MQPropertyDescriptor)",
				"MQMessage.getMQPDFromRfhElement(Element)",
				"MQMessage.validatePropertyDescriptor(MQPropertyDescriptor)",
				"MQMessage.setMQMDProperty(String,Object)",
				"MQMessage.getMQMDProperty(String)",
				"MQMessage.hexToBin(String,int)",
				"MQMessage.binToHex(byte [ ],int,int,StringBuffer)",
				"MQMessage.setMessageId(byte [ ])",
				"MQMessage.setCorrelationId(byte [ ])",
				"MQMessage.setJmsProperty(String,Object)",
				"MQMessage.getJmsProperty(String)",
				"MQMessage.makeMqFolderExplicit(String)",
				
				// Begin MQPropertyDescriptor - new for properties support
				"MQPropertyDescriptor.<init>()",
				"MQPropertyDescriptor.getJMQIStructure()",
				"MQPropertyDescriptor.updateFromJMQIStructure()",
				
				// Begin MQQueue - new for client batch notification support (GA03567)
				"MQQueue.putForwardMessage(MQMessage)",
				"MQQueue.putForwardMessage(MQMessage,MQPutMessageOptions)",
				"MQQueue.putReplyMessage(MQMessage)",
				"MQQueue.putReplyMessage(MQMessage,MQPutMessageOptions)",
				"MQQueue.putReportMessage(MQMessage)",
				"MQQueue.putReportMessage(MQMessage,MQPutMessageOptions)",
				"MQQueue.validToCopy(int,int)",
				"MQQueue.copyMDFromOldMsgIntoFwdMsg(MQMessage,MQMessage)",
				"MQQueue.copyMDFromOldMsgIntoReplyMsg(MQMessage,MQMessage,int)",
				"MQQueue.copyMDFromOldMsgIntoReportMsg(MQMessage,MQMessage,int)",
				
				// Begin PCF_CommonMethods
				"PCF_CommonMethods.<init>()",
				"PCF_CommonMethods.ParseParameters(String [ ])",
				"PCF_CommonMethods.CreateAgent(int)",
				"PCF_CommonMethods.DestroyAgent()",
				"PCF_CommonMethods.DisplayException(Exception)",
				
				// Begin MQDestination - Private Class of MQQueue and MQTopic
				"MQDestination.<init>(int)",
				"MQDestination.<init>(int,MQQueueManager,String,int,String)",
				"MQDestination.createMQOD()",
				"MQDestination.isValidParameter(Object)",
				"MQDestination.isValidStringParameter(String)",
				"MQDestination.open(MQOD)",
				"MQDestination.validateDestination()",
				"MQDestination.get(MQMessage)",
				"MQDestination.get(MQMessage,MQGetMessageOptions)",
				"MQDestination.get(MQMessage,MQGetMessageOptions,int)",
				"MQDestination.getInt(MQMessage,MQGetMessageOptions,int,boolean)",
				"MQDestination.getMsg2(MQMsg2,MQGetMessageOptions,int)",
				"MQDestination.getMsg2NoExc(MQMsg2,MQGetMessageOptions,int)",
				"MQDestination.getMsg2Int(MQMsg2,MQGetMessageOptions,int,Pint,Pint)",
				"MQDestination.getMsg2(MQMsg2,MQGetMessageOptions)",
				"MQDestination.getMsg2NoExc(MQMsg2,MQGetMessageOptions)",
				"MQDestination.getMsg2Int(MQMsg2,MQGetMessageOptions,Pint,Pint,int)",
				"MQDestination.getMsg2(MQMsg2)",
				"MQDestination.validateGetParameters(Object,MQGetMessageOptions,int)",
				"MQDestination.internalGetMessage(JmqiMQ,MQMD,MQGMO,Pint,int,boolean,Pint,Pint)",
				"MQDestination.put(MQMessage)",
				"MQDestination.put(MQMessage,MQPutMessageOptions)",
				"MQDestination.validatePutParameters(MQMessage,MQPutMessageOptions)",
				"MQDestination.jmqiPut(JmqiMQ,MQMD,MQPMO,ByteBuffer)",
				"MQDestination.getCreationDateTime()",
				
				// Begin MQEnvironment
				"MQEnvironment.<init>()",
				
				// Begin MQEnvironmentPropertiesHashtable
				"MQEnvironmentPropertiesHashtable.put(Object,Object)",
				
				// Begin MQMessage
				"MQMessage.setJMSCorrelationID(Object)",
				"MQMessage.getJMSCorrelationID()",
				"MQMessage.setJMSDeliveryMode(Object)",
				"MQMessage.getJMSDeliveryMode()",
				"MQMessage.getJMSDestination()",
				"MQMessage.setJMSExpiration(Object)",
				"MQMessage.getJMSExpiration()",
				"MQMessage.setJMSMessageID(Object)",
				"MQMessage.getJMSMessageID()",
				"MQMessage.setJMSPriority(Object,int)",
				"MQMessage.getJMSPriority()",
				"MQMessage.setJMSReplyTo(Object)",
				"MQMessage.getJMSReplyTo()",
				"MQMessage.setJMSTimeStamp(Object)",
				"MQMessage.getJMSTimestamp()",
				"MQMessage.setJMSType(Object)",
				"MQMessage.getJMSType()",
				"MQMessage.setJMSXDeliveryCount(Object)",
				"MQMessage.setJMSXGroupID(Object)",
				"MQMessage.getJMSXGroupID()",
				"MQMessage.setJMSXGroupSeq(Object)",
				"MQMessage.getJMSXGroupSeq()",
				
				// Begin MQMsg2
				"MQMsg2.writeStringValueToBuffer(DataOutputStream,String,int)",
				
				// Begin MQQueueManagerFactory
				"MQQueueManagerFactory.<init>()",
				"MQQueueManagerFactory.createQueueManager(int,QueueManagerFactoryProperties,URL)",
				"MQQueueManagerFactory.remove(MQQueueManager)",
				"MQQueueManagerFactory.constructQueueManager(QueueManagerFactoryProperties,URL)",
				"MQQueueManagerFactory.procure(String,Hashtable,MQConnectionManager,ConnectionManager,URL)",
				"MQQueueManagerFactory.obtainBaseMQQueueManager(String,Hashtable,ConnectionManager,URL)",
				"MQQueueManagerFactory.obtainBaseMQQueueManager(String,Hashtable,MQConnectionManager,URL)",
				"MQQueueManagerFactory.determineTransport(Hashtable)",
				"MQQueueManagerFactory.processException(ResourceException)",
				
				// Begin MQSESSION
				"MQSESSION.errorOccured(Hconn,int,int)",
				"MQSESSION.errorOccured(Phconn,int,int)",
				
				// Begin QMTree
				"QMTree.<init>()",
				"QMTree.getAssociateBranch(int)",
				"QMTree.addChild(TreeElt,Object)",
				"QMTree.removeChild(TreeElt,Object)",
				
				// Begin AbstractTree
				"AbstractTree.<init>()",
				"AbstractTree.<init>(TreeElt)",
				"AbstractTree.root()",
				"AbstractTree.leaves()",
				"AbstractTree.parent(TreeElt)",
				"AbstractTree.children(TreeElt)",
				"AbstractTree.addChild(TreeElt,Object)",
				"AbstractTree.getChild(TreeElt,Object)",
				"AbstractTree.removeChild(TreeElt,Object)",
				"AbstractTree.leafContains(Object)",
				"AbstractTree.size()",
				"AbstractTree.removeDescendants(TreeElt)",
				"AbstractTree.printChildren(TreeElt,StringBuffer)",
				
				// Begin XAtoJTA
				"XAtoJTA.<init>()",
				"XAtoJTA.connectionClosed(javax.sql.ConnectionEvent)",
				"XAtoJTA.connectionErrorOccurred(javax.sql.ConnectionEvent)",
				"XAtoJTA.close()",
				"XAtoJTA.xa_open(int,int)",
				"XAtoJTA.xa_close(int,int)",
				"XAtoJTA.xa_start(byte [ ],byte [ ],int,int,int)",
				"XAtoJTA.xa_end(byte [ ],byte [ ],int,int,int)",
				"XAtoJTA._deregisterResource(XAConnection)",
				"XAtoJTA._registerResource(XAConnection)",
				"XAtoJTA._resetRC()",
				"XAtoJTA._getRC()",
				
				// Begin MQDestination
				"MQDestination.internalMQPUT(JmqiMQ,MQMD,MQPMO,ByteBuffer)",
				
				// Begin MQMessage
				"MQMessage.validatePropertyNameReservedJmsInternalNames(String)",
				"MQMessage.validatePropertyNameForNestedGroupsInReservedFolders(String)1",
				
				// Begin MQClientManagedConnectionFactoryJ11
				"MQClientManagedConnectionFactoryJ11.<init>(String,Hashtable)",
				"MQClientManagedConnectionFactoryJ11.createConnectionFactory(MQConnectionManager)",
				"MQClientManagedConnectionFactoryJ11.createConnectionFactory()",
				"MQClientManagedConnectionFactoryJ11._createManagedConnection(javax.resource.spi.ConnectionRequestInfo,boolean)",
				"MQClientManagedConnectionFactoryJ11.createManagedConnection(ConnectionRequestInfo)",
				"MQClientManagedConnectionFactoryJ11.matchManagedConnections(java.util.Vector,javax.resource.spi.ConnectionRequestInfo)",
				
				// Begin MQMessage
				"MQMessage.validatePropertyNameForNestedGroupsInReservedFolders(String)2",
				
				// Begin MQBindingsManagedConnectionFactory
				"MQBindingsManagedConnectionFactory.<init>(String,Hashtable)",
				"MQBindingsManagedConnectionFactory.createConnectionFactory(ConnectionManager)",
				"MQBindingsManagedConnectionFactory.createConnectionFactory()",
				"MQBindingsManagedConnectionFactory.createManagedConnection(Subject,ConnectionRequestInfo)",
				"MQBindingsManagedConnectionFactory.matchManagedConnections(java.util.Set,Subject,ConnectionRequestInfo)",
				
				// Begin MQExternalUserExit
				"MQExternalUserExit.getLibraryName()",
				
				// Begin MQMsg2
				"MQMsg2.safeRead(DataInputStream,byte [ ],int,int)",
				
				// Begin MQClientManagedConnectionFactory
				"MQClientManagedConnectionFactory.<init>(String,Hashtable)",
				"MQClientManagedConnectionFactory.createConnectionFactory(ConnectionManager)",
				"MQClientManagedConnectionFactory.createConnectionFactory()",
				"MQClientManagedConnectionFactory.createManagedConnection(Subject,ConnectionRequestInfo)",
				"MQClientManagedConnectionFactory.matchManagedConnections(java.util.Set,Subject,ConnectionRequestInfo)",
				
				// Begin XAtoJTA
				"XAtoJTA.xa_rollback(byte [ ],byte [ ],int,int,int)",
				
				// Begin XAtoJTA$
				"XAtoJTA$.run()",
				
				// Begin MQClientManagedConnectionFactoryJ11 - Addition of Serializeable methods
				"MQClientManagedConnectionFactoryJ11.<init>(String,Hashtable)1",
				"MQClientManagedConnectionFactoryJ11.createConnectionFactory(MQConnectionManager)1",
				"MQClientManagedConnectionFactoryJ11.createConnectionFactory()1",
				"MQClientManagedConnectionFactoryJ11._createManagedConnection(javax.resource.spi.ConnectionRequestInfo,boolean)1",
				"MQClientManagedConnectionFactoryJ11.createManagedConnection(ConnectionRequestInfo)1",
				"MQClientManagedConnectionFactoryJ11.matchManagedConnections(java.util.Vector,javax.resource.spi.ConnectionRequestInfo)1",
				"MQClientManagedConnectionFactoryJ11.writeObject(java.io.ObjectOutputStream)",
				"MQClientManagedConnectionFactoryJ11.readObject(java.io.ObjectInputStream)",
				
				// Begin MQManagedConnection  -- new method (batching)
				"MQManagedConnection.fireConnectionClosedEvent(MQQueueManager,boolean)",
				
				// Begin MQBindingsManagedConnectionFactoryJ11 - Addition of Serializeable methods
				"MQBindingsManagedConnectionFactoryJ11.writeObject(java.io.ObjectOutputStream)",
				"MQBindingsManagedConnectionFactoryJ11.readObject(java.io.ObjectInputStream)",
				
				// Begin XAConnectionGetter
				"XAConnectionGetter.getXaConn()",
				
				// Begin MQQueueManager
				"MQQueueManager.disconnect()",
				
				// Begin XaToJtaGetter
				"XaToJtaGetter.getInstance()",
				
				// Begin MQQueueMnager
				"MQQueueManager.runFinalization()",
				
				// Begin BindingsConnectionRequestInfo - Addition of Serializeable methods
				"BindingsConnectionRequestInfo.<init>(Hashtable)",
				
				// Begin MQClientManagedConnectionFactoryJ11
				"MQClientManagedConnectionFactoryJ11.<init>(String,Hashtable)2",
				"MQClientManagedConnectionFactoryJ11.createConnectionFactory(MQConnectionManager)2",
				"MQClientManagedConnectionFactoryJ11.writeObject(java.io.ObjectOutputStream)1",
				"MQClientManagedConnectionFactoryJ11.readObject(java.io.ObjectInputStream)1" };
		}
	}
}
