/*
 * Extends JmsXASession with the standard javax.jms.XATopicSession contract and declares nothing
 * else beyond two constants. Through JmsXASession it also inherits JmsSession and
 * javax.jms.XASession, so one reference covers the general, XA and topic views of a session.
 */
using System;
using System.Runtime.CompilerServices;
using ikvm.@internal;
using j4n;

namespace com.ibm.msg.client.jms
{
		/// <summary>
		/// The Java name and super-interface list in this attribute mirror the C# base list; a
		/// change to one is matched in the other.
		/// </summary>
		[JavaInterface("com.ibm.msg.client.jms.JmsXATopicSession", new System.String[]{"com.ibm.msg.client.jms.JmsXASession","javax.jms.XATopicSession"})]
		public interface JmsXATopicSession:JmsXASession, javax.jms.XATopicSession
		{
				public const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
				public const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms/src/com/ibm/msg/client/jms/JmsXATopicSession.java";
				
				public static class __Fields
				{
						public const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
						public const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms/src/com/ibm/msg/client/jms/JmsXATopicSession.java";
				}
		}
}
