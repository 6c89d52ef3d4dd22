/*
 * A reference to one message that holds none of its data, only the header, or all of it, as
 * NO_DATA, HEADER_DATA and FULL_DATA (0, 1 and 2). getDataQuantity tells which level a reference
 * holds, getMessage gives the provider message, flatten gives the message as bytes, and clone
 * copies the reference.
 */
namespace com.ibm.msg.client.wmq.v6.jms.@internal{
	[global::IKVM.Attributes.Implements(new string[]{"java.lang.Cloneable","com.ibm.msg.client.provider.ProviderMessageReference"})]public interface MessageReference : global::java.lang.Cloneable.__Interface, global::com.ibm.msg.client.provider.ProviderMessageReference{ 
		const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/jms/internal/MessageReference.java";
		const int NO_DATA = 0;
		const int HEADER_DATA = 1;
		const int FULL_DATA = 2;
		// Returns one of the three levels above. This method, getMessage and flatten can throw a
		// JMSException.
		[global::IKVM.Attributes.Throws("javax.jms.JMSException")]int getDataQuantity();
		[global::IKVM.Attributes.Throws("javax.jms.JMSException")]global::com.ibm.msg.client.provider.ProviderMessage getMessage();
		object clone();
		[global::IKVM.Attributes.Throws("javax.jms.JMSException")]byte[] flatten();
		// The same three levels are also constants here. The queue agent's run passes
		// MessageReference.__Fields.FULL_DATA or HEADER_DATA to browse, choosing by its
		// fullMessages setting.
		[global::IKVM.Attributes.HideFromJava()]public static class __Fields{ 
			public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
			public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/jms/internal/MessageReference.java";
			public const int NO_DATA = 0;
			public const int HEADER_DATA = 1;
			public const int FULL_DATA = 2;}
	}
}
