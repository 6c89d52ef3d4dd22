/*
 * Combines the JmsSession contract with the standard javax.jms.XASession contract into one
 * interface. It adds no methods of its own, only two string constants, so code that needs both
 * views of a session can hold a single reference of this type.
 */
using System;
using System.Runtime.CompilerServices;
using ikvm.@internal;
using j4n;

namespace com.ibm.msg.client.jms
{
		/// <summary>
		/// The attribute records the Java interface name and its two Java super-interfaces; that
		/// list matches the C# base list on the next line and the two are kept in step.
		/// </summary>
		[JavaInterface("com.ibm.msg.client.jms.JmsXASession", new System.String[]{"com.ibm.msg.client.jms.JmsSession","javax.jms.XASession"})]
		public interface JmsXASession:JmsSession, javax.jms.XASession
		{
				public const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
				public const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms/src/com/ibm/msg/client/jms/JmsXASession.java";
				
				public static class __Fields
				{
						public const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
						public const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms/src/com/ibm/msg/client/jms/JmsXASession.java";
				}
		}
}
