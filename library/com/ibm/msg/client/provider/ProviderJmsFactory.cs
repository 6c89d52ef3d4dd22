/*
 * Declares a factory for the JMS-layer objects a provider supplies. Destinations, queues and
 * topics are made from a string, with overloads that also take a JmsSession. Connection factories
 * come in plain, queue, topic and XA forms. A generic createJmsObject builds a JmsPropertyContext
 * from a short and an object. Every method declares JMSException in its Java signature.
 */
using System;
using System.Runtime.CompilerServices;
using ikvm.@internal;
using j4n;

namespace com.ibm.msg.client.provider
{
		[JavaInterface("com.ibm.msg.client.provider.ProviderJmsFactory")]
		public interface ProviderJmsFactory
		{
				public const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2009 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
				public const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.provider/src/com/ibm/msg/client/provider/ProviderJmsFactory.java";
				
				public static class __Fields
				{
						public const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2009 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
						public const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.provider/src/com/ibm/msg/client/provider/ProviderJmsFactory.java";
				}
				
				/// <summary>
				/// This one-string form has a twin below that also takes a JmsSession; createQueue
				/// and createTopic are paired the same way.
				/// </summary>
				[JavaDeclaration("public com.ibm.msg.client.jms.JmsDestination createDestination(java.lang.String str) throws javax.jms.JMSException")]
				com.ibm.msg.client.jms.JmsDestination createDestination(System.String str);
				
				/// <summary>
				/// The six factory methods take no arguments and differ only in return type, each a
				/// JMS-layer interface. For example, createXATopicConnectionFactory returns
				/// JmsXATopicConnectionFactory, which extends both the XA and the topic factory
				/// interfaces.
				/// </summary>
				[JavaDeclaration("public com.ibm.msg.client.jms.JmsConnectionFactory createConnectionFactory()\t\r\n throws javax.jms.JMSException")]
				com.ibm.msg.client.jms.JmsConnectionFactory createConnectionFactory();
				
				[JavaDeclaration("public com.ibm.msg.client.jms.JmsQueueConnectionFactory createQueueConnectionFactory()\t\r\n throws javax.jms.JMSException")]
				com.ibm.msg.client.jms.JmsQueueConnectionFactory createQueueConnectionFactory();
				
				[JavaDeclaration("public com.ibm.msg.client.jms.JmsTopicConnectionFactory createTopicConnectionFactory()\t\r\n throws javax.jms.JMSException")]
				com.ibm.msg.client.jms.JmsTopicConnectionFactory createTopicConnectionFactory();
				
				[JavaDeclaration("public com.ibm.msg.client.jms.JmsXAConnectionFactory createXAConnectionFactory()\t\r\n throws javax.jms.JMSException")]
				com.ibm.msg.client.jms.JmsXAConnectionFactory createXAConnectionFactory();
				
				[JavaDeclaration("public com.ibm.msg.client.jms.JmsXAQueueConnectionFactory createXAQueueConnectionFactory()\t\r\n throws javax.jms.JMSException")]
				com.ibm.msg.client.jms.JmsXAQueueConnectionFactory createXAQueueConnectionFactory();
				
				[JavaDeclaration("public com.ibm.msg.client.jms.JmsXATopicConnectionFactory createXATopicConnectionFactory()\t\r\n throws javax.jms.JMSException")]
				com.ibm.msg.client.jms.JmsXATopicConnectionFactory createXATopicConnectionFactory();
				
				/// <summary>
				/// Returns JmsQueue, and createTopic returns JmsTopic, rather than the broader
				/// JmsDestination returned by createDestination.
				/// </summary>
				[JavaDeclaration("public com.ibm.msg.client.jms.JmsQueue createQueue(java.lang.String str) throws javax.jms.JMSException")]
				com.ibm.msg.client.jms.JmsQueue createQueue(System.String str);
				
				[JavaDeclaration("public com.ibm.msg.client.jms.JmsTopic createTopic(java.lang.String str) throws javax.jms.JMSException")]
				com.ibm.msg.client.jms.JmsTopic createTopic(System.String str);
				
				/// <summary>
				/// Its return type is JmsPropertyContext, the common property interface, so callers
				/// cast to the concrete JMS type they need; this interface does not fix which type
				/// a given short selects.
				/// </summary>
				[JavaDeclaration("public com.ibm.msg.client.jms.JmsPropertyContext createJmsObject(short s, java.lang.Object obj)\t\r\n throws javax.jms.JMSException")]
				com.ibm.msg.client.jms.JmsPropertyContext createJmsObject(short s, System.Object obj);
				
				/// <summary>
				/// Same name as the one-string createQueue; C# picks the overload by argument
				/// count, so passing a null session still selects this form.
				/// </summary>
				[JavaDeclaration("public com.ibm.msg.client.jms.JmsQueue createQueue(java.lang.String str, com.ibm.msg.client.jms.JmsSession js)\t\r\n throws javax.jms.JMSException")]
				com.ibm.msg.client.jms.JmsQueue createQueue(System.String str, com.ibm.msg.client.jms.JmsSession js);
				
				[JavaDeclaration("public com.ibm.msg.client.jms.JmsTopic createTopic(java.lang.String str,\t\r\n com.ibm.msg.client.jms.JmsSession js) throws javax.jms.JMSException")]
				com.ibm.msg.client.jms.JmsTopic createTopic(System.String str, com.ibm.msg.client.jms.JmsSession js);
				
				/// <summary>
				/// Last of the session-taking overloads; together with the two above it matches the
				/// three one-string methods one for one.
				/// </summary>
				[JavaDeclaration("public com.ibm.msg.client.jms.JmsDestination createDestination(java.lang.String str, com.ibm.msg.client.jms.JmsSession js)\t\r\n throws javax.jms.JMSException")]
				com.ibm.msg.client.jms.JmsDestination createDestination(System.String str, com.ibm.msg.client.jms.JmsSession js);
		}
}
