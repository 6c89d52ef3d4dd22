/*
 * Describes a message handle through one accessor, getLongHandle, which returns it as a 64-bit
 * long. The nested __Fields class repeats the two string constants for .NET code and is hidden
 * from Java.
 */
namespace com.ibm.mq.jmqi.handles
{
	[global::IKVM.Attributes.SourceFileAttribute("Hmsg.java")]
	public interface Hmsg
	{
		public const global::System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp."
			;
		
		public const global::System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/handles/Hmsg.java"
			;
		
		/// <summary>
		/// A long keeps all 64 bits, so narrowing the result to int can drop the upper 32.
		/// </summary>
		long getLongHandle();
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
			public const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/handles/Hmsg.java";
		}
	}
}
