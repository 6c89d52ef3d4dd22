/*
 * Declares a one-method callback interface. consumer receives an Hconn, an MQMD, an MQGMO, a
 * java.nio.ByteBuffer and an MQCBC in a single call and returns nothing, so any outcome has to go
 * through those arguments.
 */
namespace com.ibm.mq.jmqi
{
	[global::IKVM.Attributes.SourceFileAttribute("MQConsumer.java")]
	public interface MQConsumer
	{
		public const global::System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp."
			;
		
		public const global::System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/MQConsumer.java"
			;
		
		void  consumer(com.ibm.mq.jmqi.handles.Hconn h, MQMD mqmd, MQGMO mqgmo, java.nio.ByteBuffer bb, MQCBC mqcbc);
		/// <summary>
		/// Repeats the two string constants for .NET code and is hidden from Java; keep both copies
		/// identical.
		/// </summary>
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
			public const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/MQConsumer.java";
		}
	}
}
