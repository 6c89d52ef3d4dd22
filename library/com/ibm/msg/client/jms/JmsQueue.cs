/*
 * Joins JmsDestination with javax.jms.Queue. A queue inherits the destination type codes, where 0
 * means queue, together with the full property context and Map access. It declares no methods of
 * its own.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
namespace com.ibm.msg.client.jms
{
	/// <summary>
	/// The Implements list names only JmsDestination and javax.jms.Queue. The other base interfaces
	/// in the C# list arrive through JmsDestination.
	/// </summary>
	[Implements(new string[]
	{
		"com.ibm.msg.client.jms.JmsDestination",
		"javax.jms.Queue"
	})]
	public interface JmsQueue : JmsDestination, JmsPropertyContext, JmsReadablePropertyContext, java.io.Serializable.__Interface, java.util.Map, javax.jms.Destination, javax.jms.Queue
	{
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms/src/com/ibm/msg/client/jms/JmsQueue.java";
		public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		// HideFromJava hides this class from Java callers. Its constants duplicate the two above
		// and must be kept identical.
		[HideFromJava]
		public static class __Fields
		{
			public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms/src/com/ibm/msg/client/jms/JmsQueue.java";
			public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		}
	}
}
