/*
 * Describes a javax.jms.ConnectionFactory that is also a property context. Factory settings can be
 * set with the typed setters, read back through the readable context, or handled as Map entries.
 * It declares no methods, so everything callable on it comes from its parents.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
namespace com.ibm.msg.client.jms
{
	/// <summary>
	/// JmsQueueConnectionFactory extends this interface, so any member or parent added here also
	/// reaches every queue connection factory.
	/// </summary>
	[Implements(new string[]
	{
		"com.ibm.msg.client.jms.JmsPropertyContext",
		"javax.jms.ConnectionFactory"
	})]
	public interface JmsConnectionFactory : JmsPropertyContext, JmsReadablePropertyContext, java.io.Serializable.__Interface, java.util.Map, javax.jms.ConnectionFactory
	{
		public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		public const string sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms/src/com/ibm/msg/client/jms/JmsConnectionFactory.java";
		// HideFromJava keeps this class out of the Java-facing view. Its constants duplicate the
		// pair above and must stay identical to them.
		[HideFromJava]
		public static class __Fields
		{
			public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
			public const string sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms/src/com/ibm/msg/client/jms/JmsConnectionFactory.java";
		}
	}
}
