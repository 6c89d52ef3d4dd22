using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.ese.core;
using com.ibm.mq.ese.nls;
using java.io;
using java.net;
using java.security;
using java.security.cert;
using java.util;
using javax.naming;

namespace com.ibm.mq.ese.pki
{
    public class CertAccessImpl : CertAccess
    {
        //~ Static fields/initializers ---------------------------------------------

        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82, 5724-Z94 (c) Copyright IBM Corp. 2011, 2012 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/pki/CertAccessImpl.java";

        //~ Instance fields --------------------------------------------------------

        /**
         * Component used to load CRLs from files.
         */
        private FileAccessor fileAccessor;

        /**
         * Component used to load CRLs from LDAP.
         */
        private LdapAccessor ldapAccessor;

        //~ Constructors -----------------------------------------------------------

        /**
         * Creates a default CertAccessImpl with <code>FileAccessor</code> and
         * <code>LdapAccessor</code>.
         */
        public CertAccessImpl() {
            fileAccessor = new FileAccessor();
            ldapAccessor = new LdapAccessor();
        }

        //~ Methods ----------------------------------------------------------------

        /**
         * Load an array of X.509 CRLs for the listed issuer certificates,
         * combining the CRLs found by the file and the LDAP components.
         *
         * @param ks authority keystore which has issuer certificates
         * @param pki PKI configuration governing which CRLs to use
         * @param certs X.509 certificates
         *
         * @return array of distinct CRLs
         *
         * @throws CrlAccessException if failed to load a required CRL
         */
        public virtual X509CRL[] loadCRLs(KeyStoreAccess ks, PkiSpec pki, X509Certificate[] certs)
        {
            if (Trace.isOn)
                Trace.entry(this,
                            "com.ibm.mq.ese.pki.CertAccessImpl",
                            "loadCRLs(KeyStoreAccess, PkiSpec, X509Certificate[])");

            if (certs == null || certs.Length == 0) {
                if (Trace.isOn)
                    Trace.traceInfo(this,
                                    "com.ibm.mq.ese.pki.CertAccessImpl",
                                    "loadCRLs(KeyStoreAccess, PkiSpec, X509Certificate[])",
                                    "no certificates to search CRLs for",
                                    "");
            }

            X509CRL[] crls1 = new X509CRL[0];
            X509CRL[] crls2 = new X509CRL[0];

            if( fileAccessor != null ) {
            	crls1 = fileAccessor.loadCRLs(ks, pki, certs);
            }

            if( ldapAccessor != null ) {
            	crls2 = ldapAccessor.loadCRLs(ks, pki, certs);
            }

            Set crlSet = new HashSet( crls1.Length + crls2.Length + 1 );
            crlSet.addAll( Arrays.asList(crls1) );
            crlSet.addAll( Arrays.asList(crls2) );


            if (Trace.isOn)
                Trace.exit(this,
                           "com.ibm.mq.ese.pki.CertAccessImpl",
                           "loadCRLs(KeyStoreAccess, PkiSpec, X509Certificate[])",
                           new object[] { java.lang.Integer.valueOf(crlSet.size()) });

            return (X509CRL[])crlSet.toArray( new X509CRL[ crlSet.size() ] );
        }

        /**
         * Load an array of X.509 certificates for the listed Distinguished Names
         * from the trusted keystore. Throws if no certificate is found.
         *
         * @param ks authority keystore which has trust anchor certificates
         * @param pki PKI configuration governing which certificates to access
         * @param dns list of distinguished names to find
         *
         * @return array of loaded certificates found from trusted KeyStore
         *
         * @throws MissingCertificateException if unable to find certificate
         * @throws CertAccessException if problems loading certificate
         */
        public virtual X509Certificate[] loadCertificates(KeyStoreAccess ks, PkiSpec pki, List dns)
        {
            if (Trace.isOn)
                Trace.entry(this,
                            "com.ibm.mq.ese.pki.CertAccessImpl",
                            "loadCertificates(KeyStoreAccess, PkiSpec, List)");

            LinkedList list = new LinkedList(dns);

            X509Certificate[] certs = null;

            try {
                certs = ks.getCertificates(list, true);
            } catch (MissingCertificateException mce) {
                throw mce;
            } catch (AMBIException cae) {
                throw new CertAccessException(cae);
            }

            if ( (certs == null) || (certs.Length == 0) ) {
                MissingCertificateException mce = new MissingCertificateException(AmsErrorMessages.CANNOT_FIND_TRUST_CERT);
                throw mce;
            }

            if (Trace.isOn)
                Trace.exit(this,
                           "com.ibm.mq.ese.pki.CertAccessImpl",
                           "loadCertificates(KeyStoreAccess, PkiSpec, List)");

            return certs;
        }

