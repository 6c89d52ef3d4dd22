/*
 * Specialises ProviderMessage for a body of named values. Typed setters store booleans, numbers,
 * chars, strings, byte arrays and plain objects under a string name. Reading goes through the
 * single getObject, with getMapNames enumerating names and itemExists testing one. Every member
 * declares JMSException in its Java signature.
 */
using System;
using System.Runtime.CompilerServices;
using ikvm.@internal;
using j4n;

namespace com.ibm.msg.client.provider
{
		[JavaInterface("com.ibm.msg.client.provider.ProviderMapMessage", new System.String[]{"com.ibm.msg.client.provider.ProviderMessage"})]
		public interface ProviderMapMessage:ProviderMessage
		{
				public const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-L82, 5724-L26         (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
				
				public static class __Fields
				{
						public const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-L82, 5724-L26         (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
				}
				
				// There is one getter for all types, so callers cast or convert the returned
				// Object themselves.
				[JavaDeclaration("public java.lang.Object getObject(java.lang.String str) throws javax.jms.JMSException")]
				System.Object getObject(System.String str);
				
				// Returns the raw java.util.Enumeration, whose elements come back as untyped
				// objects.
				[JavaDeclaration("public java.util.Enumeration getMapNames() throws javax.jms.JMSException")]
				java.util.Enumeration getMapNames();
				
				// Each setter takes the name first and the value second; setString is the only one
				// whose value is also a string.
				[JavaDeclaration("public void setBoolean(java.lang.String str, boolean b) throws javax.jms.JMSException")]
				void  setBoolean(System.String str, bool b);
				
				[JavaDeclaration("public void setByte(java.lang.String str, byte b) throws javax.jms.JMSException")]
				void  setByte(System.String str, byte b);
				
				// Two setBytes overloads exist; this two-argument one passes an array alone, and
				// the one at the end adds two ints.
				[JavaDeclaration("public void setBytes(java.lang.String str, byte[] barr) throws javax.jms.JMSException")]
				void  setBytes(System.String str, byte[] barr);
				
				[JavaDeclaration("public void setChar(java.lang.String str, char ch) throws javax.jms.JMSException")]
				void  setChar(System.String str, char ch);
				
				[JavaDeclaration("public void setDouble(java.lang.String str, double d) throws javax.jms.JMSException")]
				void  setDouble(System.String str, double d);
				
				[JavaDeclaration("public void setFloat(java.lang.String str, float f) throws javax.jms.JMSException")]
				void  setFloat(System.String str, float f);
				
				[JavaDeclaration("public void setInt(java.lang.String str, int i) throws javax.jms.JMSException")]
				void  setInt(System.String str, int i);
				
				[JavaDeclaration("public void setLong(java.lang.String str, long l) throws javax.jms.JMSException")]
				void  setLong(System.String str, long l);
				
				// setObject accepts any object, unlike the typed setters, so the compiler cannot
				// check which values may lead to JMSException.
				[JavaDeclaration("public void setObject(java.lang.String str, java.lang.Object obj) throws javax.jms.JMSException")]
				void  setObject(System.String str, System.Object obj);
				
				[JavaDeclaration("public void setShort(java.lang.String str, short s) throws javax.jms.JMSException")]
				void  setShort(System.String str, short s);
				
				[JavaDeclaration("public void setString(java.lang.String str1, java.lang.String str2) throws javax.jms.JMSException")]
				void  setString(System.String str1, System.String str2);
				
				// Lets a caller test for a name before calling getObject, rather than relying on
				// getObject's result for that name.
				[JavaDeclaration("public boolean itemExists(java.lang.String str) throws javax.jms.JMSException")]
				bool itemExists(System.String str);
				
				// Overload of setBytes with two extra int arguments, named only i1 and i2 here.
				[JavaDeclaration("public void setBytes(java.lang.String str, byte[] barr, int i1, int i2)\t\r\n throws javax.jms.JMSException")]
				void  setBytes(System.String str, byte[] barr, int i1, int i2);
		}
}
