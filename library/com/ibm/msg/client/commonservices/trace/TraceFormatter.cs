/*
 * Defines how trace records become text. format turns one TraceRecord into a string. getHead and
 * getTail give text for the start and the end of output, and each takes the TraceHandler it is
 * for.
 */
namespace com.ibm.msg.client.commonservices.trace
{
	
	public interface TraceFormatter
	{
		
		// Interface methods:
		System.String format(TraceRecord record);
		/// <summary>
		/// Because the handler is passed in, one formatter can return different head and tail text
		/// for different handlers.
		/// </summary>
		System.String getHead(TraceHandler handler);
		System.String getTail(TraceHandler handler);
		
		// Constant fields:
		public const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		public const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices/src/com/ibm/msg/client/commonservices/trace/TraceFormatter.java";
		
		// Helper class to hold constants inherited from interfaces:
		[IKVM.Attributes.HideFromJava()]
		public static class __Fields
		{
			public const System.String copyright_notice = com.ibm.msg.client.commonservices.trace.TraceFormatter.copyright_notice;
			public const System.String sccsid = com.ibm.msg.client.commonservices.trace.TraceFormatter.sccsid;
		}
	}
}
