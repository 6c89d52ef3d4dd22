/*
 * Defines the contract for a trace provider that callers notify at method entry and exit, at
 * catch, finally and throw points, and when they have data to record. Each call carries a level,
 * the source object, and the class and method names. A formatter and a handler are plugged in
 * through setters. The level can be set and read back as a plain int. initialize and close bracket
 * the provider's use, and FormatFfst builds a string from a source, method, probe identifier, a
 * data map and an exception type name.
 */
namespace com.ibm.msg.client.commonservices.provider.trace
{
	
	public interface CSPTrace
	{
		
		// Interface methods:
		void catchBlock(int level, System.Object source, System.String className, System.String methodName, System.Exception thrown, int index);
		void close();
		void finallyBlock(int level, System.Object source, System.String className, System.String methodName, int index);
		void initialize();
		/// <summary>
		/// parameters is an object array, so one entry call can carry any number of arguments of
		/// any type.
		/// </summary>
		void methodEntry(int level, System.Object source, System.String className, System.String methodName, System.Object[] parameters);
		void methodExit(int level, System.Object source, System.String className, System.String methodName, System.Object result, int index);
		void setTraceFormatter(com.ibm.msg.client.commonservices.trace.TraceFormatter formatter);
		void setTraceHandler(com.ibm.msg.client.commonservices.trace.TraceHandler handler);
		void throwing(int level, System.Object source, System.String className, System.String methodName, System.Exception thrown, int index);
		/// <summary>
		/// data is an untyped object passed beside a text message, so any value can be attached to
		/// a trace point.
		/// </summary>
		void traceData(int level, System.Object source, System.String className, System.String methodName, System.String message, System.Object data);
		/// <summary>
		/// The Signature attribute keeps the Java generic type of data, a HashMap keyed by String
		/// with values of any Object subtype, which the plain HashMap parameter does not show.
		/// </summary>
		[IKVM.Attributes.Signature("(Ljava/lang/Object;Ljava/lang/String;Ljava/lang/String;Ljava/util/HashMap<Ljava/lang/String;+Ljava/lang/Object;>;Ljava/lang/String;)Ljava/lang/String;")]
		System.String FormatFfst(System.Object source, System.String methodName, System.String probeId, java.util.HashMap data, System.String exceptionType);
		void setTraceLevel(int level);
		int getTraceLevel();
		
		// Constant fields:
		public const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		public const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices/src/com/ibm/msg/client/commonservices/provider/trace/CSPTrace.java";
		
		// Helper class to hold constants inherited from interfaces:
		[IKVM.Attributes.HideFromJava()]
		public static class __Fields
		{
			public const System.String copyright_notice = com.ibm.msg.client.commonservices.provider.trace.CSPTrace.copyright_notice;
			public const System.String sccsid = com.ibm.msg.client.commonservices.provider.trace.CSPTrace.sccsid;
		}
	}
}
