/*
 * Specialises ProviderMessage for a body held as a byte array, read with getBytes and replaced
 * with setBytes; both may throw JMSException per their Java declarations.
 */
using System;
using System.Runtime.CompilerServices;
using ikvm.@internal;
using j4n;

namespace com.ibm.msg.client.provider
{
		[JavaInterface("com.ibm.msg.client.provider.ProviderBytesMessage", new System.String[]{"com.ibm.msg.client.provider.ProviderMessage"})]
		public interface ProviderBytesMessage:ProviderMessage
		{
				public const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-L82, 5724-L26         (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
				
				public static class __Fields
				{
						public const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-L82, 5724-L26         (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
				}
				
				// C# signatures carry no checked exceptions, so callers catch JMSException
				// themselves without any compiler prompt.
				[JavaDeclaration("public byte[] getBytes() throws javax.jms.JMSException")]
				byte[] getBytes();
				
				// Takes a single array with no offset or length arguments, unlike the
				// four-argument setBytes on ProviderMapMessage.
				[JavaDeclaration("public void setBytes(byte[] barr) throws javax.jms.JMSException")]
				void  setBytes(byte[] barr);
		}
}
