/*
 * Implements the MessageProtection contract: it checks a security policy, a user's credentials and
 * peer certificates before a message body is signed or enveloped on send, and before a protected
 * body is opened on receive. The public entry points protect and unprotect reject null arguments
 * and any quality of protection other than 1 or 2, then rely on private helpers for the rest.
 * Those helpers check certificates through the shared certificateValidator, map cipher names to
 * key and block sizes, match digest and cipher names against the policy, and pad or unpad data to
 * whole cipher blocks. setCertificateValidator must be called before protect or any certificate
 * check, because the validator field starts out null. Failures surface as protection exceptions
 * whose insert maps carry details such as the certificate subject or the algorithm name.
 */
using System;
using Runtime = IKVM.Runtime;

namespace com.ibm.mq.ese.prot
{
    public class MessageProtectionIBMJCEImpl : java.lang.Object, com.ibm.mq.ese.prot.MessageProtection 
    {
        internal const string copyright_notice =
                                               "Licensed Materials - Property of IBM " +
                                               "5724-H72, 5655-R36, 5724-L26, 5655-L82, 5724-Z94 " +
                                               "(c) Copyright IBM Corp. 2010, 2011, 2012 " +
                                               "All Rights Reserved. US Government Users Restricted Rights - Use, duplication " +
                                               "or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

        public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/prot/MessageProtectionIBMJCEImpl.java";

        /// <summary>
        /// Short digest names that validateSignatureAlg pairs with the policy's "...withRSA" names,
        /// for example "SHA2" with "SHA2withRSA".
        /// </summary>
        private const string DIGEST_ALG_SHA = "SHA";
        private const string DIGEST_ALG_SHA256 = "SHA2";
        private const string DIGEST_ALG_SHA384 = "SHA3";
        private const string DIGEST_ALG_SHA512 = "SHA5";
        private const string DIGEST_ALG_MD5 = "MD5";
        private const string DIGEST_ALG_MD2 = "MD2";

        private const int BLOCK_SIZE_DES = 8;
        private const int BLOCK_SIZE_3DES = 8;
        private const int BLOCK_SIZE_AES = 16;
        private const string TRANSFORMATION_AES_CBC_NOPAD = "AES/CBC/NoPadding";
        private const string TRANSFORMATION_DES_CBC_NOPAD = "DES/CBC/NoPadding";
        private const string TRANSFORMATION_3DES_CBC_NOPAD = "DESede/CBC/NoPadding";
        private const string TRANSFORMATION_CBC_PKCS5 = "/CBC/PKCS5Padding";

        private object contentInfoEncodeLock = new object();
        /// <summary>
        /// Shared by the sender and recipient certificate checks and set only through
        /// setCertificateValidator, so it stays null until that call is made.
        /// </summary>
        private com.ibm.mq.ese.pki.X509CertificateValidator certificateValidator = null;

