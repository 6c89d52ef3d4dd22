/*
 * Defines where trace records go. publish accepts one TraceRecord at a time, while flush and close
 * finish output for the handler.
 */
namespace com.ibm.msg.client.commonservices.trace
{
	
	public interface TraceHandler
	{
		
		// Interface methods:
		void publish(TraceRecord record);
		void flush();
		/// <summary>
		/// SecurityException is unchecked in Java, so this attribute documents that close may raise
		/// it; Java callers are not forced to catch it.
		/// </summary>
		[IKVM.Attributes.Throws(new System.String[] { "java.lang.SecurityException" })]
		void close();
		
		// Constant fields:
		public const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		public const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices/src/com/ibm/msg/client/commonservices/trace/TraceHandler.java";
		
		// Helper class to hold constants inherited from interfaces:
		[IKVM.Attributes.HideFromJava()]
		public static class __Fields
		{
			public const System.String copyright_notice = com.ibm.msg.client.commonservices.trace.TraceHandler.copyright_notice;
			public const System.String sccsid = com.ibm.msg.client.commonservices.trace.TraceHandler.sccsid;
		}
	}
}
