/*
 * Describes a connection handle as a set of getters plus one settable Object slot. ThrowsAttribute
 * declares JmqiException on getCmdLevel, getUid, getName, getOriginalQueueManagerName,
 * getPlatform, getCcsid, getNumberOfSharingConversations, getFapLevel and getQsgName, and on no
 * other member. Two constants use -1 to mark a sharing-conversation count or a FAP level that is
 * not defined.
 */
namespace com.ibm.mq.jmqi.handles
{
	[global::IKVM.Attributes.SourceFileAttribute("Hconn.java")]
	public interface Hconn
	{
		public const global::System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp."
			;
		
		public const global::System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/handles/Hconn.java"
			;
		
		/// <summary>
		/// Because -1 is negative, it cannot be confused with any count or level of zero or more.
		/// </summary>
		public const int NUMBER_OF_SHARING_CONVERSTIONS_UNDEFINED = -1;
		
		public const int FAP_LEVEL_UNDEFINED = -1;
		
		/// <summary>
		/// ThrowsAttribute declares JmqiException as a Java checked exception; C# does not enforce
		/// it, so .NET callers get no compile-time reminder to catch it.
		/// </summary>
		[global::IKVM.Attributes.ThrowsAttribute(new string[]{"com.ibm.mq.jmqi.JmqiException"})]
		int getCmdLevel();
		[global::IKVM.Attributes.ThrowsAttribute(new string[]{"com.ibm.mq.jmqi.JmqiException"})]
		global::System.String getUid();
		[global::IKVM.Attributes.ThrowsAttribute(new string[]{"com.ibm.mq.jmqi.JmqiException"})]
		global::System.String getName();
		[global::IKVM.Attributes.ThrowsAttribute(new string[]{"com.ibm.mq.jmqi.JmqiException"})]
		global::System.String getOriginalQueueManagerName();
		[global::IKVM.Attributes.ThrowsAttribute(new string[]{"com.ibm.mq.jmqi.JmqiException"})]
		int getPlatform();
		[global::IKVM.Attributes.ThrowsAttribute(new string[]{"com.ibm.mq.jmqi.JmqiException"})]
		int getCcsid();
		[global::IKVM.Attributes.ThrowsAttribute(new string[]{"com.ibm.mq.jmqi.JmqiException"})]
		int getNumberOfSharingConversations();
		[global::IKVM.Attributes.ThrowsAttribute(new string[]{"com.ibm.mq.jmqi.JmqiException"})]
		int getFapLevel();
		
		bool isXASupported();
		
		byte[] getConnectionId();
		
		global::System.String getConnectionIdAsString();
		
		/// <summary>
		/// The connection area is typed as Object, so callers must cast the value they read back to
		/// whatever type was stored with setConnectionArea.
		/// </summary>
		global::System.Object getConnectionArea();
		
		void  setConnectionArea(global::System.Object obj);
		
		int getPointerSize();
		
		bool isByteSwap();
		
		com.ibm.mq.jmqi.system.JmqiCodepage getCodePage();
		[global::IKVM.Attributes.ThrowsAttribute(new string[]{"com.ibm.mq.jmqi.JmqiException"})]
		global::System.String getQsgName();
		com.ibm.mq.constants.QmgrSplCapability getQmgrSplCapability();
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
			public const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/handles/Hconn.java";
			public const int NUMBER_OF_SHARING_CONVERSTIONS_UNDEFINED = -1;
			public const int FAP_LEVEL_UNDEFINED = -1;
		}
	}
}
