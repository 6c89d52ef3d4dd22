/*
 * Gives the message security code access to one Java key store. The constructor copies the type,
 * provider, credential alias, file path and encrypted password forms from a key store config. init
 * then hands over the key store object itself, and setPkeyPass supplies the plain private key
 * password, so calls go: construct, init, then setPkeyPass before any private key read that uses
 * the stored password. The lookup methods (aliases, certificates, chains, private keys, entry
 * checks) each reach the key store through getKs and report key store failures as localized errors
 * naming the key store file and, where one is involved, the alias. getCertificates matches a list
 * of distinguished names against the subjects of the stored certificates and removes each matched
 * name from the caller's list. Instances compare and hash on the key store path alone.
 */
using System;
using System.Runtime.CompilerServices;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.ese.config;
using com.ibm.mq.ese.core;
using com.ibm.mq.ese.nls;
using com.ibm.mq.ese.util;
using IKVM.Runtime;
using IKVM.Attributes;

namespace com.ibm.mq.ese.pki
{

    [Implements(new string[] {
        "com.ibm.mq.ese.core.KeyStoreAccess"
    })]
    public abstract class AbstractKeyStoreAccess : global::java.lang.Object, global::com.ibm.mq.ese.core.KeyStoreAccess
    {
        public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/pki/AbstractKeyStoreAccess.java";

        // Set by init and read only through getKs. It stays null until init has stored a key
        // store, so every key store operation here depends on init having been called first.
        protected internal global::java.security.KeyStore KeyStoreHandle;
        protected internal char[] keyStorePassword;
        // Path taken from the config. It is the filename insert in every localized error built
        // here, the only value used by equals and hashCode, and the last part of toString.
        protected internal string keyStoreFile;
        protected internal string keyStoreEncPassword;
        // Plain private key password, filled only by setPkeyPass. encryptPassword and
        // getPrivateKey(String) pass it to KeyStore.getKey, and it stays null until setPkeyPass
        // copies a non-null password in.
        protected internal char[] pkeyPassword;
        protected internal string pkeyEncPassword;
        // Configured type, shown by toString. getType reports the key store object's own type
        // instead of this value.
        protected internal string keyStoreType;
        // Provider name used to obtain both the Cipher and the KeyFactory in encryptPassword, and
        // returned by getProvider.
        protected internal string keyStoreProvider;
        // Alias of the entry whose private key encryptPassword reads. It is also the alias insert
        // for every error that method and decryptPassword build.
        protected internal string credentialAlias;
        protected internal bool passwordsProtected;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Reserved()
        {
        }

