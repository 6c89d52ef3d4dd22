/*
 * Combines two key-store accessors into one, answering lookups from a primary store and falling
 * back to a secondary store when the primary has no answer. CompositeKeyStoreAccess holds both
 * stores, which are set once in the constructor and must be non-null. Certificate, alias, chain
 * and certificate-entry lookups try the primary first and then the secondary; private keys,
 * key-entry checks, type and provider come from the primary alone. aliases() copies both stores'
 * aliases into one list without duplicates and hands it to AliasEnumerator, which walks it by
 * index. getCertificates merges both stores' certificate arrays, skipping secondary certificates
 * whose subject name is already present, and init and cleanUp pass lifecycle calls on to whichever
 * stores support them.
 */
namespace com.ibm.mq.ese.pki
{
    #pragma warning disable 109

    /// <summary>
    /// Enumeration over a list that aliases() has already built, so later changes to either key
    /// store do not change what an enumeration already handed out will yield.
    /// </summary>
    [global::IKVM.Attributes.InnerClass(null, 0)]
    [global::IKVM.Attributes.Implements(new string[] {
        "java.util.Enumeration"
    })]
    [global::IKVM.Attributes.EnclosingMethod("com.ibm.mq.ese.pki.CompositeKeyStoreAccess", "aliases", "()Ljava.util.Enumeration;")]
    [global::IKVM.Attributes.SourceFile("CompositeKeyStoreAccess.java")]
    [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Super)]
    internal sealed class AliasEnumerator : global::java.lang.Object, global::java.util.Enumeration
    {

        // Index of the next element to return; it starts at 0 and only moves forward. It equals
        // Items.size() once the enumeration is exhausted.
        private int i;

        // The merged alias list from aliases(), with primary aliases first; it is read by index
        // and never modified here.
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Final)]
        internal global::java.util.List Items;

        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Final)]
        internal global::com.ibm.mq.ese.pki.CompositeKeyStoreAccess Owner;

        // Stores the list and starts the cursor at the first element, so a new enumerator always
        // begins from the start of the list.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 89, 246, 58 })]
        internal AliasEnumerator(global::com.ibm.mq.ese.pki.CompositeKeyStoreAccess owner, global::java.util.List items)
            : base()
        {
            Owner = owner;
            Items = items;
            i = 0;
        }

        // Returns the element at the cursor and then advances it. With three items, calls return
        // index 0, 1 and 2 and leave i at 3. A further call passes 3 to Items.get, which is past
        // the end of the list; callers should check hasMoreElements first.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(200)]
        public object nextElement()
        {
            int index = i;
            i = index + 1;
            return Items.get(index);
        }

        // True while the cursor is below the list size. With an empty list this is false at once,
        // so a caller looping on it never calls nextElement.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(204)]
        public bool hasMoreElements()
        {
            return i < Items.size();
        }
    }

    /// <summary>
    /// Key store access that presents a primary and a secondary store as one. Each lookup decides
    /// separately whether the secondary store is consulted, so a reader should check each method
    /// rather than assume a uniform fallback rule.
    /// </summary>
    [global::IKVM.Attributes.Implements(new string[] {
        "com.ibm.mq.ese.core.KeyStoreAccess",
        "com.ibm.mq.ese.core.Lifecycle"
    })]
    public class CompositeKeyStoreAccess : global::java.lang.Object, global::com.ibm.mq.ese.core.KeyStoreAccess, global::com.ibm.mq.ese.core.Lifecycle
    {
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82, " + "5724-Z94 (c) Copyright IBM Corp. 2010, 2011, 2012 All Rights Reserved. US Government " + "Users Restricted Rights - Use, duplication or disclosure restricted by GSA " + "ADP Schedule Contract with IBM Corp.";

        // Identifier written to trace by the static constructor when the class is first
        // initialised and tracing is on.
        public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/pki/CompositeKeyStoreAccess.java";

        // Store consulted first by every lookup, and the only store used for private keys,
        // key-entry checks, type and provider.
        private com.ibm.mq.ese.core.KeyStoreAccess primary;

        // Fallback store, consulted only when the primary gives no usable answer or, in aliases(),
        // to add names the primary lacks.
        private com.ibm.mq.ese.core.KeyStoreAccess secondary;

        // Empty static hook; calling it has no effect beyond running the static constructor if the
        // class is not yet initialised.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public static void Initialize()
        {
        }

        // Exposes the primary store as passed to the constructor; the secondary store has no
        // matching getter here.
        public virtual global::com.ibm.mq.ese.core.KeyStoreAccess getPrimaryKeyStore()
        {
            return primary;
        }

        // Reports whether any certificate in the list has the same subject distinguished name as
        // the given certificate. It wraps each subject name in X500NameWrapper and compares with
        // isEqual, rather than comparing the name strings directly. getCertificates uses it to
        // keep a secondary certificate out of the merged result when a certificate with that
        // subject is already there.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "com.ibm.mq.ese.core.AMBIException" })]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 19, 150, 111, 108, 150, 105, 130, 98 })]
        private bool containsDN(global::java.util.List certificates, global::java.security.cert.X509Certificate certificate)
        {
            // EnsureInitialized is called before each X500NameWrapper is built, both here and
            // inside the loop.
            global::com.ibm.mq.ese.core.X500NameWrapper.EnsureInitialized();
            global::com.ibm.mq.ese.core.X500NameWrapper name = new global::com.ibm.mq.ese.core.X500NameWrapper(certificate.getSubjectDN().getName());
            global::java.util.Iterator iterator = certificates.iterator();
            // Linear scan that returns on the first match; with an empty list the loop ends at
            // once and the result is false.
            while (true)
            {
                if (!iterator.hasNext())
                {
                    break;
                }
                global::java.security.cert.X509Certificate current = (global::java.security.cert.X509Certificate)iterator.next();
                global::com.ibm.mq.ese.core.X500NameWrapper.EnsureInitialized();
                global::com.ibm.mq.ese.core.X500NameWrapper currentName = new global::com.ibm.mq.ese.core.X500NameWrapper(current.getSubjectDN().getName());
                // Match is decided by the wrapper's isEqual, not by object identity, so two
                // distinct certificate objects with equal subject names count as the same.
                if (name.isEqual(currentName))
                {
                    return true;
                }
            }
            return false;
        }

        // Takes both stores and rejects a null for either with IllegalArgumentException, which
        // lets every other method call primary and secondary without null checks.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 28, 104, 103, 208, 99, 144, 99, 144, 103, 135, 103, 178 })]
        public CompositeKeyStoreAccess(global::com.ibm.mq.ese.core.KeyStoreAccess primary, global::com.ibm.mq.ese.core.KeyStoreAccess secondary)
            : base()
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.pki.CompositeKeyStoreAccess", "CompositeKeyStoreAccess(KeyStoreAccess, KeyStoreAccess)");
            }
            // Checked in order, so when both arguments are null the message names the primary.
            if (primary == null)
            {
                string b = "primary is null";
                throw new global::java.lang.IllegalArgumentException(b);
            }
            if (secondary == null)
            {
                string c = "secondary is null";
                throw new global::java.lang.IllegalArgumentException(c);
            }
            this.primary = primary;
            this.secondary = secondary;
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.pki.CompositeKeyStoreAccess", "CompositeKeyStoreAccess(KeyStoreAccess, KeyStoreAccess)");
            }
        }

        // Returns the primary store's certificate for the alias and asks the secondary only when
        // the primary returns null. If both stores hold the alias, the secondary's certificate is
        // never seen. When neither has it, the result is whatever the secondary returned.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "com.ibm.mq.ese.core.AMBIException" })]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 58, 103, 218, 109, 99, 173, 103, 176 })]
        public virtual global::java.security.cert.X509Certificate getCertificate(string alias)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.pki.CompositeKeyStoreAccess", "getCertificate(String)", new object[] { alias });
            }
            global::java.security.cert.X509Certificate certificate = primary.getCertificate(alias);
            if (certificate == null)
            {
                certificate = secondary.getCertificate(alias);
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.pki.CompositeKeyStoreAccess", "getCertificate(String)");
            }
            return certificate;
        }

        // Reads the private key from the primary store only; a key held only in the secondary
        // store is not returned by this method.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "com.ibm.mq.ese.core.AMBIException" })]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 83, 103, 218, 141, 103, 176 })]
        public virtual global::java.security.PrivateKey getPrivateKey(string alias)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.pki.CompositeKeyStoreAccess", "getPrivateKey(String)", new object[] { alias });
            }
            global::java.security.PrivateKey key = primary.getPrivateKey(alias);
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.pki.CompositeKeyStoreAccess", "getPrivateKey(String)");
            }
            return key;
        }

        // Same primary-only lookup, using the supplied password.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "com.ibm.mq.ese.core.AMBIException" })]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 107, 103, 218, 142, 103, 186 })]
        public virtual global::java.security.PrivateKey getPrivateKey(string alias, string pass)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                // The trace entry records only the alias, so the password does not reach the trace
                // output.
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.pki.CompositeKeyStoreAccess", "getPrivateKey(String, String)", new object[] { alias });
            }
            global::java.security.PrivateKey key = primary.getPrivateKey(alias, pass);
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.pki.CompositeKeyStoreAccess", "getPrivateKey(String, String)", new object[] { alias });
            }
            return key;
        }

        // Builds a fresh list of all aliases from both stores, primary first, and returns an
        // AliasEnumerator over it.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "com.ibm.mq.ese.core.AMBIException" })]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 65, 103, 208, 102, 108, 104, 109, 98, 108, 104, 103, 105, 136, 98, 233, 76, 103, 176 })]
        public virtual global::java.util.Enumeration aliases()
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.pki.CompositeKeyStoreAccess", "aliases()");
            }
            // A new list per call, so each returned enumeration is independent of the others.
            global::java.util.LinkedList allAliases = new global::java.util.LinkedList();
            global::java.util.Enumeration primaryAliases = primary.aliases();
            // Primary aliases are added without any duplicate check, in the order the primary
            // enumerates them.
            while (primaryAliases.hasMoreElements())
            {
                ((global::java.util.List)allAliases).add(primaryAliases.nextElement());
            }
            // Secondary aliases are appended only when not already present. For example, primary
            // {a, b} and secondary {b, c} yield a, b, c.
            global::java.util.Enumeration secondaryAliases = secondary.aliases();
            while (secondaryAliases.hasMoreElements())
            {
                object alias = secondaryAliases.nextElement();
                // contains scans the list for each secondary alias, so the cost grows with the
                // product of the two alias counts.
                if (!((global::java.util.List)allAliases).contains(alias))
                {
                    ((global::java.util.List)allAliases).add(alias);
                }
            }
            // The list is handed over as it stands; nothing in this method touches it afterwards.
            global::com.ibm.mq.ese.pki.AliasEnumerator result = new global::com.ibm.mq.ese.pki.AliasEnumerator(this, allAliases);
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.pki.CompositeKeyStoreAccess", "aliases()");
            }
            return result;
        }

        // True if either store has the alias; the secondary is asked only when the primary says
        // no.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "com.ibm.mq.ese.core.AMBIException" })]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 109, 103, 218, 109, 99, 173, 103, 176 })]
        public virtual bool containsAlias(string alias)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.pki.CompositeKeyStoreAccess", "containsAlias(String)", new object[] { alias });
            }
            bool contains = primary.containsAlias(alias);
            if (!contains)
            {
                contains = secondary.containsAlias(alias);
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.pki.CompositeKeyStoreAccess", "containsAlias(String)");
            }
            return contains;
        }

        // Returns the primary's chain for the alias, and falls back to the secondary's chain when
        // the primary gives null or an empty array. The secondary's answer is returned as is, so
        // it may also be null or empty.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "com.ibm.mq.ese.core.AMBIException" })]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 135, 103, 218, 109, 103, 175, 103, 176 })]
        public virtual global::java.security.cert.Certificate[] getCertificateChain(string alias)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.pki.CompositeKeyStoreAccess", "getCertificateChain(String)", new object[] { alias });
            }
            global::java.security.cert.Certificate[] chain = primary.getCertificateChain(alias);
            // An empty array is treated the same as null, so a zero-length chain from the primary
            // never hides a chain held in the secondary.
            if (chain == null || chain.Length == 0)
            {
                return secondary.getCertificateChain(alias);
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.pki.CompositeKeyStoreAccess", "getCertificateChain(String)");
            }
            return chain;
        }

        // Reports the primary store's type; the secondary's type is not considered.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 158, 103, 208, 140, 103, 176 })]
        public virtual string getType()
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.pki.CompositeKeyStoreAccess", "getType()");
            }
            string type = primary.getType();
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.pki.CompositeKeyStoreAccess", "getType()");
            }
            return type;
        }

        // True if either store reports the alias as a certificate entry.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "com.ibm.mq.ese.core.AMBIException" })]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 179, 103, 218, 191, 2, 103, 186 })]
        public virtual bool isCertificateEntry(string alias)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.pki.CompositeKeyStoreAccess", "isCertificateEntry(String)", new object[] { alias });
            }
            // The || short-circuits, so the secondary is queried only when the primary returns
            // false.
            bool isEntry = primary.isCertificateEntry(alias) || secondary.isCertificateEntry(alias);
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.pki.CompositeKeyStoreAccess", "isCertificateEntry(String)", new object[] { alias });
            }
            return isEntry;
        }

        // Asks the primary store only, so an alias that is a key entry only in the secondary store
        // gives false.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "com.ibm.mq.ese.core.AMBIException" })]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 200, 103, 218, 141, 103, 191, 0 })]
        public virtual bool isKeyEntry(string alias)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.pki.CompositeKeyStoreAccess", "isKeyEntry(String)", new object[] { alias });
            }
            bool isEntry = primary.isKeyEntry(alias);
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.pki.CompositeKeyStoreAccess", "isKeyEntry(String)", new object[] { global::java.lang.Boolean.valueOf(isEntry) });
            }
            return isEntry;
        }

        // Collects certificates for the requested distinguished names from both stores. The
        // primary is asked first with all set to false; if its count differs from the number of
        // names, the secondary is asked too and its certificates are added unless one with the
        // same subject is already in the list. When all is true, a result with fewer certificates
        // than names raises MissingCertificateException. For example, three names, two from the
        // primary and two from the secondary with one shared subject, gives three certificates.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "com.ibm.mq.ese.core.AMBIException" })]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 60, 162, 103, 208, 134, 107, 99, 102, 119, 113, 135, 199, 104, 111, 103, 159, 15, 183, 100, 136, 110, 106, 111, 103, 159, 15, 183, 106, 110, 12, 232, 71, 189, 103, 176 })]
        public virtual global::java.security.cert.X509Certificate[] getCertificates(global::java.util.List dns, bool all)
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.pki.CompositeKeyStoreAccess", "getCertificates(List, boolean)");
            }
            // Ordered list, so the primary's certificates stay ahead of any secondary additions in
            // the returned array.
            global::java.util.LinkedList certificates = new global::java.util.LinkedList();
            // A null or empty name list gets no store lookups at all.
            if (dns == null || dns.size() == 0)
            {
                // With all set, asking for nothing is treated as missing certificates and raises
                // the exception; without it the caller gets an empty array.
                if (all)
                {
                    global::java.util.HashMap inserts = new global::java.util.HashMap();
                    // A null list is reported as an empty array of names, since dns.toArray()
                    // cannot be called on null.
                    inserts.put("AMS_INSERT_RECIPIENTS_NAMES", com.ibm.mq.ese.util.TraceUtil.objectsAsString(dns != null ? dns.toArray() : new object[0]));
                    global::com.ibm.mq.ese.pki.MissingCertificateException.sl();
                    global::com.ibm.mq.ese.pki.MissingCertificateException exception = new global::com.ibm.mq.ese.pki.MissingCertificateException(com.ibm.mq.ese.nls.AmsErrorMessages.RECIPIENT_CERTIFICATES_MISSING, inserts);
                    throw exception;
                }
                // Returned without the trace exit call that the normal path makes.
                return new global::java.security.cert.X509Certificate[0];
            }
            // Number of names asked for; it is the count that the secondary lookup and the final
            // all check compare against.
            int requested = dns.size();
            // Stores are called with all set to false, so a store returns what it has instead of
            // throwing for missing names; the completeness check is done here, across both stores.
            global::java.security.cert.X509Certificate[] primaryCertificates = primary.getCertificates(dns, false);
            string message;
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                message = new global::java.lang.StringBuilder().append("primary keystore contains certificates: ").append(primaryCertificates != null ? global::java.lang.String.valueOf(primaryCertificates.Length) : "<null>").toString();
                global::com.ibm.msg.client.commonservices.trace.Trace.traceInfo(this, "com.ibm.mq.ese.pki.CompositeKeyStoreAccess", "getCertificates(List, boolean)", message, "");
            }
            // A null from the primary is replaced by an empty array, so the code below can always
            // read Length and add the elements.
            if (primaryCertificates == null)
            {
                primaryCertificates = new global::java.security.cert.X509Certificate[0];
            }
            ((global::java.util.List)certificates).addAll(global::java.util.Arrays.asList(primaryCertificates));
            // Only an exact count match skips the secondary. A primary that returns more
            // certificates than names asked for still leads to a secondary lookup.
            if (primaryCertificates.Length != requested)
            {
                // The same full name list goes to the secondary, not just the names the primary
                // failed to cover.
                global::java.security.cert.X509Certificate[] secondaryCertificates = secondary.getCertificates(dns, false);
                string secondaryMessage;
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    secondaryMessage = new global::java.lang.StringBuilder().append("secondary keystore contains certificates: ").append(secondaryCertificates != null ? global::java.lang.String.valueOf(secondaryCertificates.Length) : "<null>").toString();
                    global::com.ibm.msg.client.commonservices.trace.Trace.traceInfo(this, "com.ibm.mq.ese.pki.CompositeKeyStoreAccess", "getCertificates(List, boolean)", secondaryMessage, "");
                }
                if (secondaryCertificates == null)
                {
                    secondaryCertificates = new global::java.security.cert.X509Certificate[0];
                }
                // Each secondary certificate is checked against the growing list, so duplicate
                // subjects within the secondary's own answer are also added only once.
                for (int index = 0; index < secondaryCertificates.Length; index++)
                {
                    if (!containsDN(certificates, secondaryCertificates[index]))
                    {
                        ((global::java.util.List)certificates).add(secondaryCertificates[index]);
                    }
                }
            }
            // The primary's certificates come first, in the order the primary returned them,
            // followed by any secondary additions. When all is true and certificates are still
            // missing after the merge, a MissingCertificateException is thrown.
            if (all && ((global::java.util.List)certificates).size() < requested)
            {
                // Unlike the empty-input case, dns is known to be non-null here, so its names go
                // into the message inserts directly.
                global::java.util.HashMap missingInserts = new global::java.util.HashMap();
                missingInserts.put("AMS_INSERT_RECIPIENTS_NAMES", com.ibm.mq.ese.util.TraceUtil.objectsAsString(dns.toArray()));
                global::com.ibm.mq.ese.pki.MissingCertificateException.sl();
                throw new global::com.ibm.mq.ese.pki.MissingCertificateException(com.ibm.mq.ese.nls.AmsErrorMessages.RECIPIENT_CERTIFICATES_MISSING, missingInserts);
            }
            // Copies the list into a correctly sized array, so the result length equals the number
            // of certificates collected.
            global::java.security.cert.X509Certificate[] result = (global::java.security.cert.X509Certificate[])((global::java.util.List)certificates).toArray(new global::java.security.cert.X509Certificate[((global::java.util.List)certificates).size()]);
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.pki.CompositeKeyStoreAccess", "getCertificates(List, boolean)");
            }
            return result;
        }

        // Returns the primary store's provider; the secondary may use a different one.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(407)]
        public virtual string getProvider()
        {
            return primary.getProvider();
        }

        // Initialises each store that implements Lifecycle, primary first; stores that do not are
        // left alone. An exception from the primary's init stops the secondary from being
        // initialised.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "com.ibm.mq.ese.core.AMBIException" })]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 46, 103, 208, 109, 144, 109, 176, 103, 178 })]
        public virtual void init()
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.pki.CompositeKeyStoreAccess", "init()");
            }
            // A runtime type check, since the constructor accepts any KeyStoreAccess and only some
            // also implement Lifecycle.
            if (primary is global::com.ibm.mq.ese.core.Lifecycle)
            {
                ((global::com.ibm.mq.ese.core.Lifecycle)primary).init();
            }
            if (secondary is global::com.ibm.mq.ese.core.Lifecycle)
            {
                ((global::com.ibm.mq.ese.core.Lifecycle)secondary).init();
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.pki.CompositeKeyStoreAccess", "init()");
            }
        }

        // Same order and type check as init, without trace calls; an exception from the primary's
        // cleanUp leaves the secondary's cleanUp uncalled.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "com.ibm.mq.ese.core.AMBIException" })]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 71, 109, 144, 109, 146 })]
        public virtual void cleanUp()
        {
            if (primary is global::com.ibm.mq.ese.core.Lifecycle)
            {
                ((global::com.ibm.mq.ese.core.Lifecycle)primary).cleanUp();
            }
            if (secondary is global::com.ibm.mq.ese.core.Lifecycle)
            {
                ((global::com.ibm.mq.ese.core.Lifecycle)secondary).cleanUp();
            }
        }

        // Describes both stores with their own string forms and prints <null> for a missing one.
        // The constructor rejects nulls, so that branch would matter only if a field were left
        // unset.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 86, 102, 108, 104, 114, 98, 140, 108, 104, 114, 98, 140 })]
        public override string toString()
        {
            global::java.lang.StringBuffer buffer = new global::java.lang.StringBuffer();
            buffer.append("Primary keystore: ");
            if (primary != null)
            {
                buffer.append(primary.ToString());
            }
            else
            {
                buffer.append("<null>");
            }
            buffer.append(" / secondary keystore: ");
            if (secondary != null)
            {
                buffer.append(secondary.ToString());
            }
            else
            {
                buffer.append("<null>");
            }
            return buffer.toString();
        }

        // Runs once when the class is initialised and, with tracing on, records sccsid.
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 185, 103, 187 })]
        static CompositeKeyStoreAccess()
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.ese.pki.CompositeKeyStoreAccess", "static", "SCCS id", sccsid);
            }
        }
    }
}