        /**
         * Sets the component used to load certificate revocation lists
         * from files.
         */
        public virtual void setFileAccessor(FileAccessor fileAccessor)
        {
            this.fileAccessor = fileAccessor;
        }

        /**
         * Sets the component used to load certificate revocation lists
         * from LDAP servers.
         */
        public virtual void setLdapAccessor(LdapAccessor ldapAccessor)
        {
            this.ldapAccessor = ldapAccessor;
        }

        //~ Inner Classes ----------------------------------------------------------

        public sealed class FileAccessor : CertAccess
        {
            //~ Constructors -----------------------------------------------------------

            /**
             * Creates a <code>FileAccessor</code> with default settings.
             */
            internal FileAccessor() {
            }

            //~ Methods ----------------------------------------------------------------

            /**
             * Just a stub method.
             */
            public X509Certificate[] loadCertificates(KeyStoreAccess ks, PkiSpec pki, List dns)
            {
                // this method does nothing because certs are loaded from
                // trusted keystore files only
                return null;
            }

            /**
             * Load an array of X.509 CRLs for the listed issuer certificates
             * from the file URIs and the file names configured in the PkiSpec.
             * URIs with any scheme other than file are skipped.
             *
             * @param ks authority keystore which has issuer certificates
             * @param pki PKI configuration governing which CRLs to use
             * @param certs X.509 certificates
             *
             * @return array of CRLs issued by the issuers of the certificates
             *
             * @throws CrlAccessException if failed to load a CRL file
             */
            public X509CRL[] loadCRLs(KeyStoreAccess ks, PkiSpec pki, X509Certificate[] certs)
            {
                if (Trace.isOn)
                    Trace.entry(this,
                                "com.ibm.mq.ese.pki.FileAccessor",
                                "loadCRLs(KeyStoreAccess, PkiSpec, X509Certificate[])");

                // find the CRL file or URI from PkiSpec and locate issuer certificate
                // ignore anything not a file:/ or file://  URI
                URI[] uris = pki.crlUris;
                string[] fileNames = pki.crlFiles;

                FileInputStream fs = null;
                BufferedInputStream bs = null;
                LinkedList crlList = new LinkedList();
                LinkedList fileList = new LinkedList();

                if (uris != null) {
                    for (int i = 0; i < uris.Length; i++) {
                        URI uri = uris[i];
                        if (string.Equals("file", uri.getScheme(), System.StringComparison.OrdinalIgnoreCase)) {
                            fileList.add(new File(uri));
                        }
                        else {
                            if (Trace.isOn)
                                Trace.traceInfo(this,
                                                "com.ibm.mq.ese.pki.FileAccessor",
                                                "loadCRLs(KeyStoreAccess, PkiSpec, X509Certificate[])",
                                                "skipping non file URI: ",
                                                uri);
                        }
                    }
                }
                // add files to access into the file list after opened any URI's therein
                if (fileNames != null) {
    	            for (int i = 0; i < fileNames.Length; i++) {
    	                fileList.add(new File(fileNames[i]));
    	            }
                }

                string crlFile = null;

                try {
                    for (Iterator it = fileList.iterator(); it.hasNext();) {
                        File fil = (File) it.next();
                        crlFile = fil.getAbsolutePath();
                        if (Trace.isOn) {
                            Trace.traceInfo(this,
                                            "com.ibm.mq.ese.pki.FileAccessor",
                                            "loadCRLs(KeyStoreAccess, PkiSpec, X509Certificate[])",
                                            "loading ",
                                            crlFile);
                        }
                        fs = new FileInputStream(fil);
                        bs = new BufferedInputStream(fs);
                        com.ibm.security.x509.X509CRLImpl certl = new com.ibm.security.x509.X509CRLImpl(bs);
                        // search array for the the issuer certificate
                        for (int l = 0; l < certs.Length; l++) {
                            X509Certificate cert = certs[l];
                            if (cert != null
                                && cert.getIssuerX500Principal().Equals(certl.getIssuerX500Principal())) {
                                // add to list of crl's, the one which is for the truststores issuer
                                crlList.add(certl);
                                if (Trace.isOn)
                                    Trace.traceInfo(this,
                                                    "com.ibm.mq.ese.pki.FileAccessor",
                                                    "loadCRLs(KeyStoreAccess, PkiSpec, X509Certificate[])",
                                                    "loaded ",
                                                    certl.getIssuerX500Principal().getName());
                            }
                        }
                        bs.close();
                        fs.close();
                    }
                } catch (IOException cae) {
                    Map map = new HashMap();
                    map.put("AMS_INSERT_CRL_NAME", crlFile);
                    throw new CrlAccessException(AmsErrorMessages.CANNOT_LOAD_CRL,
                                                 map,
                                                 cae);
                } catch (CRLException cae) {
                    Map map = new HashMap();
                    map.put("AMS_INSERT_CRL_NAME", crlFile);
                    throw new CrlAccessException(AmsErrorMessages.CANNOT_LOAD_CRL,
                                                 map,
                                                 cae);
                } finally {
                    if (bs != null) {
                        try {
                            bs.close();
                        } catch (IOException) {
                            // ignore close failure
                        }
                    }
                    if (fs != null) {
                        try {
                            fs.close();
                        } catch (IOException) {
                            // ignore close failure
                        }
                    }
                }

                if (Trace.isOn)
                    Trace.exit(this,
                               "com.ibm.mq.ese.pki.FileAccessor",
                               "loadCRLs(KeyStoreAccess, PkiSpec, X509Certificate[])",
                               new object[] { java.lang.Integer.valueOf(crlList.size()) });

                return (X509CRL[]) crlList.toArray(new X509CRL[crlList.size()]);
            }
        }

