/*
 * Builds LDAP certificate stores from URI strings and checks a certificate against the revocation
 * lists those stores return. addCertStoreAsString fills a caller-owned collection with one store
 * per call, and check later walks that same collection. check accepts the certificate once a store
 * answers without revocations, fails at once on a revocation, and fails at the end if no store
 * could be consulted. All failures surface as MQException, and tracing runs only while Trace.isOn
 * is set.
 */
using System;
using IKVM.Runtime;

namespace com.ibm.msg.client.wmq.v6.network
{
	public class SSLCRLHelper : java.lang.Object
	{
		/// <summary>
		/// Parses host and port from URI and appends an LDAP CertStore for them to col; the caller
		/// must not pass null for either.
		/// </summary>
		public static void addCertStoreAsString(string URI, java.util.Collection col)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.wmq.v6.network.SSLCRLHelper", "addCertStoreAsString(String,Collection)", new object[]
				{
					URI,
					col
				});
			}
			// Default LDAP port, used when the URI carries no colon after its first seven
			// characters.
			int port = 389;
			int colonIndex;
			string host;
			// The search for ':' (char 58) starts at index 7, so the first seven characters are
			// always skipped and never read as host. For a URI whose eighth character onward is
			// "hostA:390", host becomes "hostA" and port 390. A non-numeric port makes parseInt
			// throw here, outside the try, so that error is not wrapped in MQException.
			if ((colonIndex = java.lang.String.instancehelper_indexOf(URI, 58, 7)) != -1)
			{
				host = java.lang.String.instancehelper_substring(URI, 7, colonIndex);
				port = java.lang.Integer.parseInt(java.lang.String.instancehelper_substring(URI, colonIndex + 1));
			}
			else
			{
				host = java.lang.String.instancehelper_substring(URI, 7);
			}
			try
			{
				col.add(java.security.cert.CertStore.getInstance("LDAP", new java.security.cert.LDAPCertStoreParameters(host, port)));
			}
			catch (Exception ex)
			{
				// Only exceptions that map to java.lang.Exception are wrapped; anything else is
				// rethrown unchanged.
				java.lang.Exception mapped = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
				if (mapped == null)
				{
					throw;
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock("com.ibm.msg.client.wmq.v6.network.SSLCRLHelper", "addCertStoreAsString(String,Collection)", mapped, 2);
				}
				// Any failure to create the store becomes an unexpected-error MQException carrying
				// the URI.
				com.ibm.mq.MQException mQException = new com.ibm.mq.MQException(com.ibm.mq.MQException.MQCC_FAILED, com.ibm.mq.MQException.MQRC_UNEXPECTED_ERROR, URI);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.msg.client.wmq.v6.network.SSLCRLHelper", "addCertStoreAsString(String,Collection)", mQException);
				}
				throw mQException;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.network.SSLCRLHelper", "addCertStoreAsString(String,Collection)");
			}
		}

		/// <summary>
		/// Throws MQException if any CRL from the first usable store revokes cert, or if no store
		/// in crls could be searched; returns normally otherwise.
		/// </summary>
		internal static void check(javax.security.cert.X509Certificate cert, java.util.Collection crls)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.wmq.v6.network.SSLCRLHelper", "check(X509Certificate,Collection)", new object[]
				{
					cert,
					crls
				});
			}
			// An empty collection means no revocation checking is configured, so the certificate
			// is accepted without any lookup.
			if (crls.size() == 0)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.network.SSLCRLHelper", "check(X509Certificate,Collection)", 1);
				}
				return;
			}
			// Keeps only the first per-store failure; it becomes the cause of the final error when
			// no store accepts.
			java.lang.Exception firstException = null;
			bool accepted = false;
			java.util.Iterator iterator = crls.iterator();
			// Stops at the first store that accepts, so later stores are never queried.
			while (iterator.hasNext() && !accepted)
			{
				java.security.cert.CertStore certStore;
				try
				{
					certStore = (java.security.cert.CertStore)iterator.next();
				}
				catch (Exception ex)
				{
					// An entry that is not a CertStore is recorded and skipped rather than
					// aborting the whole check.
					java.lang.ClassCastException castException = ByteCodeHelper.MapException<java.lang.ClassCastException>(ex, ByteCodeHelper.MapFlags.None);
					if (castException == null)
					{
						throw;
					}
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.catchBlock("com.ibm.msg.client.wmq.v6.network.SSLCRLHelper", "check(X509Certificate,Collection)", castException, 1);
					}
					if (firstException == null)
					{
						firstException = castException;
					}
					continue;
				}
				// A null entry is recorded as a NullPointerException and skipped in the same way.
				if (certStore == null)
				{
					if (firstException == null)
					{
						firstException = new java.lang.NullPointerException();
					}
					continue;
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.traceData(CLSNAME, "Searching CRL server", null);
				}
				java.security.cert.X509CRLSelector x509CRLSelector = new java.security.cert.X509CRLSelector();
				java.security.Principal issuerDN = cert.getIssuerDN();
				string name = issuerDN.getName();
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.traceData(CLSNAME, new java.lang.StringBuilder().append("Setting issuer to ").append(name).toString(), null);
				}
				try
				{
					// The issuer name is normalized to canonical form before it is added to the
					// selector. Unlike the per-store failures, an IOException here ends the whole
					// check at once.
					x509CRLSelector.addIssuerName(new javax.security.auth.x500.X500Principal(name).getName("CANONICAL"));
				}
				catch (java.io.IOException ioException)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.catchBlock("com.ibm.msg.client.wmq.v6.network.SSLCRLHelper", "check(X509Certificate,Collection)", ioException, 2);
					}
					com.ibm.mq.MQException mQException = new com.ibm.mq.MQException(com.ibm.mq.MQException.MQCC_FAILED, 2397, "static method in SSLCRL code", "MQJE013");
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.msg.client.wmq.v6.network.SSLCRLHelper", "check(X509Certificate,Collection)", mQException, 1);
					}
					throw mQException;
				}
				try
				{
					// Starts empty so that an ignored lookup failure below leaves zero CRLs, and
					// the store then accepts.
					java.util.Collection collection = new java.util.Vector();
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.traceData(CLSNAME, "Retrieving CRLs", null);
					}
					try
					{
						collection = certStore.getCRLs(x509CRLSelector);
					}
					catch (java.security.cert.CertStoreException storeException)
					{
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.catchBlock("com.ibm.msg.client.wmq.v6.network.SSLCRLHelper", "check(X509Certificate,Collection)", storeException, 3);
						}
						// A NameNotFoundException at the root of a naming error means the
						// directory has no entry for the issuer; it is treated as no CRLs. Every
						// other CertStoreException is rethrown to the outer catch, which records
						// it and moves on to the next store.
						javax.naming.NamingException namingException = java.lang.Throwable.instancehelper_getCause(storeException) as javax.naming.NamingException;
						if (namingException != null)
						{
							if (namingException.getRootCause() is javax.naming.NameNotFoundException)
							{
								if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
								{
									com.ibm.msg.client.commonservices.trace.Trace.traceData(CLSNAME, "Caught Sun NameNotFoundException - ignoring", null);
								}
							}
							else
							{
								if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
								{
									com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.msg.client.wmq.v6.network.SSLCRLHelper", "check(X509Certificate,Collection)", storeException, 2);
								}
								throw;
							}
						}
						else
						{
							if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.msg.client.wmq.v6.network.SSLCRLHelper", "check(X509Certificate,Collection)", storeException, 3);
							}
							throw;
						}
					}
					java.security.cert.CertificateFactory instance;
					java.security.cert.Certificate certificate;
					try
					{
						// Re-encodes the javax certificate as a java.security certificate because
						// CRL.isRevoked takes that type. Failures throw MQException, which the
						// outer catch does not handle, so the check ends.
						instance = java.security.cert.CertificateFactory.getInstance("X509");
						certificate = instance.generateCertificate(new java.io.ByteArrayInputStream(cert.getEncoded()));
					}
					catch (java.security.cert.CertificateException certificateException)
					{
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.catchBlock("com.ibm.msg.client.wmq.v6.network.SSLCRLHelper", "check(X509Certificate,Collection)", certificateException, 4);
						}
						com.ibm.mq.MQException mQException2 = new com.ibm.mq.MQException(com.ibm.mq.MQException.MQCC_FAILED, com.ibm.mq.MQException.MQRC_UNEXPECTED_ERROR, cert);
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.msg.client.wmq.v6.network.SSLCRLHelper", "check(X509Certificate,Collection)", mQException2, 4);
						}
						throw mQException2;
					}
					catch (javax.security.cert.CertificateException legacyCertificateException)
					{
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.catchBlock("com.ibm.msg.client.wmq.v6.network.SSLCRLHelper", "check(X509Certificate,Collection)", legacyCertificateException, 5);
						}
						com.ibm.mq.MQException mQException3 = new com.ibm.mq.MQException(com.ibm.mq.MQException.MQCC_FAILED, com.ibm.mq.MQException.MQRC_UNEXPECTED_ERROR, cert);
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.msg.client.wmq.v6.network.SSLCRLHelper", "check(X509Certificate,Collection)", mQException3, 5);
						}
						throw mQException3;
					}
					// A store that returns no CRLs for this issuer accepts the certificate.
					if (collection.size() == 0)
					{
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.traceData(CLSNAME, "Issuer has no revoked certificates - accepting", null);
						}
						accepted = true;
					}
					else
					{
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.traceData(CLSNAME, "Validating certificate against CRL", null);
						}
						java.util.Iterator crlIterator = collection.iterator();
						// Every returned CRL is checked even after accepted is set, so a
						// revocation in any of them still fails the check.
						while (crlIterator.hasNext())
						{
							java.security.cert.CRL crl = (java.security.cert.CRL)crlIterator.next();
							if (crl.isRevoked(certificate))
							{
								// A revocation throws at once with reason 2401 and is not treated
								// as a per-store failure.
								com.ibm.mq.MQException mQException4 = new com.ibm.mq.MQException(com.ibm.mq.MQException.MQCC_FAILED, 2401, java.lang.Thread.currentThread(), "MQJE068");
								if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
								{
									com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.msg.client.wmq.v6.network.SSLCRLHelper", "check(X509Certificate,Collection)", mQException4, 6);
								}
								throw mQException4;
							}
							if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								com.ibm.msg.client.commonservices.trace.Trace.traceData(CLSNAME, "Not revoked - accepting", null);
							}
							accepted = true;
						}
					}
				}
				catch (java.security.cert.CertStoreException storeException)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.catchBlock("com.ibm.msg.client.wmq.v6.network.SSLCRLHelper", "check(X509Certificate,Collection)", storeException, 6);
					}
					if (firstException == null)
					{
						firstException = storeException;
					}
				}
			}
			// Reached only after every store failed, so firstException is non-null and is attached
			// as the cause.
			if (!accepted)
			{
				com.ibm.mq.MQException mQException5 = new com.ibm.mq.MQException(com.ibm.mq.MQException.MQCC_FAILED, 2402, "static method in SSLCRL code", "MQJE069");
				java.lang.Throwable.instancehelper_initCause(mQException5, firstException);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.msg.client.wmq.v6.network.SSLCRLHelper", "check(X509Certificate,Collection)", mQException5, 7);
				}
				throw mQException5;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.network.SSLCRLHelper", "check(X509Certificate,Collection)", 2);
			}
		}

		public SSLCRLHelper() : base()
		{
		}

		/// <summary>
		/// Traces the source identifier once, when the class is first used and tracing is on.
		/// </summary>
		static SSLCRLHelper()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.v6.network.SSLCRLHelper", "static", "SCCS id", sccsid);
			}
		}

		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/network/SSLCRLHelper.java";

		/// <summary>
		/// Short class name passed to the traceData calls in check.
		/// </summary>
		public const string CLSNAME = "SSLCRLHelper";

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
	}
}