        // keyStoreConfig must not be null. Its first getter is called right after the fields are
        // reset and the trace entry is written.
        public AbstractKeyStoreAccess(global::com.ibm.mq.ese.config.KeyStoreConfig keyStoreConfig)
        {
            // passwordsProtected starts as true, but the config value below always replaces it.
            this.KeyStoreHandle = null;
            this.keyStorePassword = null;
            this.keyStoreFile = null;
            this.keyStoreEncPassword = null;
            this.pkeyPassword = null;
            this.pkeyEncPassword = null;
            this.keyStoreType = null;
            this.keyStoreProvider = null;
            this.credentialAlias = null;
            this.passwordsProtected = true;
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.pki.AbstractKeyStoreAccess", "AbstractKeyStoreAccess(KeyStoreConfig)");
            }
            // Only encrypted password forms are taken from the config here. The plain private key
            // password is set separately through setPkeyPass.
            this.keyStoreType = keyStoreConfig.getType();
            this.keyStoreProvider = keyStoreConfig.getProvider();
            this.credentialAlias = keyStoreConfig.getAlias();
            this.keyStoreFile = keyStoreConfig.getKeyStorePath();
            this.passwordsProtected = keyStoreConfig.isPasswordsProtected();
            // The encrypted forms are kept as strings. The constructor does not decrypt them.
            this.keyStoreEncPassword = keyStoreConfig.getEncryptedKeystorePassword();
            this.pkeyEncPassword = keyStoreConfig.getEncryptedPrivKeyPassword();
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                // Password fields are left out of the trace.
                global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "com.ibm.mq.ese.pki.AbstractKeyStoreAccess", "AbstractKeyStoreAccess(KeyStoreConfig)", "keyStoreFile: ", this.keyStoreFile);
                global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "com.ibm.mq.ese.pki.AbstractKeyStoreAccess", "AbstractKeyStoreAccess(KeyStoreConfig)", "keyStoreType: ", this.keyStoreType);
                global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "com.ibm.mq.ese.pki.AbstractKeyStoreAccess", "AbstractKeyStoreAccess(KeyStoreConfig)", "keyStoreProvider: ", this.keyStoreProvider);
                global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "com.ibm.mq.ese.pki.AbstractKeyStoreAccess", "AbstractKeyStoreAccess(KeyStoreConfig)", "credentialAlias: ", this.credentialAlias);
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.pki.AbstractKeyStoreAccess", "AbstractKeyStoreAccess(KeyStoreConfig)");
            }
        }

        // Only the first key store given is kept. Later calls are ignored while a handle is set.
        public virtual void init(global::java.security.KeyStore ks)
        {
            // A null ks leaves the handle null, so a later init call can still set it.
            if (KeyStoreHandle == null)
            {
                this.KeyStoreHandle = ks;
            }
        }

        // The cipher and key factory both come from keyStoreProvider, and the key comes from
        // credentialAlias with pkeyPassword, so init and setPkeyPass must have run first. Errors
        // thrown inside the try, including the alias and key checks, also pass through the catch
        // at the end of this method.
        public virtual string encryptPassword(char[] plainTextPassword)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.pki.AbstractKeyStoreAccess", "encryptPassword(char[])");
            }
            try
            {
                // The cipher is requested before the key store is touched. An unknown algorithm or
                // provider name therefore fails here and goes to the catch below, before any alias
                // check runs.
                global::javax.crypto.Cipher cipher = global::javax.crypto.Cipher.getInstance("RSA", this.keyStoreProvider);
                // The checks run in order: alias present, then key entry, then key readable. Each
                // failure reports its own localized message with the alias and file.
                if (!this.getKs().containsAlias(this.credentialAlias))
                {
                    global::java.util.HashMap map = new global::java.util.HashMap();
                    // Each error built in this method carries both the alias and the file inserts,
                    // so its message names them even when the failure has nothing to do with the
                    // alias.
                    map.put("AMS_INSERT_CREDENTIAL_ALIAS", this.credentialAlias);
                    map.put("AMS_INSERT_FILENAME", this.keyStoreFile);
                    global::com.ibm.mq.ese.core.AMBIException.EnsureLoaded();
                    throw new global::com.ibm.mq.ese.core.AMBIException(global::com.ibm.mq.ese.nls.AmsErrorMessages.oq, map);
                }
                if (!this.getKs().isKeyEntry(this.credentialAlias))
                {
                    global::java.util.HashMap map2 = new global::java.util.HashMap();
                    map2.put("AMS_INSERT_CREDENTIAL_ALIAS", this.credentialAlias);
                    map2.put("AMS_INSERT_FILENAME", this.keyStoreFile);
                    global::com.ibm.mq.ese.core.AMBIException.EnsureLoaded();
                    throw new global::com.ibm.mq.ese.core.AMBIException(global::com.ibm.mq.ese.nls.AmsErrorMessages.ot, map2);
                }
                // A secret key stored under the alias passes the key entry check but fails this
                // cast. A wrong pkeyPassword makes getKey throw rather than return null, and that
                // exception also lands in the catch below.
                global::java.security.PrivateKey key = (global::java.security.PrivateKey)this.getKs().getKey(this.credentialAlias, this.pkeyPassword);
                if (key == null)
                {
                    global::java.util.HashMap map3 = new global::java.util.HashMap();
                    map3.put("AMS_INSERT_CREDENTIAL_ALIAS", this.credentialAlias);
                    map3.put("AMS_INSERT_FILENAME", this.keyStoreFile);
                    global::com.ibm.mq.ese.core.AMBIException.EnsureLoaded();
                    // A null key here means getKey found no key under an alias already accepted as
                    // a key entry. It is reported with the same message that getPrivateKey uses
                    // for its failures.
                    throw new global::com.ibm.mq.ese.core.AMBIException(global::com.ibm.mq.ese.nls.AmsErrorMessages.nx, map3, new global::java.security.InvalidKeyException("null"));
                }
                global::java.security.KeyFactory instance = global::java.security.KeyFactory.getInstance("RSA", this.keyStoreProvider);
                // The key must be RSA. Any other private key type fails these casts, and an RSA
                // key whose modulus or private exponent comes back null is reported as a key that
                // could not be extracted.
                if ((((global::java.security.interfaces.RSAKey)key).getModulus() == null) || (((global::java.security.interfaces.RSAPrivateKey)key).getPrivateExponent() == null))
                {
                    global::java.util.HashMap map4 = new global::java.util.HashMap();
                    map4.put("AMS_INSERT_CREDENTIAL_ALIAS", this.credentialAlias);
                    map4.put("AMS_INSERT_FILENAME", this.keyStoreFile);
                    global::com.ibm.mq.ese.core.AMBIException.EnsureLoaded();
                    throw new global::com.ibm.mq.ese.core.AMBIException(global::com.ibm.mq.ese.nls.AmsErrorMessages.nx, map4, new global::java.security.InvalidKeyException("Failed to extract the key"));
                }
                global::java.security.spec.RSAPublicKeySpec keySpec = new global::java.security.spec.RSAPublicKeySpec(((global::java.security.interfaces.RSAKey)key).getModulus(), ((global::java.security.interfaces.RSAPrivateKey)key).getPrivateExponent());
                global::java.security.PublicKey key2 = instance.generatePublic(keySpec);
                cipher.init(1, key2);
                // Passwords must be 7-bit ASCII. charsToBytes rejects any other character.
                cipher.update(this.charsToBytes(plainTextPassword));
                cipher.doFinal();
                global::java.io.ByteArrayOutputStream byteArrayOutputStream = new global::java.io.ByteArrayOutputStream();
                throw new java.lang.NoClassDefFoundError("com.ibm.misc.BASE64Encoder");
            }
            catch (global::System.Exception ex)
            {
                // MapException returns null for exceptions that have no Java form, and those are
                // rethrown unchanged. Every other failure is wrapped as a localized error naming
                // the alias and file.
                global::java.lang.Exception ex2 = IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                if (ex2 == null)
                {
                    throw;
                }
                global::java.lang.Exception cause = ex2;
                global::java.util.HashMap map5 = new global::java.util.HashMap();
                map5.put("AMS_INSERT_CREDENTIAL_ALIAS", this.credentialAlias);
                map5.put("AMS_INSERT_FILENAME", this.keyStoreFile);
                global::com.ibm.mq.ese.core.AMBIException.EnsureLoaded();
                throw new global::com.ibm.mq.ese.core.AMBIException(global::com.ibm.mq.ese.nls.AmsErrorMessages.og, map5, cause);
            }
        }

        // Every key store call in this class goes through this method rather than the field, so a
        // subclass override changes the source for all of them. It returns null until init has
        // stored a key store.
        protected internal virtual global::java.security.KeyStore getKs()
        {
            return this.KeyStoreHandle;
        }

        // Matches subject names of the key store's certificates against dns. Results come in alias
        // enumeration order, not in dns order. A null or empty dns returns null. With
        // allMustBeFound set, any unmatched name raises MissingCertificateException. Otherwise
        // only the certificates that were found are returned.
        private global::java.security.cert.X509Certificate[] doGetCertificates(global::java.util.List dns, bool allMustBeFound)
        {
            // dns must be a modifiable list of strings, because matched names are removed from it
            // during the search.
            int mustFindAll = allMustBeFound ? 1 : 0;
            global::java.security.cert.X509Certificate[] array = null;
            // A null dns skips both the search and the final check. So even with allMustBeFound
            // set, no exception is thrown, and the result is null.
            if ((dns != null) && !dns.isEmpty())
            {
                global::java.util.Enumeration enumeration = this.aliases();
                // One slot for each requested name. A name listed twice needs two matching
                // aliases: with dns holding "CN=A" twice and only one alias whose subject is CN=A,
                // one slot is filled and one "CN=A" stays in dns, so with allMustBeFound set the
                // error lists CN=A.
                array = new global::java.security.cert.X509Certificate[dns.size()];
                // The scan stops early once every name has been matched.
                while (enumeration.hasMoreElements() && !dns.isEmpty())
                {
                    // The cast relies on the enumeration yielding alias strings, as
                    // KeyStore.aliases does.
                    object o = enumeration.nextElement();
                    string alias = (string)o;
                    // Aliases without a certificate give null and are skipped. An entry holding a
                    // non-X.509 certificate makes getCertificate throw, which ends the whole
                    // search.
                    global::java.security.cert.X509Certificate certificate = this.getCertificate(alias);
                    if (certificate != null)
                    {
                        // Both names go through X500NameWrapper, so the match does not depend on
                        // the exact string form of the distinguished name.
                        string name = global::java.lang.Object.instancehelper_toString(certificate.getSubjectDN());
                        // The subject wrapper is built once per alias and then compared against
                        // every remaining name.
                        global::com.ibm.mq.ese.core.X500NameWrapper wrapper = new global::com.ibm.mq.ese.core.X500NameWrapper(name);
                        // A fresh wrapper is built for each remaining name on each alias, so the
                        // work grows with the number of aliases times the number of names still
                        // unmatched.
                        for (int i = 0; i < dns.size(); i++)
                        {
                            // The cast to string means dns must hold strings. Any other element
                            // type fails here, partway through the scan.
                            string dnName = (string)dns.get(i);
                            global::com.ibm.mq.ese.core.X500NameWrapper wrapper2 = new global::com.ibm.mq.ese.core.X500NameWrapper(dnName);
                            if (wrapper.isEqual(wrapper2))
                            {
                                // Each match removes one name from dns, so array.Length -
                                // dns.size() counts the certificates already stored and gives the
                                // next free slot. With three names, the first match goes to slot 0
                                // while dns still holds three, and the second to slot 1 while it
                                // holds two.
                                array[-(dns.size() - array.Length)] = certificate;
                                // This removes the name from the caller's list, so after the call
                                // the list holds only the names that were not found. Removing the
                                // name also stops a second alias with the same subject from
                                // filling another slot.
                                dns.remove(i);
                                // Stopping here means one certificate fills at most one slot. It
                                // also keeps the loop from reading on with an index that the
                                // removal has shifted by one.
                                break;
                            }
                        }
                    }
                }
            }
            // dns now holds only the unmatched names, and these are listed in the error.
            if ((mustFindAll != 0) && (dns != null) && !dns.isEmpty())
            {
                global::java.util.HashMap map = new global::java.util.HashMap();
                map.put("AMS_INSERT_RECIPIENTS_NAMES", global::com.ibm.mq.ese.util.TraceUtil.objectsAsString(dns.toArray()));
                global::com.ibm.mq.ese.pki.MissingCertificateException.EnsureLoaded();
                throw new global::com.ibm.mq.ese.pki.MissingCertificateException(global::com.ibm.mq.ese.nls.AmsErrorMessages.RECIPIENT_CERTIFICATES_MISSING, map);
            }
            // Filled slots always form a prefix, so any nulls are at the end. With 3 names and 2
            // found, this returns a 2-element array.
            if ((mustFindAll == 0) && (array != null))
            {
                // Only the partial-result mode compacts the array. With allMustBeFound set,
                // reaching this point means every slot was filled.
                int missing = 0;
                for (int j = 0; j < array.Length; j++)
                {
                    if (array[j] == null)
                    {
                        missing++;
                    }
                }
                // When no name is found, every slot is null and the result is an empty array, not
                // null. Null is returned only for a null or empty dns.
                if (missing > 0)
                {
                    global::java.security.cert.X509Certificate[] array2 = array;
                    // The new length is the number of certificates found. For example, four names
                    // with one match give missing = 3 and a one-element array.
                    array = new global::java.security.cert.X509Certificate[array2.Length - missing];
                    int index = 0;
                    for (int k = 0; k < array2.Length; k++)
                    {
                        // Non-null entries are copied in scan order, so the order in which aliases
                        // were enumerated is kept in the shorter array.
                        if ((array2[k] != null) && (index < array.Length))
                        {
                            global::java.security.cert.X509Certificate[] target = array;
                            int position = index;
                            index++;
                            target[position] = array2[k];
                        }
                    }
                }
            }
            return array;
        }
        
        // Unlike the other lookups, a KeyStoreException here becomes a ConfigException that
        // carries only the file name, since no alias is involved.
        public virtual global::java.util.Enumeration aliases()
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.pki.AbstractKeyStoreAccess", "aliases()");
            }
            global::java.util.Enumeration result;
            try
            {
                // Only KeyStoreException is wrapped here, so other exceptions from the key store
                // reach the caller as they are.
                result = this.getKs().aliases();
            }
            catch (global::java.security.KeyStoreException ex)
            {
                global::java.security.KeyStoreException cause = IKVM.Runtime.ByteCodeHelper.MapException<global::java.security.KeyStoreException>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.NoRemapping);
                global::java.util.HashMap map = new global::java.util.HashMap();
                map.put("AMS_INSERT_FILENAME", this.keyStoreFile);
                global::com.ibm.mq.ese.config.ConfigException.EnsureLoaded();
                throw new global::com.ibm.mq.ese.config.ConfigException(global::com.ibm.mq.ese.nls.AmsErrorMessages.nz, map, cause);
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.pki.AbstractKeyStoreAccess", "aliases()");
            }
            return result;
        }

        // Returns null when the alias is missing or holds no certificate, as
        // KeyStore.getCertificate does. doGetCertificates relies on this null to skip such
        // aliases.
        public virtual global::java.security.cert.X509Certificate getCertificate(string alias)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.pki.AbstractKeyStoreAccess", "getCertificate(String)", new object[]
                {
                    alias
                });
            }
            global::java.security.cert.X509Certificate result;
            try
            {
                // A non-X.509 certificate under this alias makes the cast fail.
                result = (global::java.security.cert.X509Certificate)this.getKs().getCertificate(alias);
            }
            catch (global::java.security.KeyStoreException ex)
            {
                // Only a KeyStoreException is caught here, so the cast failure mentioned above
                // reaches the caller unwrapped.
                global::java.security.KeyStoreException cause = IKVM.Runtime.ByteCodeHelper.MapException<global::java.security.KeyStoreException>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.NoRemapping);
                global::java.util.HashMap map = new global::java.util.HashMap();
                map.put("AMS_INSERT_CREDENTIAL_ALIAS", alias);
                map.put("AMS_INSERT_FILENAME", this.keyStoreFile);
                global::com.ibm.mq.ese.core.AMBIException.EnsureLoaded();
                throw new global::com.ibm.mq.ese.core.AMBIException(global::com.ibm.mq.ese.nls.AmsErrorMessages.nu, map, cause);
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.pki.AbstractKeyStoreAccess", "getCertificate(String)");
            }
            return result;
        }

        // A missing alias, or an alias that is not a key entry, returns null rather than throwing.
        // Every thrown exception, including the cast failure for a secret key entry or an
        // unrecoverable key, is reported with the same message.
        public virtual global::java.security.PrivateKey getPrivateKey(string alias)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.pki.AbstractKeyStoreAccess", "getPrivateKey(String)", new object[]
                {
                    alias
                });
            }
            global::java.security.PrivateKey result;
            try
            {
                // The stored private key password is used, so this returns null or fails if
                // setPkeyPass has not supplied it.
                result = (global::java.security.PrivateKey)this.getKs().getKey(alias, this.pkeyPassword);
            }
            catch (global::System.Exception ex)
            {
                global::java.lang.Exception ex2 = IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                if (ex2 == null)
                {
                    throw;
                }
                global::java.lang.Exception cause = ex2;
                global::java.util.HashMap map = new global::java.util.HashMap();
                map.put("AMS_INSERT_CREDENTIAL_ALIAS", alias);
                map.put("AMS_INSERT_FILENAME", this.keyStoreFile);
                global::com.ibm.mq.ese.core.AMBIException.EnsureLoaded();
                throw new global::com.ibm.mq.ese.core.AMBIException(global::com.ibm.mq.ese.nls.AmsErrorMessages.nx, map, cause);
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.pki.AbstractKeyStoreAccess", "getPrivateKey(String)");
            }
            return result;
        }

        // Same lookup and error handling as getPrivateKey(String), but the caller supplies the
        // password as a string on each call.
        public virtual global::java.security.PrivateKey getPrivateKey(string alias, string password)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                // Only the alias is traced. The password stays out of the trace entry.
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.pki.AbstractKeyStoreAccess", "getPrivateKey(String, String)", new object[]
                {
                    alias
                });
            }
            global::java.security.PrivateKey result;
            try
            {
                // The supplied password is used instead of the stored one.
                result = (global::java.security.PrivateKey)this.getKs().getKey(alias, global::java.lang.String.instancehelper_toCharArray(password));
            }
            catch (global::System.Exception ex)
            {
                global::java.lang.Exception ex2 = IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                if (ex2 == null)
                {
                    throw;
                }
                global::java.lang.Exception cause = ex2;
                global::java.util.HashMap map = new global::java.util.HashMap();
                map.put("AMS_INSERT_CREDENTIAL_ALIAS", alias);
                map.put("AMS_INSERT_FILENAME", this.keyStoreFile);
                global::com.ibm.mq.ese.core.AMBIException.EnsureLoaded();
                throw new global::com.ibm.mq.ese.core.AMBIException(global::com.ibm.mq.ese.nls.AmsErrorMessages.nx, map, cause);
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.pki.AbstractKeyStoreAccess", "getPrivateKey(String, String)");
            }
            return result;
        }

        // A KeyStoreException from a key store that is not loaded comes back as a localized error,
        // not as false. Callers can treat false as a real absence of the alias.
        public virtual bool containsAlias(string alias)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.pki.AbstractKeyStoreAccess", "containsAlias(String)", new object[]
                {
                    alias
                });
            }
            bool result;
            try
            {
                result = this.getKs().containsAlias(alias);
            }
            catch (global::System.Exception ex)
            {
                global::java.lang.Exception ex2 = IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                if (ex2 == null)
                {
                    throw;
                }
                global::java.lang.Exception cause = ex2;
                global::java.util.HashMap map = new global::java.util.HashMap();
                map.put("AMS_INSERT_CREDENTIAL_ALIAS", alias);
                map.put("AMS_INSERT_FILENAME", this.keyStoreFile);
                global::com.ibm.mq.ese.core.AMBIException.EnsureLoaded();
                throw new global::com.ibm.mq.ese.core.AMBIException(global::com.ibm.mq.ese.nls.AmsErrorMessages.oa, map, cause);
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.pki.AbstractKeyStoreAccess", "containsAlias(String)", new object[]
                {
                    global::java.lang.Boolean.valueOf(result)
                });
            }
            return result;
        }

        // Returns null when the alias is missing or is not a key entry, since
        // KeyStore.getCertificateChain only returns chains for key entries.
        public virtual global::java.security.cert.Certificate[] getCertificateChain(string alias)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.pki.AbstractKeyStoreAccess", "getCertificateChain(String)", new object[]
                {
                    alias
                });
            }
            global::java.security.cert.Certificate[] result;
            try
            {
                result = this.getKs().getCertificateChain(alias);
            }
            catch (global::System.Exception ex)
            {
                global::java.lang.Exception ex2 = IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                if (ex2 == null)
                {
                    throw;
                }
                global::java.lang.Exception cause = ex2;
                global::java.util.HashMap map = new global::java.util.HashMap();
                map.put("AMS_INSERT_CREDENTIAL_ALIAS", alias);
                map.put("AMS_INSERT_FILENAME", this.keyStoreFile);
                global::com.ibm.mq.ese.core.AMBIException.EnsureLoaded();
                throw new global::com.ibm.mq.ese.core.AMBIException(global::com.ibm.mq.ese.nls.AmsErrorMessages.ob, map, cause);
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.pki.AbstractKeyStoreAccess", "getCertificateChain(String)");
            }
            return result;
        }

        public virtual bool isCertificateEntry(string alias)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.pki.AbstractKeyStoreAccess", "isCertificateEntry(String)", new object[]
                {
                    alias
                });
            }
            bool result;
            try
            {
                // True only for trusted certificate entries. A private key entry with its own
                // chain gives false here, even though getCertificate finds its certificate.
                result = this.getKs().isCertificateEntry(alias);
            }
            catch (global::System.Exception ex)
            {
                global::java.lang.Exception ex2 = IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                if (ex2 == null)
                {
                    throw;
                }
                global::java.lang.Exception cause = ex2;
                global::java.util.HashMap map = new global::java.util.HashMap();
                map.put("AMS_INSERT_CREDENTIAL_ALIAS", alias);
                map.put("AMS_INSERT_FILENAME", this.keyStoreFile);
                global::com.ibm.mq.ese.core.AMBIException.EnsureLoaded();
                // Certificate-entry and key-entry checks report the same message.
                throw new global::com.ibm.mq.ese.core.AMBIException(global::com.ibm.mq.ese.nls.AmsErrorMessages.oc, map, cause);
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.pki.AbstractKeyStoreAccess", "isCertificateEntry(String)", new object[]
                {
                    global::java.lang.Boolean.valueOf(result)
                });
            }
            return result;
        }

        public virtual bool isKeyEntry(string alias)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.pki.AbstractKeyStoreAccess", "isKeyEntry(String)", new object[]
                {
                    alias
                });
            }
            bool result;
            try
            {
                // True for private key and secret key entries, so a true result alone does not
                // guarantee that getPrivateKey's cast will succeed.
                result = this.getKs().isKeyEntry(alias);
            }
            catch (global::System.Exception ex)
            {
                global::java.lang.Exception ex2 = IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                if (ex2 == null)
                {
                    throw;
                }
                global::java.lang.Exception cause = ex2;
                global::java.util.HashMap map = new global::java.util.HashMap();
                map.put("AMS_INSERT_CREDENTIAL_ALIAS", alias);
                map.put("AMS_INSERT_FILENAME", this.keyStoreFile);
                global::com.ibm.mq.ese.core.AMBIException.EnsureLoaded();
                throw new global::com.ibm.mq.ese.core.AMBIException(global::com.ibm.mq.ese.nls.AmsErrorMessages.oc, map, cause);
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.pki.AbstractKeyStoreAccess", "isKeyEntry(String)", new object[]
                {
                    global::java.lang.Boolean.valueOf(result)
                });
            }
            return result;
        }

        // Reads the type from the key store object, not the configured keyStoreType shown by
        // toString. Nothing checks that the two agree.
        public virtual string getType()
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.pki.AbstractKeyStoreAccess", "getType()");
            }
            // Failures here are not wrapped in a localized error.
            string type = this.getKs().getType();
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.pki.AbstractKeyStoreAccess", "getType()", new object[]
                {
                    type
                });
            }
            return type;
        }

        public virtual global::java.security.cert.X509Certificate[] getCertificates(global::java.util.List dns, bool all)
        {
            // all is passed through unchanged. When true, any name left unmatched raises
            // MissingCertificateException. When false, the certificates found are returned.
            int allFlag = all ? 1 : 0;
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                // Neither the requested names nor the certificates found are written to the trace,
                // only entry and exit.
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.pki.AbstractKeyStoreAccess", "getCertificates(List, boolean)");
            }
            global::java.security.cert.X509Certificate[] result = this.doGetCertificates(dns, allFlag != 0);
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.pki.AbstractKeyStoreAccess", "getCertificates(List, boolean)");
            }
            return result;
        }

        public override string toString()
        {
            global::java.lang.StringBuffer stringBuffer = new global::java.lang.StringBuffer();
            // Output has the form type/provider/file, for example "JKS/SUN/keys.jks". A null type
            // or provider appears as "null", and a null file leaves the trailing slash.
            stringBuffer.append(this.keyStoreType).append('/').append(this.keyStoreProvider).append('/');
            if (this.keyStoreFile != null)
            {
                stringBuffer.append(this.keyStoreFile);
            }
            return stringBuffer.toString();
        }

        // Returns the configured provider name held since construction. It is not read back from
        // the key store object.
        public virtual string getProvider()
        {
            return this.keyStoreProvider;
        }

        protected internal virtual void setPkeyPass(global::com.ibm.mq.ese.config.KeyStoreConfig keyStoreConfig)
        {
            // A null config password leaves pkeyPassword unchanged. Otherwise the chars are
            // copied, so clearing the config's array later does not affect this one.
            if (keyStoreConfig.getPrivKeyPassword() != null)
            {
                // The copy has the same length as the source, so no padding is added.
                this.pkeyPassword = new char[keyStoreConfig.getPrivKeyPassword().Length];
                Array.Copy(keyStoreConfig.getPrivKeyPassword(), 0, this.pkeyPassword, 0, this.pkeyPassword.Length);
            }
        }

        // Hashing uses keyStoreFile alone, so equal hashes are shared by all instances with the
        // same path.
        public override int hashCode()
        {
            // keyStoreFile is set in the constructor and not reassigned elsewhere in this class,
            // so the hash stays stable while the object sits in a hash set.
            return global::java.lang.String.instancehelper_hashCode(this.keyStoreFile);
        }

        public override bool equals(object obj)
        {
            // Any subclass instance with the same path compares equal, even if its type, provider,
            // alias or key store handle differs. This matches hashCode, so equal objects share a
            // hash.
            return (obj is global::com.ibm.mq.ese.pki.AbstractKeyStoreAccess) && global::java.lang.String.instancehelper_equals(this.keyStoreFile, ((global::com.ibm.mq.ese.pki.AbstractKeyStoreAccess)obj).keyStoreFile);
        }

        public virtual char[] decryptPassword(string encryptedPassword)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.pki.AbstractKeyStoreAccess", "decryptPassword(String encryptedPassword)");
            }
            try
            {
                throw new java.lang.NoClassDefFoundError("com.ibm.misc.BASE64Decoder");
            }
            catch (global::System.Exception ex)
            {
                global::java.lang.Exception ex2 = IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                if (ex2 == null)
                {
                    throw;
                }
                global::java.lang.Exception cause = ex2;
                global::java.util.HashMap map = new global::java.util.HashMap();
                map.put("AMS_INSERT_CREDENTIAL_ALIAS", this.credentialAlias);
                map.put("AMS_INSERT_FILENAME", this.keyStoreFile);
                global::com.ibm.mq.ese.core.AMBIException.EnsureLoaded();
                throw new global::com.ibm.mq.ese.core.AMBIException(global::com.ibm.mq.ese.nls.AmsErrorMessages.oh, map, cause);
            }
        }

        // Each char maps to one byte. Any char above 0x7F throws, so no multi-byte encoding can
        // occur.
        private byte[] charsToBytes(char[] chars)
        {
            // The result has exactly one byte per char, so a password of n chars gives n bytes.
            byte[] array = new byte[chars.Length];
            for (int i = 0; i < chars.Length; i++)
            {
                if (chars[i] > '\u007f')
                {
                    global::com.ibm.mq.ese.core.AMBIException.EnsureLoaded();
                    throw new global::com.ibm.mq.ese.core.AMBIException(global::com.ibm.mq.ese.nls.AmsErrorMessages.NON_ASCII_PASSWORD);
                }
                // The char is at most 0x7F here, so the cast keeps its code. For example, 'A'
                // (0x41) becomes the byte 65.
                array[i] = (byte)chars[i];
            }
            return array;
        }

        private char[] bytesToChars(byte[] bytes)
        {
            char[] array = new char[bytes.Length];
            for (int i = 0; i < bytes.Length; i++)
            {
                array[i] = (char)(sbyte)bytes[i];
            }
            return array;
        }

        // Records the source identifier in the trace once, when the type is first used.
        static AbstractKeyStoreAccess()
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.ese.pki.AbstractKeyStoreAccess", "static", "SCCS id", sccsid);
            }
        }
    }
}
