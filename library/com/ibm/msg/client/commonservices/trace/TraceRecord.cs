/*
 * Defines a mutable trace entry with a getter and a setter for each of its values: level, message,
 * time in milliseconds, parameters, sequence number, source class and method names, thread id and
 * the thrown exception. A TraceFormatter takes a record in format and a TraceHandler takes one in
 * publish. Because every value has a setter, a record can be filled in one value at a time before
 * either of them receives it.
 */
namespace com.ibm.msg.client.commonservices.trace
{
	
	public interface TraceRecord
	{
		
		// Interface methods:
		int getLevel();
		System.String getMessage();
		/// <summary>
		/// Millis and sequence number are long, while level and thread id are int.
		/// </summary>
		long getMillis();
		System.Object[] getParameters();
		long getSequenceNumber();
		System.String getSourceClassName();
		System.String getSourceMethodName();
		int getThreadID();
		/// <summary>
		/// getThrown and setThrown use System.Exception, the same type that CSPTrace passes to its
		/// catch and throw calls.
		/// </summary>
		System.Exception getThrown();
		void setLevel(int level);
		void setMessage(System.String message);
		void setMillis(long millis);
		void setParameters(System.Object[] parameters);
		void setSequenceNumber(long sequenceNumber);
		void setSourceClassName(System.String className);
		void setSourceMethodName(System.String methodName);
		void setThreadID(int threadId);
		void setThrown(System.Exception thrown);
		
		// Constant fields:
		public const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		public const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices/src/com/ibm/msg/client/commonservices/trace/TraceRecord.java";
		
		// Helper class to hold constants inherited from interfaces:
		[IKVM.Attributes.HideFromJava()]
		public static class __Fields
		{
			public const System.String copyright_notice = com.ibm.msg.client.commonservices.trace.TraceRecord.copyright_notice;
			public const System.String sccsid = com.ibm.msg.client.commonservices.trace.TraceRecord.sccsid;
		}
	}
}
