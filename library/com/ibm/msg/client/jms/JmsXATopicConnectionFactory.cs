/*
 * Merges the XA connection factory and topic connection factory contracts with
 * javax.jms.XATopicConnectionFactory, adding no methods. An object of this type can be passed
 * wherever any of the three factory interfaces is expected.
 * ProviderJmsFactory.createXATopicConnectionFactory returns exactly this type.
 */
using System;
using System.Runtime.CompilerServices;
using ikvm.@internal;
using j4n;

namespace com.ibm.msg.client.jms
{
		[JavaInterface("com.ibm.msg.client.jms.JmsXATopicConnectionFactory", new System.String[]{"com.ibm.msg.client.jms.JmsXAConnectionFactory","com.ibm.msg.client.jms.JmsTopicConnectionFactory","javax.jms.XATopicConnectionFactory"})]
		public interface JmsXATopicConnectionFactory:JmsXAConnectionFactory, JmsTopicConnectionFactory, javax.jms.XATopicConnectionFactory
		{
				public const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
				public const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms/src/com/ibm/msg/client/jms/JmsXATopicConnectionFactory.java";
				
				// Repeats the interface constants inside a static class, so they can be reached as
				// members of a class as well as of the interface; both copies must hold the same
				// text.
				public static class __Fields
				{
						public const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
						public const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms/src/com/ibm/msg/client/jms/JmsXATopicConnectionFactory.java";
				}
		}
}
