/*
 * Declares a matching service with two calls. createConsumerContext builds an object from two
 * strings, and doesMessageMatch reports whether a ProviderMessage matches, given an object and a
 * string. Both may throw JMSException per their Java declarations.
 */
using System;
using System.Runtime.CompilerServices;
using ikvm.@internal;
using j4n;

namespace com.ibm.msg.client.provider
{
		[JavaInterface("com.ibm.msg.client.provider.ProviderMatchSpace")]
		public interface ProviderMatchSpace
		{
				public const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-L82, 5724-L26         (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
				
				public static class __Fields
				{
						public const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-L82, 5724-L26         (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
				}
				
				/// <summary>
				/// Its first parameter is typed Object, the same type that createConsumerContext
				/// returns, so no compile-time check ties the two together.
				/// </summary>
				[JavaDeclaration("public boolean doesMessageMatch(java.lang.Object obj, java.lang.String str, ProviderMessage pm)\t\r\n throws javax.jms.JMSException")]
				bool doesMessageMatch(System.Object obj, System.String str, ProviderMessage pm);
				
				[JavaDeclaration("public java.lang.Object createConsumerContext(java.lang.String str1,\t\r\n java.lang.String str2) throws javax.jms.JMSException")]
				System.Object createConsumerContext(System.String str1, System.String str2);
		}
}