        /// <summary>
        /// Runs once when the type is first used, and records the sccsid string only when tracing
        /// is already on at that moment.
        /// </summary>
        static MessageProtectionIBMJCEImpl()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.ese.prot.MessageProtectionIBMJCEImpl", "static", "SCCS id", sccsid);
            }
        }

        public static void InitializeStatics()
        {
        }
        /// <summary>
        /// Only 1 and 2 pass: needsToSign and needsToEncrypt treat 1 as sign only and 2 as sign
        /// plus encrypt. For a rejected value, the exception text is the entry in QOP_NAMES at that
        /// index when one exists, otherwise the number itself, so 7 with a shorter name table
        /// reports "7".
        /// </summary>
        private void validateQop(int qop)
        {
            if (qop != 2 && qop != 1)
            {
                string str = java.lang.Integer.toString(qop);
                if (qop < com.ibm.mq.ese.core.MessageProtectionConstants.QOP_NAMES.Length)
                {
                    str = com.ibm.mq.ese.core.MessageProtectionConstants.QOP_NAMES[qop];
                }
                throw com.ibm.mq.ese.prot.IllegalProtectionTypeException.create(str, new java.lang.IllegalArgumentException(str));
            }
        }
        /// <summary>
        /// Checks the sender's own certificate against the sender key-usage rules, passing false as
        /// the fourth argument, which is not passed in the recipient check. It needs
        /// certificateValidator to be set beforehand.
        /// </summary>
        private void validateSenderCertificate(java.security.cert.X509Certificate certificate, com.ibm.mq.ese.core.EseUser user)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.prot.MessageProtectionIBMJCEImpl", "validateSenderCertificate(X509Certificate, EseUser)");
            }
            try
            {
                this.certificateValidator.validateX509Certificate(certificate, com.ibm.mq.ese.pki.X509CertificateValidator.SENDER_KEY_USAGE, com.ibm.mq.ese.pki.X509CertificateValidator.SENDER_KEY_USAGE_MATCH, false, user);
            }
            catch (com.ibm.mq.ese.pki.InvalidCertificateException ex)
            {
                java.util.HashMap inserts = new java.util.HashMap();
                inserts.put("AMS_INSERT_CERTIFICATE_SUBJECT", certificate.getSubjectDN().getName());
                throw new com.ibm.mq.ese.pki.InvalidCertificateException(com.ibm.mq.ese.nls.AmsErrorMessages.AMS_INVALID_SENDER_CERTIFICATE, inserts, ex.getCause());
            }
            catch (java.lang.Exception exception)
            {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.ese.prot.MessageProtectionIBMJCEImpl", "validateSenderCertificate(X509Certificate, EseUser)", exception);
                }
                java.util.HashMap inserts = new java.util.HashMap();
                inserts.put("AMS_INSERT_CERTIFICATE_SUBJECT", certificate.getSubjectDN().getName());
                throw new com.ibm.mq.ese.pki.InvalidCertificateException(com.ibm.mq.ese.nls.AmsErrorMessages.AMS_INVALID_SENDER_CERTIFICATE, inserts, exception);
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.prot.MessageProtectionIBMJCEImpl", "validateSenderCertificate(X509Certificate, EseUser)");
            }
        }
        /// <summary>
        /// True for qop 1 and for qop 2 (through needsToEncrypt), so every policy that passes
        /// validateQop leads to signing.
        /// </summary>
        private bool needsToSign(com.ibm.mq.ese.core.SecurityPolicy policy)
        {
            return (policy.getQop() != 1 && !this.needsToEncrypt(policy) ? 0 : 1) != 0;
        }
        /// <summary>
        /// Accepts exactly seven names, compared case-sensitively, and null is rejected too. For
        /// example "sha1withRSA" fails, and so does "SHA256withRSA", because only the short forms
        /// such as "SHA2withRSA" are listed.
        /// </summary>
        private void validateSigAlg(string algorithm)
        {
            if (algorithm == null || !((object)algorithm).Equals("MD2withRSA") && !((object)algorithm).Equals("MD5withRSA") && !((object)algorithm).Equals("SHA1withRSA") && !((object)algorithm).Equals("SHA224withRSA") && !((object)algorithm).Equals("SHA2withRSA") && !((object)algorithm).Equals("SHA3withRSA") && !((object)algorithm).Equals("SHA5withRSA"))
            {
                java.util.HashMap inserts = new java.util.HashMap();
                inserts.put("AMS_INSERT_SIGNATURE_ALGORITHM", algorithm);
                throw new com.ibm.mq.ese.prot.IllegalAlgorithmNameException(com.ibm.mq.ese.nls.AmsErrorMessages.AMS_UNSUPPORTED_SIGNATURE_ALG, inserts, new java.lang.IllegalArgumentException(algorithm));
            }
        }
        /// <summary>
        /// A provider whose name begins with "IBMPKCS11Impl" counts as PKCS#11, using an ordinal,
        /// case-sensitive prefix check. A null provider counts as not PKCS#11.
        /// </summary>
        private bool isPkcs11(com.ibm.mq.ese.core.EseUser user)
        {
            return (user.getProvider() == null || !user.getProvider().StartsWith("IBMPKCS11Impl", StringComparison.Ordinal) ? 0 : 1) != 0;
        }
        private object sign(com.ibm.mq.ese.core.EseUser user, string signatureAlgorithm, java.security.cert.X509Certificate certificate, com.ibm.security.pkcs7.ContentInfo content)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.prot.MessageProtectionIBMJCEImpl", "sign(EseUser, String, X509Certificate, ContentInfo)", new object[2]
    {
      signatureAlgorithm,
      certificate
    });
            }
            try
            {
                // The signer's private key is put into a one-element array, one key for the single
                // signer certificate.
                java.security.PrivateKey[] privateKeys = new java.security.PrivateKey[1]
    {
      user.getPrivateKey()
    };
                throw new java.lang.NoClassDefFoundError("com.ibm.security.pkcs7.SignedData");
            }
            catch (java.security.NoSuchAlgorithmException ex)
            {
                throw new com.ibm.mq.ese.prot.IllegalAlgorithmNameException(com.ibm.mq.ese.nls.AmsErrorMessages.AMS_SIGN_FAILED, ex);
            }
            catch (com.ibm.mq.ese.core.AMBIException ex)
            {
                throw new com.ibm.mq.ese.prot.MessageProtectionException(com.ibm.mq.ese.nls.AmsErrorMessages.AMS_MESSAGE_PROTECTION_FAILED, ex);
            }
        }
        /// <summary>
        /// Only qop 2 calls for encryption. qop 1 produces a signed but not encrypted message.
        /// </summary>
        private bool needsToEncrypt(com.ibm.mq.ese.core.SecurityPolicy policy)
        {
            return policy.getQop() == 2;
        }
        /// <summary>
        /// Accepts exactly five names, compared case-sensitively, so "aes128" is rejected here even
        /// though getKeySize would accept it because it ignores case. Null is rejected and goes
        /// into the insert as null.
        /// </summary>
        private void validateCipherAlg(string algorithm)
        {
            if (algorithm == null || algorithm != null && !((object)algorithm).Equals("RC2") && !((object)algorithm).Equals("DES") && !((object)algorithm).Equals("DESede") && !((object)algorithm).Equals("AES128") && !((object)algorithm).Equals("AES256"))
            {
                java.util.HashMap inserts = new java.util.HashMap();
                inserts.put("AMS_INSERT_ENCRYPTION_STRENGTH", algorithm);
                throw new com.ibm.mq.ese.prot.IllegalAlgorithmNameException(com.ibm.mq.ese.nls.AmsErrorMessages.AMS_UNSUPPORTED_ENCRYPTION_ALG, inserts, new java.lang.IllegalArgumentException(algorithm));
            }
        }
        /// <summary>
        /// A missing or empty recipient list fails before any certificate is looked at. Otherwise
        /// each certificate is checked in array order, and the first invalid one stops the loop
        /// with its exception.
        /// </summary>
        private void validateRecipientsCerts(java.security.cert.X509Certificate[] certificates, com.ibm.mq.ese.core.EseUser user)
        {
            if (certificates == null || certificates.Length == 0)
                throw new com.ibm.mq.ese.prot.MessageProtectionException(com.ibm.mq.ese.nls.AmsErrorMessages.AMS_ENCRYPTION_RECIPIENT_CERT_MISSING);
            for (int index = 0; index < certificates.Length; index++)
                this.validateRecipientCertificate(certificates[index], user);
        }
        private object cipher(com.ibm.mq.ese.core.EseUser user, string algorithm, java.security.cert.X509Certificate[] recipients, com.ibm.security.pkcs7.ContentInfo content)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.prot.MessageProtectionIBMJCEImpl", "cipher(final EseUser, String, final X509Certificate[], ContentInfo)");
            }
            // The key size is taken before the name is changed, because getKeySize knows "AES128"
            // and "AES256" but not plain "AES". An unsupported name throws here, before any other
            // work is done.
            int keySize = this.getKeySize(algorithm);
            // With a PKCS#11 provider the DES family uses full key lengths in bits: DESede becomes
            // 192 instead of 112 and DES becomes 64 instead of 56. AES and RC2 sizes are
            // unchanged.
            if (this.isPkcs11(user))
            {
                if (((object)algorithm).Equals("DESede"))
                {
                    keySize = 192;
                }
                if (((object)algorithm).Equals("DES"))
                {
                    keySize = 64;
                }
            }
            // Both AES strengths reduce to the name "AES", and the strength is carried only in
            // keySize. So "AES256" ends up as algorithm "AES" with keySize 256, and getBlockSize
            // then finds 16 for it.
            if (java.lang.String.instancehelper_equalsIgnoreCase(algorithm, "AES128") || java.lang.String.instancehelper_equalsIgnoreCase(algorithm, "AES256"))
            {
                algorithm = "AES";
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.traceInfo(this, "com.ibm.mq.ese.prot.MessageProtectionIBMJCEImpl", "cipher(final EseUser, String, final X509Certificate[], ContentInfo)", "Cipher Algorithm: " + algorithm + ", key size: " + keySize + ", number of recipients: " + recipients.Length, "");
            }
            throw new java.lang.NoClassDefFoundError("com.ibm.security.util.DerOutputStream");
        }
        /// <summary>
        /// Maps a policy cipher name to a key length in bits, ignoring case: DES 56, DESede 112,
        /// RC2 40, AES128 128, AES256 256. Any other name, including null, throws an
        /// unsupported-algorithm error with the name as its insert.
        /// </summary>
        private int getKeySize(string algorithm)
        {
            int num;
            if (java.lang.String.instancehelper_equalsIgnoreCase(algorithm, "DES"))
            {
                num = 56;
            }
            else if (java.lang.String.instancehelper_equalsIgnoreCase(algorithm, "DESede"))
            {
                num = 112;
            }
            else if (java.lang.String.instancehelper_equalsIgnoreCase(algorithm, "RC2"))
            {
                num = 40;
            }
            else if (java.lang.String.instancehelper_equalsIgnoreCase(algorithm, "AES128"))
            {
                num = 128;
            }
            else
            {
                if (!java.lang.String.instancehelper_equalsIgnoreCase(algorithm, "AES256"))
                {
                    java.util.HashMap inserts = new java.util.HashMap();
                    inserts.put("AMS_INSERT_ENCRYPTION_STRENGTH", algorithm);
                    throw new com.ibm.mq.ese.prot.IllegalAlgorithmNameException(com.ibm.mq.ese.nls.AmsErrorMessages.AMS_UNSUPPORTED_ENCRYPTION_ALG, inserts, new java.lang.Exception("keysize == -1"));
                }
                num = 256;
            }
            return num;
        }
        /// <summary>
        /// Uses the cipher name after cipher has reduced the AES variants to "AES", so "AES128"
        /// given here directly would get 0. The comparison is case-sensitive, and RC2 or any
        /// unknown name returns 0.
        /// </summary>
        private int getBlockSize(string algorithm)
        {
            int num1 = 0;
            if (((object)algorithm).Equals("DESede"))
            {
                num1 = 8;
            }
            else if (((object)algorithm).Equals("DES"))
            {
                num1 = 8;
            }
            else if (((object)algorithm).Equals("AES"))
            {
                num1 = 16;
            }
            return num1;
        }

        /// <summary>
        /// Pads in the PKCS#5 style: every added byte holds the pad count, and at least one byte is
        /// always added. For 13 bytes and block size 8, 13 % 8 = 5, so 3 bytes of value 3 are
        /// added, giving 16. For 16 bytes, a whole extra block of eight 8s is added, giving 24.
        /// </summary>
        private byte[] pad(byte[] data, int blockSize)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.prot.MessageProtectionIBMJCEImpl", "pad(byte[], int)", new object[1]
    {
      java.lang.Integer.valueOf(blockSize)
    });
            }
            int num = blockSize - (blockSize == -1 ? 0 : data.Length % blockSize);
            byte[] dest = new byte[data.Length + num];
            java.lang.System.arraycopy(data, 0, dest, 0, data.Length);
            // The count is stored as one byte. Block sizes from getBlockSize are at most 16, so
            // the value always fits.
            sbyte n = (sbyte) (num & byte.MaxValue);
            for (int index = 0; index < num; ++index)
                dest[index + data.Length] = (byte) n;
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.prot.MessageProtectionIBMJCEImpl", "pad(byte[], int)");
            }
            return dest;
        }
        /// <summary>
        /// The parameters are encoded only when they are present. A null parameter object is
        /// allowed and is skipped.
        /// </summary>
        private object createEncContentInfo(string algorithm, int keySize, byte[] encryptedContent, java.security.AlgorithmParameters parameters, string provider)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.prot.MessageProtectionIBMJCEImpl", "createEncContentInfo(String, int, byte[], AlgorithmParameters, String)");
            }
            if (parameters != null)
            {
                parameters.getEncoded();
            }
            throw new java.lang.NoClassDefFoundError("com.ibm.security.x509.AlgorithmId");
        }
        private object createRecipientsInfo(java.security.cert.X509Certificate[] recipients, java.security.Key key, string provider)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.prot.MessageProtectionIBMJCEImpl", "createRecipientsInfo(final X509Certificate[], Key, String)");
            }
            throw new java.lang.NoClassDefFoundError("com.ibm.security.pkcsutil.SmudgedBytes");
        }
        /// <summary>
        /// Mirrors validateSenderCertificate but applies the recipient key-usage rules, calls the
        /// four-argument validator overload, and reports the invalid-recipient message with the
        /// certificate subject as its insert.
        /// </summary>
        private void validateRecipientCertificate(java.security.cert.X509Certificate certificate, com.ibm.mq.ese.core.EseUser user)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.prot.MessageProtectionIBMJCEImpl", "validateRecipientCertificate(X509Certificate, EseUser)");
            }
            try
            {
                this.certificateValidator.validateX509Certificate(certificate, com.ibm.mq.ese.pki.X509CertificateValidator.RECIPIENT_KEY_USAGE, com.ibm.mq.ese.pki.X509CertificateValidator.RECIPIENT_KEY_USAGE_MATCH, user);
            }
            catch (com.ibm.mq.ese.pki.InvalidCertificateException ex)
            {
                java.util.HashMap inserts = new java.util.HashMap();
                inserts.put("AMS_INSERT_CERTIFICATE_SUBJECT", certificate.getSubjectDN().getName());
                throw new com.ibm.mq.ese.pki.InvalidCertificateException(com.ibm.mq.ese.nls.AmsErrorMessages.AMS_INVALID_RECIPIENT_CERTIFICATE, inserts, ex.getCause());
            }
            catch (java.lang.Exception exception)
            {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.ese.prot.MessageProtectionIBMJCEImpl", "validateRecipientCertificate(X509Certificate, EseUser)", exception);
                }
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.traceInfo(this, "com.ibm.mq.ese.prot.MessageProtectionIBMJCEImpl", "validateRecipientCertificate(X509Certificate, EseUser)", "caught exception while validating sender's certificate", "");
                }
                java.util.HashMap inserts = new java.util.HashMap();
                inserts.put("AMS_INSERT_CERTIFICATE_SUBJECT", certificate.getSubjectDN().getName());
                throw new com.ibm.mq.ese.pki.InvalidCertificateException(com.ibm.mq.ese.nls.AmsErrorMessages.AMS_INVALID_RECIPIENT_CERTIFICATE, inserts, exception);
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.prot.MessageProtectionIBMJCEImpl", "validateRecipientCertificate(X509Certificate, EseUser)");
            }
        }
        private void validateEnvelopedQop(com.ibm.mq.ese.core.SecurityPolicy policy, com.ibm.security.pkcs7.ContentInfo content)
        {
            if (policy.getQop() == 2)
                throw new java.lang.NoClassDefFoundError("com.ibm.security.pkcs7.ContentInfo");
        }
        private string readEncryptionAlgorithmName(com.ibm.security.pkcs7.EnvelopedData envelopedData)
        {
            throw new java.lang.NoClassDefFoundError("com.ibm.security.pkcs7.EnvelopedData");
        }
        /// <summary>
        /// actual is the algorithm name read from the message and expected is the policy's cipher
        /// name. The first dotted identifier is accepted for AES128 and the second for AES256;
        /// every other pair must match exactly, case-sensitively. So "DESede" against "DESede"
        /// passes, while "DES" against "DESede" throws.
        /// </summary>
        private void validateEncryptionStrength(string actual, string expected)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.prot.MessageProtectionIBMJCEImpl", "validateEncryptionStrength(String, String)");
            }
            bool flag = true;
            if (((object)actual).Equals("2.16.840.1.101.3.4.1.2") && ((object)expected).Equals("AES128"))
            {
                flag = true;
            }
            else if (((object)actual).Equals("2.16.840.1.101.3.4.1.42") && ((object)expected).Equals("AES256"))
            {
                flag = true;
            }
            else if (!((object)actual).Equals(expected))
            {
                flag = false;
            }
            if (!flag)
            {
                java.util.HashMap inserts = new java.util.HashMap();
                // An empty expected name is reported as "NONE" in the error.
                inserts.put("AMS_INSERT_EXPECTED_ENCRYPTION_STRENGTH", java.lang.String.instancehelper_length(expected) != 0 ? expected : "NONE");
                inserts.put("AMS_INSERT_ENCRYPTION_STRENGTH", actual);
                throw new com.ibm.mq.ese.prot.MessageProtectionException(com.ibm.mq.ese.nls.AmsErrorMessages.AMS_UNSUPPORTED_ENCRYPTION_STRENGTH, inserts);
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.prot.MessageProtectionIBMJCEImpl", "validateEncryptionStrength(String, String)");
            }
        }
        /// <summary>
        /// The recipient's private key must be loaded before anything is read from the envelope. If
        /// it is missing, the error names the keystore alias and the keystore so the credential can
        /// be found.
        /// </summary>
        private object decipher(com.ibm.mq.ese.core.EseUser user, java.security.cert.X509Certificate certificate, com.ibm.security.pkcs7.EnvelopedData envelopedData)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.prot.MessageProtectionIBMJCEImpl", "decipher(EseUser, X509Certificate, EnvelopedData)");
            }
            java.security.PrivateKey privateKey = user.getPrivateKey();
            if (privateKey == null)
            {
                java.util.HashMap inserts = new java.util.HashMap();
                inserts.put("AMS_INSERT_CREDENTIAL_ALIAS", user.getKeystoreAlias());
                inserts.put("AMS_INSERT_FILENAME", user.getKeyStore().toString());
                throw new com.ibm.mq.ese.prot.MessageProtectionException(com.ibm.mq.ese.nls.AmsErrorMessages.AMS_CANT_LOAD_PRIVATE_KEY, inserts);
            }
            // Recipients are logged only while tracing is on, so logRecipients never runs when
            // tracing is off.
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                this.logRecipients(envelopedData);
            }
            try
            {
                throw new java.lang.NoClassDefFoundError("com.ibm.security.pkcs7.EnvelopedData");
            }
            catch (com.ibm.mq.ese.core.AMBIException)
            {
                throw;
            }
            catch (java.lang.Exception ex)
            {
                throw new com.ibm.mq.ese.prot.MessageProtectionException(com.ibm.mq.ese.nls.AmsErrorMessages.AMS_DECIPHER_KEY_FAILED, ex);
            }
        }
        private void logSigner(com.ibm.security.pkcs7.SignedData signedData, java.security.cert.X509Certificate certificate, com.ibm.security.pkcs7.SignerInfo signerInfo)
        {
            throw new java.lang.NoClassDefFoundError("com.ibm.security.pkcs7.SignerInfo");
        }
        private string readSignatureAlgName(com.ibm.security.pkcs7.SignedData signedData)
        {
            throw new java.lang.NoClassDefFoundError("com.ibm.security.pkcs7.SignedData");
        }
        /// <summary>
        /// signatureAlg is the digest name found in the message and policyAlg is the policy's
        /// signature name. Each short digest constant is accepted against its matching "...withRSA"
        /// name, otherwise the two strings must be equal. For example "SHA5" with "SHA5withRSA"
        /// passes, while "SHA224withRSA" can only pass by exact equality, since no short digest
        /// name is paired with it.
        /// </summary>
        private void validateSignatureAlg(string signatureAlg, string policyAlg)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.prot.MessageProtectionIBMJCEImpl", "validateSignatureAlg(String, String)");
            }
            bool matches = ((object)signatureAlg).Equals(DIGEST_ALG_MD2) && ((object)policyAlg).Equals("MD2withRSA")
                || ((object)signatureAlg).Equals(DIGEST_ALG_MD5) && ((object)policyAlg).Equals("MD5withRSA")
                || ((object)signatureAlg).Equals(DIGEST_ALG_SHA) && ((object)policyAlg).Equals("SHA1withRSA")
                || ((object)signatureAlg).Equals(DIGEST_ALG_SHA256) && ((object)policyAlg).Equals("SHA2withRSA")
                || ((object)signatureAlg).Equals(DIGEST_ALG_SHA384) && ((object)policyAlg).Equals("SHA3withRSA")
                || ((object)signatureAlg).Equals(DIGEST_ALG_SHA512) && ((object)policyAlg).Equals("SHA5withRSA")
                || ((object)signatureAlg).Equals(policyAlg);
            if (!matches)
            {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.traceInfo(this, "com.ibm.mq.ese.prot.MessageProtectionIBMJCEImpl", "validateSignatureAlg(String, String)", "Signature algorithm '" + signatureAlg + "' does not match " + "policy settings '" + policyAlg + "'", "");
                }
                // Only the name found in the message goes into the insert. The policy name appears
                // only in the trace line above.
                java.util.HashMap inserts = new java.util.HashMap();
                inserts.put("AMS_INSERT_SIGNATURE_ALGORITHM", signatureAlg);
                throw new com.ibm.mq.ese.prot.MessageProtectionException(com.ibm.mq.ese.nls.AmsErrorMessages.AMS_SIGNATURE_ALG_MISMATCH, inserts);
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.prot.MessageProtectionIBMJCEImpl", "validateSignatureAlg(String, String)");
            }
        }
        private object verifySignedData(com.ibm.security.pkcs7.SignedData signedData, string signatureAlg, com.ibm.mq.ese.core.EseUser user)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.prot.MessageProtectionIBMJCEImpl", "verifySignedData(SignedData, String, EseUser)");
            }
            throw new java.lang.NoClassDefFoundError("com.ibm.security.pkcs7.SignedData");
        }
        private void doVerifySignedData(com.ibm.security.pkcs7.SignedData signedData, java.security.cert.X509Certificate certificate)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.prot.MessageProtectionIBMJCEImpl", "doVerifySignedData(SignedData, X509Certificate)");
            }
            try
            {
                throw new java.lang.NoClassDefFoundError("com.ibm.security.pkcs7.SignedData");
            }
            catch (java.lang.Exception ex)
            {
                throw new com.ibm.mq.ese.prot.MessageProtectionException(com.ibm.mq.ese.nls.AmsErrorMessages.AMS_VERIFY_SIGNATURE_FAILED, new java.util.HashMap(), ex);
            }
        }
        private void logRecipients(com.ibm.security.pkcs7.EnvelopedData envelopedData)
        {
            throw new java.lang.NoClassDefFoundError("com.ibm.security.pkcs7.EnvelopedData");
        }
        private object copyRecipientInfosWithProvider(com.ibm.security.pkcs7.RecipientInfo[] recipientInfos, string provider)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.prot.MessageProtectionIBMJCEImpl", "copyRecipientInfosWithProvider(RecipientInfo[], String)");
            }
            // The recipient count is read first, so a null array fails here with a
            // NullPointerException.
            int length = recipientInfos.Length;
            throw new java.lang.NoClassDefFoundError("com.ibm.security.pkcs7.RecipientInfo");
        }
        private object copyEncryptedContentInfoWithProvider(com.ibm.security.pkcs7.EncryptedContentInfo encryptedContentInfo, string provider)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.prot.MessageProtectionIBMJCEImpl", "copyEncryptedContentInfoWithProvider(EncryptedContentInfo, String)");
            }
            throw new java.lang.NoClassDefFoundError("com.ibm.security.pkcs7.EncryptedContentInfo");
        }
        /// <summary>
        /// Reads the content algorithm identifier of the envelope first; readEncodedParameters
        /// starts the same way.
        /// </summary>
        private java.security.AlgorithmParameters readAlgParameters(com.ibm.security.pkcs7.EnvelopedData envelopedData)
        {
            this.readContentAlgId(envelopedData);
            throw new java.lang.NoClassDefFoundError("com.ibm.security.x509.AlgorithmId");
        }
        private byte[] readEncodedParameters(com.ibm.security.pkcs7.EnvelopedData envelopedData)
        {
            this.readContentAlgId(envelopedData);
            throw new java.lang.NoClassDefFoundError("com.ibm.security.x509.AlgorithmId");
        }
        /// <summary>
        /// Reverses pad by reading only the final byte as the pad count and cutting that many bytes
        /// off the end. An empty array is returned as it is. For 16 bytes ending in 3 with block
        /// size 8, 13 bytes remain.
        /// </summary>
        private byte[] unpad(byte[] data, int blockSize)
        {
            if (data.Length == 0)
            {
                return data;
            }
            // The byte is read as signed, so values 128 to 255 become negative counts.
            int num = (sbyte)data[data.Length - 1];
            // A count larger than the block size cannot have come from pad. A block size of 0 or
            // less skips this check.
            if (blockSize > 0 && num > blockSize)
            {
                throw new javax.crypto.BadPaddingException("last is " + num + " whereas blockSize is " + blockSize);
            }
            // Throws when the count would remove the whole buffer or more. For example 8 bytes
            // ending in 8 leave nothing and are rejected.
            if (data.Length - num <= 0)
            {
                throw new javax.crypto.BadPaddingException("last is " + num + " whereas buffer length is " + data.Length);
            }
            byte[] dest = new byte[data.Length - num];
            java.lang.System.arraycopy(data, 0, dest, 0, dest.Length);
            return dest;
        }
        private com.ibm.security.x509.AlgorithmId readContentAlgId(com.ibm.security.pkcs7.EnvelopedData envelopedData)
        {
            throw new java.lang.NoClassDefFoundError("com.ibm.security.pkcs7.EnvelopedData");
        }
        /// <summary>
        /// Sends a body through the checks in a fixed order: empty body, null policy, null user,
        /// qop, certificate present, sender certificate valid. A null or empty body is returned
        /// unchanged before any of these checks, so it passes even with a null policy or user.
        /// </summary>
        public virtual byte[] protect(byte[] msg, com.ibm.mq.ese.core.SecurityPolicy policy, com.ibm.mq.ese.core.EseUser user)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.prot.MessageProtectionIBMJCEImpl", "protect(byte[], SecurityPolicy, EseUser)", new object[2]
    {
      policy,
      user
    });
            }
            if (msg == null || msg.Length == 0)
            {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.traceInfo(this, "com.ibm.mq.ese.prot.MessageProtectionIBMJCEImpl", "protect(byte[], SecurityPolicy, EseUser)", "skipping an empty message body", "");
                }
                return msg;
            }
            try
            {
                if (policy == null)
                {
                    throw new java.lang.IllegalArgumentException("policy == null");
                }
                if (user == null)
                {
                    throw new java.lang.IllegalArgumentException("user == null");
                }
                this.validateQop(policy.getQop());
                // The sender's certificate must be loadable from the keystore. The error names the
                // alias and the keystore so the missing credential can be found.
                java.security.cert.X509Certificate @certificate = user.getCertificate();
                if (@certificate == null)
                {
                    java.util.HashMap inserts = new java.util.HashMap();
                    inserts.put("AMS_INSERT_CREDENTIAL_ALIAS", user.getKeystoreAlias());
                    inserts.put("AMS_INSERT_FILENAME", user.getKeyStore().toString());
                    throw new com.ibm.mq.ese.prot.MessageProtectionException(com.ibm.mq.ese.nls.AmsErrorMessages.AMS_CANT_LOAD_CERTIFICATE, inserts);
                }
                this.validateSenderCertificate(@certificate, user);
                throw new java.lang.NoClassDefFoundError("com.ibm.security.pkcs7.Data");
            }
            catch (IllegalProtectionTypeException ex)
            {
                throw IllegalProtectionTypeException.create(ex.getQop(), ex);
            }
            catch (java.lang.Exception exception)
            {
                throw new com.ibm.mq.ese.prot.MessageProtectionException(com.ibm.mq.ese.nls.AmsErrorMessages.AMS_MESSAGE_PROTECTION_FAILED, exception);
            }
        }
        /// <summary>
        /// Unlike protect, a null body is an error here rather than being passed through, and every
        /// failure, including a rejected qop, is wrapped in one unprotection-failure exception.
        /// </summary>
        public virtual com.ibm.mq.ese.prot.MessageUnprotectInfo unprotect(byte[] protMsg, com.ibm.mq.ese.core.SecurityPolicy policy, com.ibm.mq.ese.core.EseUser user)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.prot.MessageProtectionIBMJCEImpl", "unprotect(byte[], SecurityPolicy, EseUser)", new object[2]
    {
      policy,
      user
    });
            }
            try
            {
                if (protMsg == null)
                {
                    throw new java.lang.IllegalArgumentException("protMsg is null");
                }
                if (policy == null)
                {
                    throw new java.lang.IllegalArgumentException("policy is null");
                }
                if (user == null)
                {
                    throw new java.lang.IllegalArgumentException("userInfo is null");
                }
                this.validateQop(policy.getQop());
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.traceInfo(this, "com.ibm.mq.ese.prot.MessageProtectionIBMJCEImpl", "unprotect(byte[], SecurityPolicy, EseUser)", "Protected Message Length: ", java.lang.Integer.valueOf(protMsg.Length));
                }
                // A body shorter than three bytes is rejected before any parsing; an empty body
                // fails here too, with its length in the message.
                if (protMsg.Length < 3)
                {
                    throw new javax.crypto.ShortBufferException("protMsg.length = " + protMsg.Length);
                }
                throw new java.lang.NoClassDefFoundError("com.ibm.security.pkcs7.ContentInfo");
            }
            catch (java.lang.Exception exception)
            {
                throw new com.ibm.mq.ese.prot.MessageProtectionException(com.ibm.mq.ese.nls.AmsErrorMessages.AMS_MESSAGE_UNPROTECTION_FAILED, exception);
            }
        }

        /// <summary>
        /// Must be called before protect or any certificate validation, since the helpers call the
        /// validator without checking for null. A later call replaces the validator for all later
        /// checks.
        /// </summary>
        public virtual void setCertificateValidator(com.ibm.mq.ese.pki.X509CertificateValidator validator)
        {
            this.certificateValidator = validator;
        }
        /// <summary>
        /// Always true: this implementation has no state that could make it invalid.
        /// </summary>
        public virtual bool isValid()
        {
            return true;
        }
    }
}
