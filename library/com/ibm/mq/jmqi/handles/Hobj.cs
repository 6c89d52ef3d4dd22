/*
 * Describes an object handle through an int handle value and two AMS accessors, one returning a
 * policy as a byte array and one returning an error queue name as a String. The nested __Fields
 * class repeats the string constants for .NET code.
 */
namespace com.ibm.mq.jmqi.handles
{
	[global::IKVM.Attributes.SourceFileAttribute("Hobj.java")]
	public interface Hobj
	{
		public const global::System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp."
			;
		
		public const global::System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/handles/Hobj.java"
			;
		
		/// <summary>
		/// This handle is an int, half the width of the long that Hmsg returns.
		/// </summary>
		int getIntegerHandle();
		byte[] getAMSPolicy();
		global::System.String getAMSErrorQueue();
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
			public const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/handles/Hobj.java";
		}
	}
}
