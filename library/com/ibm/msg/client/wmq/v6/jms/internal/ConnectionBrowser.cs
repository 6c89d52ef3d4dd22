/*
 * Declares the browser contract the connection side calls: close it, or update it with a
 * MessageReference; both calls may throw JMSException.
 */
namespace com.ibm.msg.client.wmq.v6.jms.@internal{
	[global::IKVM.Attributes.Implements("com.ibm.msg.client.provider.ProviderConnectionBrowser")]public interface ConnectionBrowser : global::com.ibm.msg.client.provider.ProviderConnectionBrowser{ 
		const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/jms/internal/ConnectionBrowser.java";
		/// <summary>
		/// Closes the browser; may throw JMSException.
		/// </summary>
		[global::IKVM.Attributes.Throws("javax.jms.JMSException")]void close();
		/// <summary>
		/// Takes one MessageReference per call.
		/// </summary>
		[global::IKVM.Attributes.Throws("javax.jms.JMSException")]void update(global::com.ibm.msg.client.wmq.v6.jms.@internal.MessageReference mr);
		/// <summary>
		/// Repeats both interface constants, with the same text, as public constants of a static
		/// class; HideFromJava keeps that class out of the Java view.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava()]public static class __Fields{ 
			public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
			public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/jms/internal/ConnectionBrowser.java";}
	}
}
