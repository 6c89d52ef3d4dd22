/*
 * Holds the identity used for a connection: a login name, a password and an optional SSL
 * credentials object. Equality, hashing and the string form depend only on the login. Two
 * principals with the same login but different passwords or credentials therefore count as equal.
 * Trace output never shows a non-null password. The SSL credentials can be given at construction
 * or replaced later through setSSLCredentials.
 */
using System;

namespace com.ibm.msg.client.wmq.v6.direct.@internal
{
	public class DefaultPrincipal : java.lang.Object, com.ibm.disthub2.spi.Principal, com.ibm.msg.client.wmq.v6.direct.@internal.AuthPrincipal
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/direct/internal/DefaultPrincipal.java";
		/// <summary>
		/// The login is the only field that equals, hashCode and toString read; it may be null.
		/// </summary>
		protected internal string m_login;
		protected internal string m_passwd;
		/// <summary>
		/// Untyped and stored exactly as passed. It stays null after the two-argument constructor
		/// until setSSLCredentials is called.
		/// </summary>
		protected internal object sslCreds;

		/// <summary>
		/// Runs once when the class is first used, and records the sccsid only if tracing is on at
		/// that moment.
		/// </summary>
		static DefaultPrincipal()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.v6.direct.internal.DefaultPrincipal", "static", "SCCS id", sccsid);
			}
		}

		public DefaultPrincipal(string login, string passwd)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				// A non-null password is traced as eight asterisks, while a null one is traced as
				// null. The trace shows whether a password was supplied without exposing it.
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.DefaultPrincipal", "<init>(String,String)", new object[] { login, passwd != null ? "********" : passwd });
			}
			m_login = login;
			m_passwd = passwd;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.DefaultPrincipal", "<init>(String,String)");
			}
		}

		public DefaultPrincipal(string login, string passwd, object creds)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.DefaultPrincipal", "<init>(String,String,Object)", new object[] { login, passwd != null ? "********" : passwd, creds });
			}
			m_login = login;
			m_passwd = passwd;
			sslCreds = creds;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.DefaultPrincipal", "<init>(String,String,Object)");
			}
		}

		/// <summary>
		/// Any instance of DefaultPrincipal or a subclass passes the type check. Only the logins
		/// are compared: principals ("app", "x") and ("app", "y") are equal.
		/// </summary>
		public override bool equals(object o)
		{
			if (o == null || !(o is DefaultPrincipal))
			{
				return false;
			}
			DefaultPrincipal other = (DefaultPrincipal)o;
			return java.lang.String.instancehelper_equals(m_login, other.m_login);
		}

		public virtual string getName()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.DefaultPrincipal", "getName()", "getter", m_login);
			}
			return m_login;
		}

		public virtual string getPassword()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.DefaultPrincipal", "getPassword()", "getter", m_passwd != null ? "********" : m_passwd);
			}
			return m_passwd;
		}

		public virtual object getSSLCredentials()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.DefaultPrincipal", "getSSLCredentials()", "getter", sslCreds);
			}
			return sslCreds;
		}

		/// <summary>
		/// Returns 0 for a null login, otherwise the login's string hash. This matches equals,
		/// which also looks only at the login.
		/// </summary>
		public override int hashCode()
		{
			int hash = 0;
			if (null != m_login)
			{
				hash = java.lang.String.instancehelper_hashCode(m_login);
			}
			return hash;
		}

		public virtual void setSSLCredentials(object creds)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.DefaultPrincipal", "setSSLCredentials(Object)", "setter", creds);
			}
			sslCreds = creds;
		}

		/// <summary>
		/// Returns the raw login, so it can return null.
		/// </summary>
		public override string toString()
		{
			return m_login;
		}
	}
}
