/*
 * The receiving side for message references: an implementer takes MessageReference objects through
 * handleMessageReference, and it also provides endDeliver, which takes no argument and returns
 * nothing. The interface extends the provider's own message reference handler.
 */
namespace com.ibm.msg.client.wmq.v6.jms.@internal{
	[global::IKVM.Attributes.Implements("com.ibm.msg.client.provider.ProviderMessageReferenceHandler")]public interface MessageReferenceHandler : global::com.ibm.msg.client.provider.ProviderMessageReferenceHandler{ 
		const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/jms/internal/MessageReferenceHandler.java";
		/// <summary>
		/// The reference passed in may hold no data, only the header, or the full message, so read
		/// getDataQuantity before relying on getMessage.
		/// </summary>
		void handleMessageReference(global::com.ibm.msg.client.wmq.v6.jms.@internal.MessageReference mr);
		void endDeliver();
		/// <summary>
		/// This class repeats only the two text constants. Unlike MessageReference's, it carries no
		/// data levels.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava()]public static class __Fields{ 
			public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
			public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/jms/internal/MessageReferenceHandler.java";}
	}
}
