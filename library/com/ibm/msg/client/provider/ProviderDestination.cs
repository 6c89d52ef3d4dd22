/*
 * Declares the provider view of a message destination, itself a JmsPropertyContext. It reports a
 * name and a URI form, tells whether it is a topic, a queue or temporary, accepts an integer
 * destination type and can be deleted.
 */
using System;
using System.Runtime.CompilerServices;
using ikvm.@internal;
using j4n;

namespace com.ibm.msg.client.provider
{
		[JavaInterface("com.ibm.msg.client.provider.ProviderDestination", new System.String[]{"com.ibm.msg.client.jms.JmsPropertyContext"})]
		public interface ProviderDestination:com.ibm.msg.client.jms.JmsPropertyContext
		{
				public const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-L82, 5724-L26         (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
				
				public static class __Fields
				{
						public const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-L82, 5724-L26         (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
				}
				
				[JavaDeclaration("public java.lang.String getName()")]
				System.String getName();

				// Of the members here only toURI and delete declare JMSException; the name, the
				// three tests and setDestType declare none.
				[JavaDeclaration("public java.lang.String toURI() throws javax.jms.JMSException")]
				System.String toURI();

				// isTopic and isQueue are separate tests, so the interface alone does not stop
				// both, or neither, from returning true.
				[JavaDeclaration("public boolean isTopic()")]
				bool isTopic();
				
				[JavaDeclaration("public boolean isQueue()")]
				bool isQueue();
				
				[JavaDeclaration("public boolean isTemporary()")]
				bool isTemporary();
				
				[JavaDeclaration("public void setDestType(int i)")]
				void  setDestType(int i);
				
				[JavaDeclaration("public void delete() throws javax.jms.JMSException")]
				void  delete();
		}
}
