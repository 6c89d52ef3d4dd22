/*
 * Defines a browser that is bound to a connection and also serves as a property context. Through
 * JmsPropertyContext it carries the typed setters, the readable context and java.util.Map access.
 * On top of that it adds a single close method. Unlike most of its siblings it names no javax.jms
 * parent, so close is declared here and nowhere else in its chain.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
namespace com.ibm.msg.client.jms
{
	[Implements(new string[]
	{
		"com.ibm.msg.client.jms.JmsPropertyContext"
	})]
	public interface JmsConnectionBrowser : JmsPropertyContext, JmsReadablePropertyContext, java.io.Serializable.__Interface, java.util.Map
	{
		public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		public const string sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms/src/com/ibm/msg/client/jms/JmsConnectionBrowser.java";
		// HideFromJava keeps this nested class out of the Java-facing view. Its two constants
		// repeat the ones above word for word and must be kept equal by hand.
		[HideFromJava]
		public static class __Fields
		{
			public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
			public const string sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms/src/com/ibm/msg/client/jms/JmsConnectionBrowser.java";
		}
		// The Throws attribute only records JMSException as metadata. C# does not enforce it, so
		// .NET callers of close must be ready to catch that exception themselves.
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		void close();
	}
}
