/*
 * Declares how certificates and certificate revocation lists are loaded. Each call takes a
 * KeyStoreAccess and a PkiSpec.
 */
using System.Collections.Generic;
using java.io;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.ibm.mq.ese.pki
{
    public interface CertAccess
    {
        [global::IKVM.Attributes.HideFromJava]
        public static class __Fields
        {
            public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82, 5724-Z94 (c) Copyright IBM Corp. 2011, 2012 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

            public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/pki/CertAccess.java";
        }

        /// <summary>
        /// Returns X509 certificates for the given key store access, spec and list. Through its two
        /// declared exception types, an implementation can report a missing certificate separately
        /// from other access failures.
        /// </summary>
        [global::IKVM.Attributes.Throws(new string[] {
            "com.ibm.mq.ese.pki.MissingCertificateException",
            "com.ibm.mq.ese.pki.CertAccessException"
        })]
        java.security.cert.X509Certificate[] loadCertificates(com.ibm.mq.ese.core.KeyStoreAccess ksa, com.ibm.mq.ese.core.PkiSpec ps, global::java.util.List l);

        /// <summary>
        /// Takes an X509Certificate array, the same type that loadCertificates returns, and reports
        /// failure only through CrlAccessException.
        /// </summary>
        [global::IKVM.Attributes.Throws(new string[] { "com.ibm.mq.ese.pki.CrlAccessException" })]
        java.security.cert.X509CRL[] loadCRLs(com.ibm.mq.ese.core.KeyStoreAccess ksa, com.ibm.mq.ese.core.PkiSpec ps, java.security.cert.X509Certificate[] xcarr);
    }
}
