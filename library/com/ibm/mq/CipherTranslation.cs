/*
 * Translates cipher names between two naming schemes, using a fixed two-row table that the static
 * constructor builds once. Row 0 holds suite names and row 1 holds the matching spec names at the
 * same index. From those pairs the static constructor fills one Hashtable for each direction.
 * toCipherSpec and toCipherSuite each do a single lookup and return null for null input or for a
 * name that is not in the table. Instances hold no state; the constructor only passes the
 * environment to its base and traces.
 */
using java.lang;
using java.util;
using com.ibm.mq.jmqi;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq
{
    internal sealed class CipherTranslation : JmqiObject
    {
        internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/CipherTranslation.java";

        public CipherTranslation() : base(MQSESSION.getJmqiEnv())
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.CipherTranslation", "<init>()");
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.CipherTranslation", "<init>()");
            }
        }

        static CipherTranslation()
        {
            if (Trace.isOn)
            {
                Trace.data("com.ibm.mq.CipherTranslation", "static", "SCCS id", sccsid);
            }
            // Both rows must hold the same number of entries in matching order, because the loops
            // index row 1 by the length of row 0. Each row has 16 entries here.
            cipherTable = new string[][]
            {
                new string[]
                {
                    "SSL_RSA_WITH_DES_CBC_SHA",
                    "SSL_RSA_EXPORT1024_WITH_DES_CBC_SHA",
                    "SSL_RSA_WITH_NULL_MD5",
                    "SSL_RSA_WITH_NULL_SHA",
                    "SSL_RSA_EXPORT_WITH_RC2_CBC_40_MD5",
                    "SSL_RSA_EXPORT1024_WITH_RC4_56_SHA",
                    "SSL_RSA_WITH_RC4_128_MD5",
                    "SSL_RSA_EXPORT_WITH_RC4_40_MD5",
                    "SSL_RSA_WITH_RC4_128_SHA",
                    "SSL_RSA_WITH_3DES_EDE_CBC_SHA",
                    "SSL_RSA_WITH_AES_128_CBC_SHA",
                    "SSL_RSA_WITH_AES_256_CBC_SHA",
                    "SSL_RSA_WITH_DES_CBC_SHA",
                    "SSL_RSA_WITH_3DES_EDE_CBC_SHA",
                    "SSL_RSA_FIPS_WITH_DES_CBC_SHA",
                    "SSL_RSA_FIPS_WITH_3DES_EDE_CBC_SHA"
                },
                new string[]
                {
                    "DES_SHA_EXPORT",
                    "DES_SHA_EXPORT1024",
                    "NULL_MD5",
                    "NULL_SHA",
                    "RC2_MD5_EXPORT",
                    "RC4_56_SHA_EXPORT1024",
                    "RC4_MD5_US",
                    "RC4_MD5_EXPORT",
                    "RC4_SHA_US",
                    "TRIPLE_DES_SHA_US",
                    "TLS_RSA_WITH_AES_128_CBC_SHA",
                    "TLS_RSA_WITH_AES_256_CBC_SHA",
                    "TLS_RSA_WITH_DES_CBC_SHA",
                    "TLS_RSA_WITH_3DES_EDE_CBC_SHA",
                    "FIPS_WITH_DES_CBC_SHA",
                    "FIPS_WITH_3DES_EDE_CBC_SHA"
                }
            };
            cipherSuiteToCipherSpec = new Hashtable();
            if (Trace.isOn)
            {
                Trace.entry("com.ibm.mq.CipherTranslation", "static()");
            }
            // A later pair overwrites an earlier one with the same key. SSL_RSA_WITH_DES_CBC_SHA
            // appears at index 0 and at index 12, so it ends up mapped to
            // TLS_RSA_WITH_DES_CBC_SHA. Likewise SSL_RSA_WITH_3DES_EDE_CBC_SHA (indices 9 and 13)
            // ends up mapped to TLS_RSA_WITH_3DES_EDE_CBC_SHA.
            for (int i = 0; i < cipherTable[0].Length; i++)
            {
                cipherSuiteToCipherSpec.put(cipherTable[0][i], cipherTable[1][i]);
            }
            if (Trace.isOn)
            {
                Trace.exit("com.ibm.mq.CipherTranslation", "static()");
            }
            cipherSpecToCipherSuite = new Hashtable();
            if (Trace.isOn)
            {
                Trace.entry("com.ibm.mq.CipherTranslation", "static()");
            }
            // Every spec name in row 1 is distinct, so both DES_SHA_EXPORT and
            // TLS_RSA_WITH_DES_CBC_SHA translate back to SSL_RSA_WITH_DES_CBC_SHA. A round trip
            // that starts from a spec therefore does not always return the starting name.
            for (int i = 0; i < cipherTable[0].Length; i++)
            {
                cipherSpecToCipherSuite.put(cipherTable[1][i], cipherTable[0][i]);
            }
            if (Trace.isOn)
            {
                Trace.exit("com.ibm.mq.CipherTranslation", "static()");
            }
        }

        internal static string toCipherSpec(string toSuite)
        {
            if (Trace.isOn)
            {
                Trace.entry("com.ibm.mq.CipherTranslation", "toCipherSpec(String)", toSuite);
            }
            // The null check is there because Java's Hashtable rejects null keys. A name that is
            // not in the map comes back from get as null.
            string result = (toSuite == null) ? null : ((string)cipherSuiteToCipherSpec.get(toSuite));
            if (Trace.isOn)
            {
                Trace.exit("com.ibm.mq.CipherTranslation", "toCipherSpec(String)", result);
            }
            return result;
        }

        internal static string toCipherSuite(string toSpec)
        {
            if (Trace.isOn)
            {
                Trace.entry("com.ibm.mq.CipherTranslation", "toCipherSuite(String)", toSpec);
            }
            // Mirrors toCipherSpec, using the reverse map.
            string result = (toSpec == null) ? null : ((string)cipherSpecToCipherSuite.get(toSpec));
            if (Trace.isOn)
            {
                Trace.exit("com.ibm.mq.CipherTranslation", "toCipherSuite(String)", result);
            }
            return result;
        }

        /// <summary>
        /// The source pairs for both maps; only the static constructor reads it.
        /// </summary>
        private static readonly string[][] cipherTable;

        private static Hashtable cipherSuiteToCipherSpec;

        private static Hashtable cipherSpecToCipherSuite;
    }
}
