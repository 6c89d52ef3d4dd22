/*
 * Describes a javax.jms.Destination that also carries properties. It fixes two int codes for the
 * kind of destination: 0 for a queue and 1 for a topic. JmsQueue extends this interface, so queue
 * destinations inherit both codes and full property access.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
namespace com.ibm.msg.client.jms
{
	[Implements(new string[]
	{
		"com.ibm.msg.client.jms.JmsPropertyContext",
		"javax.jms.Destination"
	})]
	public interface JmsDestination : JmsPropertyContext, JmsReadablePropertyContext, java.io.Serializable.__Interface, java.util.Map, javax.jms.Destination
	{
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms/src/com/ibm/msg/client/jms/JmsDestination.java";
		public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		// The codes 0 and 1 must stay distinct. Any code that stores or compares a destination
		// type through these names depends on them keeping those values.
		public const int DESTINATION_TYPE_QUEUE = 0;
		public const int DESTINATION_TYPE_TOPIC = 1;
		[HideFromJava]
		public static class __Fields
		{
			public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms/src/com/ibm/msg/client/jms/JmsDestination.java";
			public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
			public const int DESTINATION_TYPE_QUEUE = 0;
			public const int DESTINATION_TYPE_TOPIC = 1;
		}
	}
}
