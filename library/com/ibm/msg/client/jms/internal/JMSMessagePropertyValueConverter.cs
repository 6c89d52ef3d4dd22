/*
 * Declares a converter for message property values: isConvertible tests an object, and convert
 * maps a string and an object to a result, throwing JMSException on failure per its Java
 * declaration.
 */
using System;
using System.Runtime.CompilerServices;
using ikvm.@internal;
using j4n;

namespace com.ibm.msg.client.jms.@internal
{
		[JavaInterface("com.ibm.msg.client.jms.internal.JMSMessagePropertyValueConverter")]
		public interface JMSMessagePropertyValueConverter
		{
				[JavaDeclaration("public boolean isConvertible(java.lang.Object obj)")]
				bool isConvertible(System.Object obj);
				
				[JavaDeclaration("public java.lang.Object convert(java.lang.String str, java.lang.Object obj) throws javax.jms.JMSException")]
				System.Object convert(System.String str, System.Object obj);
		}
}
