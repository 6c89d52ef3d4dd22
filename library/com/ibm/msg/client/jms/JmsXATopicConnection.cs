/*
 * Joins three connection contracts into one interface with no methods of its own: JmsXAConnection,
 * JmsTopicConnection and the standard javax.jms.XATopicConnection. An XA connection used for
 * topics can therefore satisfy all three at once. The only members are two identification
 * constants, mirrored in the nested __Fields class.
 */
using System;
using System.Runtime.CompilerServices;
using ikvm.@internal;
using j4n;

namespace com.ibm.msg.client.jms
{
		[JavaInterface("com.ibm.msg.client.jms.JmsXATopicConnection", new System.String[]{"com.ibm.msg.client.jms.JmsXAConnection","com.ibm.msg.client.jms.JmsTopicConnection","javax.jms.XATopicConnection"})]
		public interface JmsXATopicConnection:JmsXAConnection, JmsTopicConnection, javax.jms.XATopicConnection
		{
				// Being const, this value is copied into each calling assembly at compile time, so
				// a change here reaches callers only when they are rebuilt.
				public const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
				public const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms/src/com/ibm/msg/client/jms/JmsXATopicConnection.java";
				
				public static class __Fields
				{
						public const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
						public const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms/src/com/ibm/msg/client/jms/JmsXATopicConnection.java";
				}
		}
}
