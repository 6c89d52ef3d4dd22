using System;
using com.ibm.mq.jmqi.@internal;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jmqi.system
{
     ///<remarks>
     /// Describes a codepage we recognize.  This is loosely based on the approach we use for also identifying
     /// "encodings".
    /// 
     /// This combines details of:<ul>
     ///  <li>Java character set<li>
     ///  <li>CCSID</li>
     /// </ul>
    /// 
    /// </remarks>
    public partial class JmqiCodepage:java.lang.Object
    {
        public const string BUILD_SCCSID = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/system/JmqiCodepage.java";
        public const string BUILD_JVM = "IBM Corporation - 2.3";
        public const string BUILD_DATE = "Tue Nov 13 23:42:10 GMT 2012";
        public const string BUILD_HOST = "build01.example";
        public const string BUILD_CCSIDTBL = "F:/build/p750_P/src/com.ibm.mq.jmqi/src/3rdparty/ccsid.tbl";
        
        private static java.util.Hashtable byCcsid;
        private static java.util.Hashtable byCharset;
        
        ///<summary>
         /// For locking. Do not hold across any operation that is non-trivial!
        ///</summary>
        private static readonly object lock_Renamed;
        
        private const string SJIS_CHARSET_NAME = "SJIS";
        
        ///<summary>The local machine CCSID, as determined by the calling application.</summary>
        public int ccsid;
        
        ///<summary>The object encapsulating the JVM character set.</summary>
        public java.nio.charset.Charset charset = null;
        
        ///<summary>
         /// Character set name used by the JVM.  This would be used to pass to methods
         /// that accept a character set name (either as a String, or as a byte[]).
         /// 
        ///</summary>
        public string charsetId;
        
        ///<summary>
         /// Aliases on that character set as known by the JVM.  Note that alias[0] is supposed
         /// to be the same as charsetId, so we could print charsetAliases[1..length].
         /// 
         /// Warning: charsetAliases[0] and charsetId are *not* guaranteed to be the same.  We occasionally
         /// munge the "charsetId" a bit before handing it back to java code (for example, replacing "SJIS"
         /// with "x-SJIS_0213"). 
        ///</summary>
        public string[] charsetAliases;
        
        ///<summary>The "character space" byte for this character set.</summary>
        public byte spaceByte;
        
        ///<summary>Whether or not this character set uses ASCII characters for the lower 128 chars.</summary>
        public bool isAscii;
        
        
        ///<summary>
         /// For accessing a codepage using a codepage id.
         /// 
         ///</summary>
        ///@param env
        /// 
     ///@param ccsid
        ///<returns>
         /// The JmqiCodepage.  Wacky ccsidString gives null.
        ///</returns>
        public static com.ibm.mq.jmqi.system.JmqiCodepage getJmqiCodepage(JmqiEnvironment env, int ccsid)
        {
            // The numeric lookup is tried first; only when it yields null for 1051 is Latin-1
            // (819) substituted, so a cached 1051 entry always wins over the fallback.
            com.ibm.mq.jmqi.system.JmqiCodepage codepage = com.ibm.mq.jmqi.system.JmqiCodepage.getJmqiCodepageInternal(env, ccsid);
            if (codepage == null && ccsid == 1051)
            // HP-Roman8
            {
                codepage = com.ibm.mq.jmqi.system.JmqiCodepage.getJmqiCodepageInternal(env, 819);
            }
            return codepage;
        }
        
        
        ///<summary>
         /// For accessing a codepage using a Java character set name.
         /// 
         ///</summary>
        ///@param env
        /// 
     ///@param charset
        ///<returns>
         /// The JmqiCodepage.  Wacky ccsidString gives null.
        ///</returns>
        public static com.ibm.mq.jmqi.system.JmqiCodepage getJmqiCodepage(JmqiEnvironment env, string charset)
        {
            // Ensure we try all case variants.
            JmqiCodepage result = com.ibm.mq.jmqi.system.JmqiCodepage.getJmqiCodePageInternal(env, charset);
            if (result == null)
            {
                // Retry order is exact name, then lower case, then upper case, then a decimal
                // ccsid, so "utf-8" and "UTF-8" resolve to the same entry when only one spelling
                // is registered.
                result = com.ibm.mq.jmqi.system.JmqiCodepage.getJmqiCodePageInternal(env, charset.ToLower());  // call self with lower case;
            }
            if (result == null)
            {
                result = com.ibm.mq.jmqi.system.JmqiCodepage.getJmqiCodePageInternal(env, charset.ToUpper());  // call self with upper case;
            }
            // Numeric parsing is the last resort, so a charset name that happens to be all digits
            // is looked up as a name before being treated as a ccsid.
            if (result == null)
            {
                try
                {
                    // Only plain base-10 integers are accepted, for example "1208" becomes ccsid
                    // 1208; any other text is swallowed as NumberFormatException and leaves result
                    // null.
                    int ccsid = java.lang.Integer.parseInt(charset);
                    // call self with CCSID base 10
                    result = com.ibm.mq.jmqi.system.JmqiCodepage.getJmqiCodepageInternal(env, ccsid);
                }
                catch (java.lang.NumberFormatException)
                {
                }
            }
            // The miss is traced but not thrown; callers must handle a null return.
            if (result == null && Trace.isOn)
                Trace.data("com.ibm.mq.jmqi.system.JmqiCodepage", "getJmqiCodepage(JmqiEnvironment,String)", "JmqiCodepage.getJmqiCodepage(" + charset + "): " + "NOT FOUND", null);

            return result;
        }
        
        
        ///<summary>
         /// Trace build details.
         /// 
        ///</summary>
        public static void  traceBuildDetails()
        {
            if (Trace.isOn)
            {
                Trace.data("com.ibm.jmqi.system.JmqiCodepage", "traceBuildDetails()", "JmqiCodepage build details:");
                Trace.data("com.ibm.jmqi.system.JmqiCodepage", "traceBuildDetails()", "BUILD_SCCSID", "" + com.ibm.mq.jmqi.system.JmqiCodepage.BUILD_SCCSID);
                Trace.data("com.ibm.jmqi.system.JmqiCodepage", "traceBuildDetails()", "BUILD_JVM", "" + com.ibm.mq.jmqi.system.JmqiCodepage.BUILD_JVM);
                Trace.data("com.ibm.jmqi.system.JmqiCodepage", "traceBuildDetails()", "BUILD_DATE", "" + com.ibm.mq.jmqi.system.JmqiCodepage.BUILD_DATE);
                Trace.data("com.ibm.jmqi.system.JmqiCodepage", "traceBuildDetails()", "BUILD_HOST", "" + com.ibm.mq.jmqi.system.JmqiCodepage.BUILD_HOST);
                Trace.data("com.ibm.jmqi.system.JmqiCodepage", "traceBuildDetails()", "BUILD_CCSIDTBL", "" + com.ibm.mq.jmqi.system.JmqiCodepage.BUILD_CCSIDTBL);
            }
        }
        
        public override string toString()
        {
            // Produces forms like "819(ISO-8859-1)"; charsetId may be null if the entry never set
            // it.
            return "" + this.ccsid + "(" + this.charsetId + ")";
        }
        
        private static com.ibm.mq.jmqi.system.JmqiCodepage getJmqiCodepageInternal(JmqiEnvironment env, int ccsid)
        {

            bool myTrue = true;
            java.lang.Integer key = new java.lang.Integer(ccsid);
            // A cache miss triggers initializeByCcsid, which is expected to populate byCcsid for
            // this key before the lookup that follows.
            if (!com.ibm.mq.jmqi.system.JmqiCodepage.byCcsid.containsKey(key))
            {
                initializeByCcsid(ccsid);
            }
            // May still be null if initializeByCcsid added no entry; a null result for 932 with
            // the flag set would fail at the charsetId assignment below.
            com.ibm.mq.jmqi.system.JmqiCodepage result = (com.ibm.mq.jmqi.system.JmqiCodepage) com.ibm.mq.jmqi.system.JmqiCodepage.byCcsid.get(key);

            // This is very much a special case. Use *ioCharset SJIS to
            // represent SJIS if 932 comes in. All other CCSIDs are treated
            // exactly as usual.

            if (key.intValue() == 932)
            {
                // Throws if env is null, but only for ccsid 932; other ccsids never touch env
                // here.
                Configuration config = env.getConfiguration();
                // The flag is read from the environment's configuration on every 932 lookup, not
                // once at cache time.
                if (config.getBoolValue(Configuration.CCSID_MAPCCSID932TOSJIS) == myTrue)
                {
                    if (Trace.isOn)
                        Trace.data("com.ibm.mq.jmqi.system.JmqiCodepage", "getJmqiCodepageInternal(JmqiEnvironment,int)", "JmqiCodepage.getJmqiCodepage(" + ccsid + "): " + "mapping 932 to SJIS", null);

                    // This overwrites charsetId on the cached instance itself, so every later
                    // caller asking for 932 sees "SJIS" too, even after the configuration flag is
                    // turned off.
                    result.charsetId = SJIS_CHARSET_NAME;
                }
            }

            if (Trace.isOn)
                Trace.data("com.ibm.mq.jmqi.system.JmqiCodepage", "JmqiCodepage.getJmqiCodepage(" + ccsid + "): " + result + "(cached)", null);

            return result;
        }

        /// <summary>
        /// The tables and lock are created before any lookup, so both getJmqiCodepage overloads can
        /// assume byCcsid is non-null.
        /// </summary>
        static JmqiCodepage()
        {
            {
                byCcsid = new java.util.Hashtable();
            }
            
            {
                byCharset = new java.util.Hashtable();
            }
            {
                lock_Renamed = new java.lang.Object();
            }
            return ;
        }
    }
}
