/*
 * Picks and builds a key store access object from a key store configuration. getInstance takes the
 * KeyStoreAccessPKCS11Impl path only when the security provider reports PKCS11 enabled and the
 * configured type is "PKCS11IMPLKS". In that case it wraps the store in a CompositeKeyStoreAccess
 * with a KeyStoreAccessJCEKSImpl when a secondary path is set. In every other case it returns a
 * KeyStoreAccessJCEKSImpl. Tracing records method entry and exit, and the static constructor
 * records the sccsid once when the class is loaded.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.ibm.mq.ese.pki
{
    [global::IKVM.Attributes.SourceFile("com/ibm/mq/ese/pki/KeyStoreAccessFactory.java")]
    public class KeyStoreAccessFactory : java.lang.Object
    {
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82, 5724-Z94 (c) Copyright IBM Corp. 2010, 2011, 2012 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

        public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/pki/KeyStoreAccessFactory.java";

        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(28)]
        public KeyStoreAccessFactory()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 5, 103, 207, 98, 103, 146, 103, 104, 168, 109, 130, 135, 98, 167, 103, 175 })]
        public static com.ibm.mq.ese.core.KeyStoreAccess getInstance(com.ibm.mq.ese.config.KeyStoreConfig keyStoreConfig)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.mq.ese.pki.KeyStoreAccessFactory", "getInstance(KeyStoreConfig)");
            }
            object retKS;
            // When this check fails, the configured type is never read, so even a "PKCS11IMPLKS"
            // configuration yields a KeyStoreAccessJCEKSImpl.
            if (com.ibm.mq.ese.core.SecurityProvider.isPkcs11Enabled())
            {
                // The match is exact and case-sensitive. Because the comparison starts from the
                // literal, a null type just fails the match and falls through to the JCEKS store
                // instead of throwing.
                if ("PKCS11IMPLKS".Equals((object)keyStoreConfig.getType()))
                {
                    retKS = new KeyStoreAccessPKCS11Impl(keyStoreConfig);
                    // The secondary store is added only when a path is set; the composite is built
                    // from the token store and a software store opened with the extra argument 1.
                    if (keyStoreConfig.getSecondaryKeyStorePath() != null)
                    {
                        KeyStoreAccessJCEKSImpl secondaryKeyStore = new KeyStoreAccessJCEKSImpl(keyStoreConfig, 1);
                        // The cast to KeyStoreAccessPKCS11Impl cannot fail, because retKS was
                        // assigned that type a few lines above. The token store goes first and the
                        // secondary store second.
                        retKS = new CompositeKeyStoreAccess((KeyStoreAccessPKCS11Impl)retKS, secondaryKeyStore);
                    }
                }
                else
                {
                    retKS = new KeyStoreAccessJCEKSImpl(keyStoreConfig);
                }
            }
            else
            {
                retKS = new KeyStoreAccessJCEKSImpl(keyStoreConfig);
            }
            // The exit trace is written before the cast, so a cast failure still shows a completed
            // call in the trace.
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.ese.pki.KeyStoreAccessFactory", "getInstance(KeyStoreConfig)");
            }
            // Casts the chosen store back to KeyStoreAccess. Every branch assigns a non-null
            // store, so the null branch is never taken; a failed cast raises
            // IncompatibleClassChangeError.
            object obj = retKS;
            com.ibm.mq.ese.core.KeyStoreAccess result;
            if (retKS != null)
            {
                result = obj as com.ibm.mq.ese.core.KeyStoreAccess;
                if (result == null)
                {
                    throw new java.lang.IncompatibleClassChangeError();
                }
            }
            else
            {
                result = null;
            }
            return result;
        }

        [global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 173, 103, 187 })]
        static KeyStoreAccessFactory()
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.ese.pki.KeyStoreAccessFactory", "static", "SCCS id", sccsid);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void EnsureLoaded()
        {
        }
    }
}
