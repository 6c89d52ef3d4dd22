/*
 * Describes an LDAP server to search for certificate revocation lists, built from a host string of
 * the form server or server(port) plus LDAP credentials. The static helpers findServer and
 * findPort split that string before the base LDAPCertStoreParameters is constructed. The server
 * name and port are then held by the base class, while the user name and password are kept here.
 * Two instances are equal when user name, password, server name and port all match.
 */
namespace com.ibm.mq
{
    using System;
    using global::com.ibm.msg.client.commonservices.trace;
    using ikvm.@internal;
    using java.lang;
    using java.security.cert;

    internal sealed class MQCrlInformation : LDAPCertStoreParameters
    {
        internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/MQCrlInformation.java";
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        private string ldapUserName;
        private string ldapPassword;
        /// <summary>
        /// True when assertions are not enabled for this class. It is set once in the static
        /// constructor and read by hashCode.
        /// </summary>
        internal static bool assertionsDisabled;

        static MQCrlInformation()
        {
            assertionsDisabled = ClassLiteral<MQCrlInformation>.Value.desiredAssertionStatus() ^ true;
            if (Trace.isOn)
            {
                Trace.data("com.ibm.mq.MQCrlInformation", "static", "SCCS id", sccsid);
            }
        }

        /// <summary>
        /// findServer and findPort run before the base constructor, so a null hostName throws there
        /// before any field is set. For "host(636)" the base gets server "host" and port 636; for
        /// "host" alone it gets "host" and 389.
        /// </summary>
        public MQCrlInformation(string hostName, string userName, string password) : base(findServer(hostName), findPort(hostName))
        {
            // These empty-string defaults are overwritten below, so a null userName or password
            // ends up stored as null.
            this.ldapUserName = "";
            this.ldapPassword = "";
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.MQCrlInformation", "<init>(String,String,String)", new object[] { hostName, userName, (password != null) ? "********" : password });
            }
            this.ldapUserName = userName;
            this.ldapPassword = password;
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.MQCrlInformation", "<init>(String,String,String)");
            }
        }

        private static int findPort(string hostname)
        {
            if (Trace.isOn)
            {
                Trace.entry("com.ibm.mq.MQCrlInformation", "findPort(String)", new object[] { hostname });
            }
            // 389 is the standard LDAP port, used when no parenthesised port is found.
            int port = 389;
            int index = hostname.IndexOf('(');
            if (index > -1)
            {
                // The search for ')' starts at the '(', so a ')' that appears only before it is
                // ignored. "host)(" therefore yields no port and keeps 389.
                int index2 = hostname.IndexOf(')', index);
                if (index2 > index)
                {
                    string text1 = hostname.Substring(index + 1, index2 - index - 1);
                    // The text between the parentheses must be a decimal integer. "host()" or
                    // "host(abc)" makes Integer.valueOf throw NumberFormatException, which
                    // propagates out of the constructor.
                    port = java.lang.Integer.valueOf(text1).intValue();
                }
            }
            if (Trace.isOn)
            {
                Trace.exit("com.ibm.mq.MQCrlInformation", "findPort(String)", port);
            }
            return port;
        }

        private static string findServer(string hostname)
        {
            if (Trace.isOn)
            {
                Trace.entry("com.ibm.mq.MQCrlInformation", "findServer(String)", new object[] { hostname });
            }
            // Everything before the first '(' is the server name, even when no ')' follows. With
            // no '(' the whole string is returned untrimmed.
            int index = hostname.IndexOf('(');
            if (index > -1)
            {
                string text1 = hostname.Substring(0, index);
                if (Trace.isOn)
                {
                    Trace.exit("com.ibm.mq.MQCrlInformation", "findServer(String)", text1, 1);
                }
                return text1;
            }
            if (Trace.isOn)
            {
                Trace.exit("com.ibm.mq.MQCrlInformation", "findServer(String)", hostname, 2);
            }
            return hostname;
        }

        public override bool equals(object b)
        {
            if (b == this)
            {
                return true;
            }
            if ((b == null) || !(b is MQCrlInformation))
            {
                return false;
            }
            MQCrlInformation information = (MQCrlInformation) b;
            // Compares the two credentials held here with the server and port held by the base
            // class. objEquals is used so that two null user names or two null passwords count as
            // equal.
            if ((objEquals(this.ldapUserName, information.ldapUserName) && objEquals(this.ldapPassword, information.ldapPassword)) && (objEquals(this.getServerName(), information.getServerName()) && (this.getPort() == information.getPort())))
            {
                return true;
            }
            return false;
        }

        public override int hashCode()
        {
            // With assertions enabled this throws AssertionError. Otherwise every instance returns
            // -1, which still gives equal objects equal hash codes.
            if (!assertionsDisabled)
            {
                throw new AssertionError("hashCode not designed");
            }
            return -1;
        }

        /// <summary>
        /// Null-safe equality: two nulls are equal, a null and a non-null are not, and otherwise
        /// the first object's Equals decides.
        /// </summary>
        private static bool objEquals(object o1, object o2)
        {
            if (o1 == null)
            {
                if (o2 == null)
                {
                    return true;
                }
                return false;
            }
            if (o2 == null)
            {
                return false;
            }
            return o1.Equals(o2);
        }
    }
}