        public sealed class LdapAccessor : CertAccess
        {

            private CertStore store = null;
            private static readonly object STORE_LOCK = new object();
            private const int MAX_RECONNECT_COUNT = 5;
            //~ Constructors -----------------------------------------------------------

            /**
             * Create default.
             */
            internal LdapAccessor() {
            }

            //~ Methods ----------------------------------------------------------------

            /**
             * Just a stub method.
             */
            public X509Certificate[] loadCertificates(KeyStoreAccess ks, PkiSpec pki, List dns)
            {
                // this method does nothing because certs are loaded from
                // trusted keystore files only
                return null;
            }

            /**
             * Load an array of X.509 CRLs for the listed issuer certificates
             * from the LDAP servers configured in the PkiSpec. A lost
             * connection is re-established and the query retried up to
             * MAX_RECONNECT_COUNT times.
             *
             * @param ks authority keystore which has issuer certificates
             * @param pki PKI configuration governing which CRLs to use
             * @param certs X.509 certificates
             *
             * @return array of CRLs, empty if no LDAP configuration is available
             *
             * @throws CrlAccessException if failed to load the CRLs
             */
            public X509CRL[] loadCRLs(KeyStoreAccess ks, PkiSpec pki, X509Certificate[] certs)
            {
                if (Trace.isOn)
                    Trace.entry(this,
                                "com.ibm.mq.ese.pki.LdapAccessor",
                                "loadCRLs(KeyStoreAccess, PkiSpec, X509Certificate[])");

                int reconnectCount = 0;

                CertStore crlStore = initConnection(pki);

                while (crlStore != null) {
                    try {
                        X509CRLSelector xcrls = new X509CRLSelector();

                        HashSet issuerNameSet = new HashSet(certs.Length);
                        for (int i = 0; i < certs.Length; i++) {
                            X509Certificate cert = certs[i];
                            issuerNameSet.add(cert.getIssuerDN().getName());
                        }
                        xcrls.setIssuerNames(issuerNameSet);
                        CRLSelector crlSelector = xcrls;

                        Collection collection = crlStore.getCRLs(crlSelector);
                        reconnectCount = 0;

                        if (Trace.isOn)
                            Trace.exit(this,
                                       "com.ibm.mq.ese.pki.LdapAccessor",
                                       "loadCRLs(KeyStoreAccess, PkiSpec, X509Certificate[])",
                                       new object[] { java.lang.Integer.valueOf(collection.size()) });

                        return (X509CRL[])collection.toArray(new X509CRL[collection.size()]);

                    } catch (CertStoreException cae) {
                    	System.Exception cause = cae.getCause();
                    	if (cause is CommunicationException) {
                        	// retry
                        	reconnectCount++;
                        	if (reconnectCount >= MAX_RECONNECT_COUNT) {
    	                		CrlAccessException crlf = new CrlAccessException(AmsErrorMessages.PKI_LDAP_CONNECTION_FAILED, cae);
    	                		throw crlf;
                        	}
                    	} else {
                        	CrlAccessException crlae = new CrlAccessException(AmsErrorMessages.PKI_LDAP_CONNECTION_FAILED, cae);
                        	throw crlae;
                    	}

                    	lock (STORE_LOCK) {
                    		store = null;
                    		crlStore = initConnection(pki);
                    	}
                	} catch (IOException cae) {
                    	System.Exception cause = cae.getCause();
                    	if (cause is CommunicationException) {
                        	// retry
                        	reconnectCount++;
                        	if (reconnectCount >= MAX_RECONNECT_COUNT) {
                        		CrlAccessException crlf = new CrlAccessException(AmsErrorMessages.PKI_LDAP_CONNECTION_FAILED, cae);
                        		throw crlf;
                        	}
                    	} else {
                        	CrlAccessException crlae = new CrlAccessException(AmsErrorMessages.PKI_LDAP_CONNECTION_FAILED, cae);
                        	throw crlae;
                    	}

                    	lock (STORE_LOCK) {
                    		store = null;
                    		crlStore = initConnection(pki);
                    	}
                    }

                }

                if (Trace.isOn)
                    Trace.exit(this,
                               "com.ibm.mq.ese.pki.LdapAccessor",
                               "loadCRLs(KeyStoreAccess, PkiSpec, X509Certificate[])",
                               new object[] { java.lang.Integer.valueOf(0) });

                return new X509CRL[0];
            }

