/*
 * Holds three short string keys for trace commands, trc, trc_st and trc_rslt. It also carries the
 * licence string and the source-identifier string that each interface in this set has.
 */
namespace com.ibm.msg.client.commonservices.trace
{
	
	public interface TraceCommandConstants
	{
		
		// Constant fields:
		public const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		public const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices/src/com/ibm/msg/client/commonservices/trace/TraceCommandConstants.java";
		/// <summary>
		/// These are const strings, so C# compiles their values into each calling assembly;
		/// changing one means rebuilding the code that uses it.
		/// </summary>
		public const System.String CMD_TRACE = "trc";
		public const System.String TRC_STATE = "trc_st";
		public const System.String TRC_RSLT = "trc_rslt";
		
		// Helper class to hold constants inherited from interfaces:
		[IKVM.Attributes.HideFromJava()]
		public static class __Fields
		{
			public const System.String copyright_notice = com.ibm.msg.client.commonservices.trace.TraceCommandConstants.copyright_notice;
			public const System.String sccsid = com.ibm.msg.client.commonservices.trace.TraceCommandConstants.sccsid;
			public const System.String CMD_TRACE = com.ibm.msg.client.commonservices.trace.TraceCommandConstants.CMD_TRACE;
			public const System.String TRC_STATE = com.ibm.msg.client.commonservices.trace.TraceCommandConstants.TRC_STATE;
			public const System.String TRC_RSLT = com.ibm.msg.client.commonservices.trace.TraceCommandConstants.TRC_RSLT;
		}
	}
}
