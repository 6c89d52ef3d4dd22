/*
 * Defines a switch for tracing. setOn and setOff change its state and isOn reports it, while
 * includePackage and excludePackage each take a package name to include in or exclude from
 * tracing.
 */
namespace com.ibm.msg.client.commonservices.trace
{
	
	public interface TraceControl
	{
		
		// Interface methods:
		void setOn();
		void setOff();
		void includePackage(System.String packageName);
		void excludePackage(System.String packageName);
		bool isOn();
		
		// Constant fields:
		public const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2009 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		public const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices/src/com/ibm/msg/client/commonservices/trace/TraceControl.java";
		
		// Helper class to hold constants inherited from interfaces:
		[IKVM.Attributes.HideFromJava()]
		public static class __Fields
		{
			public const System.String copyright_notice = com.ibm.msg.client.commonservices.trace.TraceControl.copyright_notice;
			public const System.String sccsid = com.ibm.msg.client.commonservices.trace.TraceControl.sccsid;
		}
	}
}
