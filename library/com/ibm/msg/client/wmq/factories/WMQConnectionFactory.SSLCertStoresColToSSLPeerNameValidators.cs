/*
 * Validates the SSL-related properties of a connection factory, with one validator class per
 * property: a certificate store collection, a whitespace-separated list of LDAP certificate store
 * URIs, the cipher suite, the FIPS-required flag and the peer name. The public constructors
 * register each property's names under keys 1, 2 and 4 of the inherited domainNames map. validate
 * checks a single value on its own, while crossPropertyValidate reads other properties from a
 * JmsPropertyContext. Each cross-check rejects a setting whose dependency is absent: the store,
 * FIPS and peer-name settings all need a cipher suite, and a cipher suite in turn needs connection
 * mode 1.
 */
using System;
using System.Runtime.Serialization;
using com.ibm.mq;
using com.ibm.msg.client.commonservices.nls;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.jms;
using com.ibm.msg.client.provider;
using com.ibm.msg.client.wmq.common.@internal;
using java.util;
using javax.jms;

namespace com.ibm.msg.client.wmq.factories
{
    public partial class WMQConnectionFactory :
        WMQPropertyContext,
        ProviderConnectionFactory
    {
        internal sealed partial class WMQSSLCertStoresColPropertyValidator :
            WMQStandardValidators.WMQPropertyValidator
        {
            /// <summary>
            /// Returns false only when a certificate store collection is set but no cipher suite
            /// is; if the collection is unset the result is true whatever the cipher suite.
            /// </summary>
            public override bool crossPropertyValidate(object context)
            {
                if (Trace.isOn)
                {
                    Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQSSLCertStoresColPropertyValidator", "crossPropertyValidate(Object)", new object[] {context});
                }
                // The casts assume the context is a JmsPropertyContext; any other object makes
                // them throw InvalidCastException instead of returning false.
                if (((JmsPropertyContext) context).getObjectProperty("XMSC_WMQ_SSL_CERT_STORES_COL") != null && ((JmsPropertyContext) context).getObjectProperty("XMSC_WMQ_SSL_CIPHER_SUITE") == null)
                {
                    if (Trace.isOn)
                    {
                        Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQSSLCertStoresColPropertyValidator", "crossPropertyValidate(Object)", java.lang.Boolean.valueOf(false), 1);
                    }
                    return false;
                }
                else
                {
                    if (Trace.isOn)
                    {
                        Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQSSLCertStoresColPropertyValidator", "crossPropertyValidate(Object)", java.lang.Boolean.valueOf(true), 2);
                    }
                    return true;
                }
            }

            /// <summary>
            /// Deserialization constructor; it only hands the stored data to the base validator.
            /// </summary>
            protected WMQSSLCertStoresColPropertyValidator(SerializationInfo info, StreamingContext context) :
                base(info, context)
            {
            }
        }

        [Serializable]
        internal sealed class WMQSSLCertStoresStrPropertyValidator :
            WMQStandardValidators.WMQPropertyValidator
        {
            private const long serialVersionUID = -1183933341131104792L;

            /// <summary>
            /// Registers this property's names under keys 1, 2 and 4 of domainNames, the same key
            /// set the other public constructors use.
            /// </summary>
            public WMQSSLCertStoresStrPropertyValidator(int propertyType) : base(propertyType)
            {
                domainNames.put(java.lang.Integer.valueOf(1), "SSLCRL");
                domainNames.put(java.lang.Integer.valueOf(2), "SCRL");
                domainNames.put(java.lang.Integer.valueOf(4), "XMSC_WMQ_SSL_CERT_STORES_STR");
            }

            /// <summary>
            /// Accepts null, and otherwise either returns true or throws a JMSException built from
            /// message JMSFMQ1006 with the offending URI as an insert; it never returns false.
            /// </summary>
            public override bool validate(object value, object context)
            {
                string stores = this.convertToString(value);
                if (stores != null)
                {
                    // StringTokenizer with no delimiter argument splits on whitespace, so several
                    // stores can share one string separated by spaces, tabs or newlines; each
                    // token is checked on its own and the first bad one ends validation.
                    StringTokenizer tokenizer = new StringTokenizer(stores);
                    while (tokenizer.hasMoreTokens())
                    {
                        string uri = tokenizer.nextToken();
                        if (!uri.ToUpper().StartsWith("LDAP://", StringComparison.Ordinal))
                        {
                            HashMap protocolInserts = new HashMap();
                            protocolInserts.put("XMSC_INSERT_VALUE", uri);
                            protocolInserts.put("XMSC_INSERT_NAME", "CertStore URI protocol");
                            JMSException protocolException = (JMSException) NLSServices.createException("JMSFMQ1006", protocolInserts);
                            throw protocolException;
                        }

                        string host;
                        int colon = uri.IndexOf(':', 7);
                        if (colon != -1)
                        {
                            try
                            {
                                java.lang.Integer.parseInt(uri.Substring(colon + 1));
                                host = uri.Substring(7, colon - 7);
                            }
                            catch (java.lang.NumberFormatException)
                            {
                                HashMap portInserts = new HashMap();
                                portInserts.put("XMSC_INSERT_VALUE", uri);
                                portInserts.put("XMSC_INSERT_NAME", "CertStore URI port");
                                JMSException portException = (JMSException) NLSServices.createException("JMSFMQ1006", portInserts);
                                throw portException;
                            }
                        }
                        else
                        {
                            host = uri.Substring(7);
                        }

                        if (host.Length <= 0)
                        {
                            HashMap hostInserts = new HashMap();
                            hostInserts.put("XMSC_INSERT_VALUE", uri);
                            hostInserts.put("XMSC_INSERT_NAME", "CertStore URI port");
                            JMSException hostException = (JMSException) NLSServices.createException("JMSFMQ1006", hostInserts);
                            throw hostException;
                        }
                    }
                }

                return true;
            }

            /// <summary>
            /// Returns false only when the store string is set and the cipher suite is not; an
            /// unset store string passes whatever the cipher suite.
            /// </summary>
            public override bool crossPropertyValidate(object context)
            {
                if (Trace.isOn)
                {
                    Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQSSLCertStoresStrPropertyValidator", "crossPropertyValidate(Object)", new object[] {context});
                }
                if (((JmsPropertyContext) context).getObjectProperty("XMSC_WMQ_SSL_CERT_STORES_STR") != null && ((JmsPropertyContext) context).getObjectProperty("XMSC_WMQ_SSL_CIPHER_SUITE") == null)
                {
                    if (Trace.isOn)
                    {
                        Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQSSLCertStoresStrPropertyValidator", "crossPropertyValidate(Object)", java.lang.Boolean.valueOf(false), 1);
                    }
                    return false;
                }
                else
                {
                    if (Trace.isOn)
                    {
                        Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQSSLCertStoresStrPropertyValidator", "crossPropertyValidate(Object)", java.lang.Boolean.valueOf(true), 2);
                    }
                    return true;
                }
            }

            protected WMQSSLCertStoresStrPropertyValidator(SerializationInfo info, StreamingContext context) :
                base(info, context)
            {
            }
        }

        [Serializable]
        internal sealed class WMQSSLCipherSuitePropertyValidator :
            WMQStandardValidators.WMQStringPropertyValidator
        {
            private const long serialVersionUID = 8258565901457400654L;

            /// <summary>
            /// Only names are registered here; string handling comes from
            /// WMQStringPropertyValidator.
            /// </summary>
            public WMQSSLCipherSuitePropertyValidator(int propertyType) : base(propertyType)
            {
                domainNames.put(java.lang.Integer.valueOf(1), "SSLCIPHERSUITE");
                domainNames.put(java.lang.Integer.valueOf(2), "SCPHS");
                domainNames.put(java.lang.Integer.valueOf(4), "XMSC_WMQ_SSL_CIPHER_SUITE");
            }

            public override bool crossPropertyValidate(object context)
            {
                if (Trace.isOn)
                {
                    Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQSSLCipherSuitePropertyValidator", "crossPropertyValidate(Object)", new object[] {context});
                }
                // A cipher suite is allowed only when the connection mode property equals 1; when
                // no cipher suite is set the mode is not consulted and the result is true.
                if (((JmsPropertyContext) context).getObjectProperty("XMSC_WMQ_SSL_CIPHER_SUITE") != null && ((JmsPropertyContext) context).getIntProperty("XMSC_WMQ_CONNECTION_MODE") != 1)
                {
                    if (Trace.isOn)
                    {
                        Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQSSLCipherSuitePropertyValidator", "crossPropertyValidate(Object)", java.lang.Boolean.valueOf(false), 1);
                    }
                    return false;
                }
                else
                {
                    if (Trace.isOn)
                    {
                        Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQSSLCipherSuitePropertyValidator", "crossPropertyValidate(Object)", java.lang.Boolean.valueOf(true), 2);
                    }
                    return true;
                }
            }

            protected WMQSSLCipherSuitePropertyValidator(SerializationInfo info, StreamingContext context) :
                base(info, context)
            {
            }
        }

        [Serializable]
        internal sealed class WMQSSLFipsRequiredPropertyValidator :
            WMQStandardValidators.WMQPropertyValidator
        {
            private const long serialVersionUID = -3024451464357897333L;

            /// <summary>
            /// Besides the names, registers value mappings for keys 1 and 2 only; key 4 gets none.
            /// </summary>
            public WMQSSLFipsRequiredPropertyValidator(int propertyType) : base(propertyType)
            {
                domainNames.put(java.lang.Integer.valueOf(1), "SSLFIPSREQUIRED");
                domainNames.put(java.lang.Integer.valueOf(2), "SFIPS");
                domainNames.put(java.lang.Integer.valueOf(4), "XMSC_WMQ_SSL_FIPS_REQUIRED");
                // "YES" and "NO" map to Boolean values; the same map instance is registered under
                // keys 1 and 2, so a change made through one key shows through the other.
                HashMap hashtable = new HashMap();
                hashtable.put("YES", java.lang.Boolean.TRUE);
                hashtable.put("NO", java.lang.Boolean.FALSE);
                valueToCanMappings.put(java.lang.Integer.valueOf(1), hashtable);
                valueToCanMappings.put(java.lang.Integer.valueOf(2), hashtable);
                reverseValueMappings();
            }

            /// <summary>
            /// Accepts a Boolean as is; a string equal to "true" or "YES", ignoring case, counts as
            /// true, "false" or "NO" as false, and any other string such as "1" or "on" fails. The
            /// converted value is only tested, never handed back to the caller.
            /// </summary>
            public override bool validate(object value, object context)
            {
                object obj = value;
                // Every non-Boolean value goes through convertToString, so whether it passes
                // depends on the text that conversion produces.
                if (!(obj is java.lang.Boolean))
                {
                    obj = this.convertToString(obj);
                }

                string text = obj as string;
                if (text != null)
                {
                    if (string.Equals(text, "true", StringComparison.OrdinalIgnoreCase) || string.Equals(text, "YES", StringComparison.OrdinalIgnoreCase))
                    {
                        obj = java.lang.Boolean.valueOf(true);
                    }
                    else if (string.Equals(text, "false", StringComparison.OrdinalIgnoreCase) || string.Equals(text, "NO", StringComparison.OrdinalIgnoreCase))
                    {
                        obj = java.lang.Boolean.valueOf(false);
                    }
                }

                // If conversion yields null the value is accepted.
                return obj is java.lang.Boolean || obj == null;
            }

            public override bool crossPropertyValidate(object context)
            {
                if (Trace.isOn)
                {
                    Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQSSLFipsRequiredPropertyValidator", "crossPropertyValidate(Object)", new object[] {context});
                }
                // getBooleanProperty is used, so the check fires only when FIPS is actually
                // required; a false flag with no cipher suite passes.
                if (((JmsPropertyContext) context).getBooleanProperty("XMSC_WMQ_SSL_FIPS_REQUIRED") && ((JmsPropertyContext) context).getObjectProperty("XMSC_WMQ_SSL_CIPHER_SUITE") == null)
                {
                    if (Trace.isOn)
                    {
                        Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQSSLFipsRequiredPropertyValidator", "crossPropertyValidate(Object)", java.lang.Boolean.valueOf(false), 1);
                    }
                    return false;
                }
                else
                {
                    if (Trace.isOn)
                    {
                        Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQSSLFipsRequiredPropertyValidator", "crossPropertyValidate(Object)", java.lang.Boolean.valueOf(true), 2);
                    }
                    return true;
                }
            }

            protected WMQSSLFipsRequiredPropertyValidator(SerializationInfo info, StreamingContext context) :
                base(info, context)
            {
            }
        }

        [Serializable]
        internal sealed partial class WMQSSLPeerNamePropertyValidator :
            WMQStandardValidators.WMQPropertyValidator
        {
            private const long serialVersionUID = 4934320916933908241L;

            public WMQSSLPeerNamePropertyValidator(int propertyType) : base(propertyType)
            {
                domainNames.put(java.lang.Integer.valueOf(1), "SSLPEERNAME");
                domainNames.put(java.lang.Integer.valueOf(2), "SPEER");
                domainNames.put(java.lang.Integer.valueOf(4), "XMSC_WMQ_SSL_PEER_NAME");
            }

            /// <summary>
            /// Scans the peer name once with a five-state machine: 1 waits for an attribute name, 2
            /// reads the name, 3 reads an unquoted value, 4 reads a quoted value and 5 follows a
            /// closing quote. Each rejection throws an MQException that the catch below turns into
            /// false, so the caller sees only true or false. For "CN=host,OU=dept" the states run
            /// 1, 2, 3, 1, 2, 3 and the scan ends in state 3, which passes.
            /// </summary>
            private bool checkPeerName(string peerName)
            {
                if (Trace.isOn)
                {
                    Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQSSLPeerNamePropertyValidator", "checkPeerName(String)", new object[] {peerName});
                }
                int state = 1;
                string attributeName = "";
                string attributeValue = "";
                // An empty peer name starts in state 5, the loop does not run and the final check
                // passes, so "" is accepted.
                if (peerName != null && peerName.Equals(""))
                {
                    state = 5;
                }
                try
                {
                    for (int index = 0; index < peerName.Length; ++index)
                    {
                        int ch = peerName[index];
                        // Leading spaces and tabs are skipped; a name may not begin with a quote,
                        // separator or '=', so the gap in "CN=a,,OU=b" or a leading "=" fails
                        // here.
                        if (state == 1)
                        {
                            if (ch == '"' || ch == ',' || ch == ';' || ch == '=')
                            {
                                MQException error = new MQException(MQException.MQCC_FAILED, 2399, this);
                                if (Trace.isOn)
                                {
                                    Trace.throwing(this, "com.ibm.msg.client.wmq.factories.WMQSSLPeerNamePropertyValidator", "checkPeerName(String)", error, 1);
                                }

                                throw error;
                            }
                            if (ch != ' ' && ch != '\t')
                            {
                                attributeName = attributeName + (char) ch;
                                state = 2;
                            }
                        }
                        else if (state == 2)
                        {
                            // Names may not contain spaces or quotes, so "CN =host" fails at the
                            // space.
                            if (ch == ' ' || ch == '"')
                            {
                                MQException error = new MQException(MQException.MQCC_FAILED, 2399, this);
                                if (Trace.isOn)
                                {
                                    Trace.throwing(this, "com.ibm.msg.client.wmq.factories.WMQSSLPeerNamePropertyValidator", "checkPeerName(String)", error, 2);
                                }

                                throw error;
                            }
                            // Looks one character ahead to choose the value form: a quote right
                            // after '=' is consumed here and starts a quoted value, anything else
                            // starts an unquoted one, and '=' as the last character leaves an
                            // empty unquoted value, which passes.
                            if (ch == '=')
                            {
                                attributeValue = "";
                                if (index + 1 >= peerName.Length)
                                {
                                    state = 3;
                                }
                                else if (peerName[index + 1] == '"')
                                {
                                    ++index;
                                    state = 4;
                                }
                                else
                                {
                                    state = 3;
                                }
                            }
                            else
                            {
                                attributeName = attributeName + (char) ch;
                            }
                        }
                        else if (state == 3)
                        {
                            // A comma or semicolon not preceded by a backslash ends the value and
                            // starts the next attribute, so in "CN=a\,b" the escaped comma stays
                            // inside the value.
                            if ((ch == ',' || ch == ';') && (index == 0 || peerName[index - 1] != '\\'))
                            {
                                state = 1;
                                attributeName = "";
                            }
                            else
                            {
                                attributeValue = attributeValue + (char) ch;
                            }
                        }
                        else if (state == 4)
                        {
                            // Inside quotes separators are ordinary characters and only an
                            // unescaped quote closes the value; for CN="a,b" the comma is kept and
                            // the closing quote moves to state 5.
                            if (ch == '"' && (index == 0 || peerName[index - 1] != '\\'))
                            {
                                state = 5;
                                attributeName = "";
                            }
                            else
                            {
                                attributeValue = attributeValue + (char) ch;
                            }
                        }
                        else if (state == 5)
                        {
                            // After a closing quote only spaces, tabs or a separator may follow,
                            // so CN="a"x fails at the x.
                            if (ch == ',' || ch == ';')
                            {
                                state = 1;
                            }
                            else if (ch != ' ' && ch != '\t')
                            {
                                MQException error = new MQException(MQException.MQCC_FAILED, 2399, this);
                                if (Trace.isOn)
                                {
                                    Trace.throwing(this, "com.ibm.msg.client.wmq.factories.WMQSSLPeerNamePropertyValidator", "checkPeerName(String)", error, 3);
                                }

                                throw error;
                            }
                        }
                    }

                    // Ending while waiting for or reading a name fails: "CN" never reaches '=',
                    // and "CN=a," ends just after a separator.
                    if (state == 2 || state == 1)
                    {
                        MQException error = new MQException(MQException.MQCC_FAILED, 2399, this);
                        if (Trace.isOn)
                        {
                            Trace.throwing(this, "com.ibm.msg.client.wmq.factories.WMQSSLPeerNamePropertyValidator", "checkPeerName(String)", error, 4);
                        }

                        throw error;
                    }
                }
                catch (MQException ex)
                {
                    // Every rejection thrown above arrives here and becomes a false result instead
                    // of propagating.
                    if (Trace.isOn)
                    {
                        Trace.catchBlock(this, "com.ibm.msg.client.wmq.factories.WMQSSLPeerNamePropertyValidator", "checkPeerName(String)", ex);
                    }

                    if (Trace.isOn)
                    {
                        Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQSSLPeerNamePropertyValidator", "checkPeerName(String)", java.lang.Boolean.valueOf(false), 1);
                    }

                    return false;
                }

                if (Trace.isOn)
                {
                    Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQSSLPeerNamePropertyValidator", "checkPeerName(String)", java.lang.Boolean.valueOf(true), 2);
                }

                return true;
            }

            public override bool crossPropertyValidate(object context)
            {
                if (Trace.isOn)
                {
                    Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQSSLPeerNamePropertyValidator", "crossPropertyValidate(Object)", new object[] {context});
                }
                // Same rule as the store validators: a peer name is accepted only together with a
                // cipher suite.
                if (((JmsPropertyContext) context).getObjectProperty("XMSC_WMQ_SSL_PEER_NAME") != null && ((JmsPropertyContext) context).getObjectProperty("XMSC_WMQ_SSL_CIPHER_SUITE") == null)
                {
                    if (Trace.isOn)
                    {
                        Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQSSLPeerNamePropertyValidator", "crossPropertyValidate(Object)", java.lang.Boolean.valueOf(false), 1);
                    }
                    return false;
                }
                else
                {
                    if (Trace.isOn)
                    {
                        Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQSSLPeerNamePropertyValidator", "crossPropertyValidate(Object)", java.lang.Boolean.valueOf(true), 2);
                    }
                    return true;
                }
            }

            /// <summary>
            /// Null passes without parsing; any other value is converted to text and handed to
            /// checkPeerName.
            /// </summary>
            public override bool validate(object value, object context)
            {
                object obj = value;
                if (obj == null)
                {
                    return true;
                }
                else
                {
                    string text = this.convertToString(obj);
                    return this.checkPeerName(text);
                }
            }
        }
    }
}