    	    private CertStore initConnection(PkiSpec pki)
    	    {
                if (Trace.isOn)
                    Trace.entry(this,
                                "com.ibm.mq.ese.pki.LdapAccessor",
                                "initConnection(PkiSpec)");

                int cIndex = 0;
                List configs = pki.ldapConfig.connections;
                if (configs.size() < 1) {
                    if (Trace.isOn) {
                        Trace.traceInfo(this,
                                        "com.ibm.mq.ese.pki.LdapAccessor",
                                        "initConnection(PkiSpec)",
                                        "no LDAP configuration available",
                                        "");
                        Trace.exit(this,
                                   "com.ibm.mq.ese.pki.LdapAccessor",
                                   "initConnection(PkiSpec)");
                    }

                    return null;
                }

                try {
                    lock (STORE_LOCK) {
                    // for each configured connection
                    while(store == null && cIndex <= configs.size()) {
                        string hostname = ((PkiSpec.ConnectionConfig) configs.get(cIndex)).host;
                        int port = ((PkiSpec.ConnectionConfig) configs.get(cIndex)).portNum;
                        if (Trace.isOn) {
                            Trace.traceInfo(this,
                                            "com.ibm.mq.ese.pki.LdapAccessor",
                                            "initConnection(PkiSpec)",
                                            "using configuration: " + cIndex
                            	            + " " + hostname + " " + port,
                                            "");
                        }

                        LDAPCertStoreParameters parameters = new LDAPCertStoreParameters(
                                                                 hostname,
                                                                 port);

                        try {
                            if (store == null)
                                store = CertStore.getInstance("LDAP",
                                                              parameters);
                        } catch (InvalidAlgorithmParameterException cex) {
                            System.Exception cause = cex.getCause();
                            if (Trace.isOn) {
                                Trace.catchBlock(this,
                                                 "com.ibm.mq.ese.pki.LdapAccessor",
                                                 "initConnection(PkiSpec)",
                                                 cex);
                            }
                            if (!(cause is CommunicationException))
                            	throw;
                            cIndex++;
                            if (cIndex >= configs.size())
                            	throw (CommunicationException) cause;
                            // throw away this communications exception and try the next configure entry
                        }
                    }

                    if (Trace.isOn)
                        Trace.exit(this,
                                   "com.ibm.mq.ese.pki.LdapAccessor",
                                   "initConnection(PkiSpec)");

                    return store;
                    }

                } catch (InvalidAlgorithmParameterException iape) {
                    throw new CrlAccessException(AmsErrorMessages.PKI_LDAP_CONNECTION_FAILED, iape);
                } catch (NoSuchAlgorithmException iape) {
                    throw new CrlAccessException(AmsErrorMessages.PKI_LDAP_CONNECTION_FAILED, iape);
                } catch (CommunicationException iape) {
                    throw new CrlAccessException(AmsErrorMessages.PKI_LDAP_CONNECTION_FAILED, iape);
                }
            }
        }

    	//~ Static initializers ----------------------------------------------------

    	static CertAccessImpl() {

    		if (Trace.isOn)
    			Trace.data("com.ibm.mq.ese.pki.CertAccessImpl",
    					   "static",
    					   "SCCS id",
    					   sccsid);

    	}
    }
}
