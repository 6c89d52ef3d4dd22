/*
 * Parses a firewall setting string of the form host(startPort,endPort) into a local address and an
 * inclusive port range, stores them in a Hashtable, and later tests a managed connection's bound
 * local address and port against such a table. encodeToObject drives getLocalIP, getStartPort and
 * getEndPort, and each of them reparses the same string on its own; getEndPort falls back to
 * getStartPort when the string has no comma. fuzzyCompare reads the table back through
 * decodeLocalAddress and decodePort, which give null or 0 on failure instead of throwing. Parsing
 * failures reach callers as MQException with completion code MQCC_FAILED. The only mutable state
 * is two static fields set once by the static initializer.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using com.ibm.msg.client.wmq.v6.@base.@internal;

namespace com.ibm.msg.client.wmq.v6.network
{
    /// <summary>
    /// Abstract holder of static helpers with no instance fields, so an instance carries nothing
    /// beyond java.lang.Object.
    /// </summary>
    public abstract class FWHelper : java.lang.Object
    {
        /// <summary>
        /// Class name passed to Trace.traceData; the entry, exit, catchBlock and throwing calls
        /// spell out the fully qualified class name instead.
        /// </summary>
        public const global::System.String CLSNAME = "FWHelper";
        
        internal const String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82" + 
                             "                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights" + 
                             " - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        
        /// <summary>
        /// Identifier string written to trace once by the static initializer when Trace.isOn is
        /// true.
        /// </summary>
        private const global::System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com" + 
                             "/ibm/msg/client/wmq/v6/network/FWHelper.java";
        
        internal static java.io.PrintWriter debug_out;
        
        /// <summary>
        /// Gates the detailed parsing and decoding trace messages, which are emitted only when both
        /// this flag and Trace.isOn are true; entry, exit, catch and error traces need Trace.isOn
        /// alone.
        /// </summary>
        private static bool FW_DEBUG_ENABLED;
        
        /// <summary>
        /// Hashtable keys written by encodeToObject; fuzzyCompare, decodeLocalAddress and
        /// decodePort look entries up with the literal strings "START_PORT", "END_PORT" and "HOST",
        /// so changing a constant's value would stop the lookups from finding what encodeToObject
        /// stored.
        /// </summary>
        public const global::System.String FW_END_PORT = "END_PORT";
        
        /// <summary>
        /// Key for the resolved InetAddress; the entry is absent from the table when getLocalIP
        /// returned null, and readers then treat the address as unrestricted.
        /// </summary>
        public const global::System.String FW_HOST = "HOST";
        
        public const global::System.String FW_OBJECT = "FIREWALL_SETTINGS";
        
        public const global::System.String FW_START_PORT = "START_PORT";
        
        #region Constructors
        
        /// <summary>
        /// Only calls the java.lang.Object constructor; every helper is static, so there is nothing
        /// to set up per instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FWHelper() : 
                base()
        {
        }
        
        #endregion
        
        #region Static Initializer
        
        /// <summary>
        /// Runs once before the class is first used: traces the sccsid when tracing is on, then
        /// clears debug_out and turns the detailed parsing trace off.
        /// </summary>
        static FWHelper()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.v6.network.FWHelper", "static", "SCCS id", sccsid);
            }
            debug_out = null;
            FW_DEBUG_ENABLED = false;
        }
        
        #endregion
        
        #region Static Methods
        
        /// <summary>
        /// Builds a Hashtable describing one setting string. For "myhost(1000,2000)" it holds HOST
        /// set to the address resolved for myhost, START_PORT 1000 and END_PORT 2000; for "myhost"
        /// with no brackets both ports are 0, which fuzzyCompare reads as no port restriction; for
        /// null, HOST comes from getLocalHost and both ports are 0. The result is typed object and
        /// is meant to be passed back to fuzzyCompare.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new String[] { "com.ibm.mq.MQException" })]
        public static object encodeToObject(global::System.String setting)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.wmq.v6.network.FWHelper", "encodeToObject(String)", new object[] {
                                                                                                                                                          setting});
            }
            try
            {
                // A fresh table per call; the three lookups below each parse the whole setting
                // string again, so a malformed string can fail in any one of them and no partial
                // table is returned.
                java.util.Hashtable h = new java.util.Hashtable();
                java.net.InetAddress address = FWHelper.getLocalIP(setting);
                // java.util.Hashtable rejects null values, so HOST is stored only when an address
                // was actually resolved.
                if (address != null)
                {
                    h.put(FW_HOST, address);
                }
                // Ports are boxed as java.lang.Integer because decodePort casts the stored value
                // back to Integer; any other type there would decode as 0.
                h.put(FW_START_PORT, java.lang.Integer.valueOf(FWHelper.getStartPort(setting)));
                // getEndPort falls back to getStartPort when there is no comma, so "(1000)" stores
                // 1000 for both ends and gives a single-port range.
                h.put(FW_END_PORT, java.lang.Integer.valueOf(FWHelper.getEndPort(setting)));
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.network.FWHelper", "encodeToObject(String)", h);
                }
                return h;
            }
            catch (com.ibm.mq.MQException cse)
            {
                // An MQException from the helpers already carries the failure details, so it is
                // only traced and rethrown unchanged.
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.catchBlock("com.ibm.msg.client.wmq.v6.network.FWHelper", "encodeToObject(String)", cse, 1);
                }
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.msg.client.wmq.v6.network.FWHelper", "encodeToObject(String)", cse, 1);
                }
                throw;
            }
            catch (global::System.Exception thrown)
            {
                // Any other exception is mapped to a java.lang.Exception; if mapping yields null
                // the original exception propagates untouched, otherwise it is traced and replaced
                // below.
                java.lang.Exception ex = ByteCodeHelper.MapException<java.lang.Exception>(thrown, ByteCodeHelper.MapFlags.None);
                if (null == ex) throw;
                
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.catchBlock("com.ibm.msg.client.wmq.v6.network.FWHelper", "encodeToObject(String)", ex, 2);
                }
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.traceData(CLSNAME, "Exception occurred during encoding", null);
                }
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.traceData(CLSNAME, ex.toString(), null);
                }
                
                // The replacement gives callers a single exception type; ex is not passed to the
                // new MQException, so the underlying error appears only in trace output.
                com.ibm.mq.MQException m = new com.ibm.mq.MQException(com.ibm.mq.MQException.MQCC_FAILED, 2059, "FWHelper encodeToObject", "MQJE071");
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.msg.client.wmq.v6.network.FWHelper", "encodeToObject(String)", m, 2);
                }
                throw m;
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new String[] { "com.ibm.mq.MQException" })]
        public static java.net.InetAddress getLocalIP(global::System.String setting)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.wmq.v6.network.FWHelper", "getLocalIP(String)", new object[] {
                                                                                                                                                  setting});
            }
            try
            {
                global::System.String setting2;
                int num;
                if (setting != null)
                {
                	// With no '(' the whole string is the host, so "myhost" and "myhost(1,2)" both
                	// give "myhost".
                	num = java.lang.String.instancehelper_indexOf(setting, "(");
                	// indexOf returns -1 when the bracket is absent; substituting the length makes
                	// the substring span the full string.
                	if (-1 == num)
                	{
                		num = java.lang.String.instancehelper_length(setting);
                	}
                	setting2 = java.lang.String.instancehelper_substring(setting, 0, num);
                }
                else
                {
                	setting2 = null;
                }
                
                try
                {
                    // Whitespace-only hosts count as absent; only this emptiness test uses the
                    // trimmed form, and a non-empty host is passed on exactly as cut, spaces
                    // included.
                    if (setting2 != null && 0 == java.lang.String.instancehelper_length(java.lang.String.instancehelper_trim(setting2)))
                    {
                        setting2 = null;
                    }
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn && FW_DEBUG_ENABLED)
                    {
                        com.ibm.msg.client.commonservices.trace.Trace.traceData(CLSNAME, "Attempt to get local ip setting from this string: '" + java.lang.String.valueOf(setting2) + "'", null);
                    }
                    java.net.InetAddress address;
                    // A missing host and the two local spellings share the getLocalHost path;
                    // equalsIgnoreCase makes the match case-insensitive.
                    if (setting2 == null || java.lang.String.instancehelper_equalsIgnoreCase(setting2, "localhost") || java.lang.String.instancehelper_equalsIgnoreCase(setting2, "127.0.0.1"))
                    {
                        address = java.net.InetAddress.getLocalHost();
                    }
                    else
                    {
                        address = java.net.InetAddress.getByName(setting2);
                    }
                    // The null check only chooses the trace message; the address is returned as it
                    // is either way.
                    if (address != null)
                    {
                        if (com.ibm.msg.client.commonservices.trace.Trace.isOn && FW_DEBUG_ENABLED)
                        {
                            com.ibm.msg.client.commonservices.trace.Trace.traceData(CLSNAME, "Parsed local IP setting: " + address.getHostAddress(), null);
                        }
                    }
                    else if (com.ibm.msg.client.commonservices.trace.Trace.isOn && FW_DEBUG_ENABLED)
                    {
                        com.ibm.msg.client.commonservices.trace.Trace.traceData(CLSNAME, "Parsed local IP setting is null", null);
                    }
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.network.FWHelper", "getLocalIP(String)", address);
                    }
                    return address;
                }
                catch (java.io.IOException ioe)
                {
                    // UnknownHostException is an IOException, so an unresolvable host name from
                    // getByName or getLocalHost ends up here and becomes an MQException.
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        com.ibm.msg.client.commonservices.trace.Trace.catchBlock("com.ibm.msg.client.wmq.v6.network.FWHelper", "getLocalIP(String)", ioe, 1);
                    }
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        com.ibm.msg.client.commonservices.trace.Trace.traceData(CLSNAME, "IO Error determining local InetAddress", null);
                    }
                    com.ibm.mq.MQException m = new com.ibm.mq.MQException(com.ibm.mq.MQException.MQCC_FAILED, 2059, "FWHelper getLocalIP", "MQJE071");
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.msg.client.wmq.v6.network.FWHelper", "getLocalIP(String)", m, 1);
                    }
                    throw m;
                }
                catch (global::System.Exception thrown)
                {
                    // Any other mapped Java exception raised during resolution becomes the same
                    // MQException; only the trace point number tells the cases apart.
                    java.lang.Exception ex = ByteCodeHelper.MapException<java.lang.Exception>(thrown, ByteCodeHelper.MapFlags.None);
                    if (null == ex) throw;
                    
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        com.ibm.msg.client.commonservices.trace.Trace.catchBlock("com.ibm.msg.client.wmq.v6.network.FWHelper", "getLocalIP(String)", ex, 2);
                    }
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        com.ibm.msg.client.commonservices.trace.Trace.traceData(CLSNAME, "Error determining local InetAddress", null);
                    }
                    com.ibm.mq.MQException m = new com.ibm.mq.MQException(com.ibm.mq.MQException.MQCC_FAILED, 2059, "FWHelper getLocalIP", "MQJE071");
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.msg.client.wmq.v6.network.FWHelper", "getLocalIP(String)", m, 2);
                    }
                    throw m;
                }
            }
            catch (com.ibm.mq.MQException cse)
            {
                // The inner handlers throw MQException, which this outer handler traces a second
                // time and rethrows unchanged.
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.catchBlock("com.ibm.msg.client.wmq.v6.network.FWHelper", "getLocalIP(String)", cse, 3);
                }
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.msg.client.wmq.v6.network.FWHelper", "getLocalIP(String)", cse, 3);
                }
                throw;
            }
            catch (global::System.Exception thrown)
            {
                // Handles exceptions from the substring step that runs before the inner try, and
                // any non-MQException that escapes the inner handlers.
                java.lang.Exception ex = ByteCodeHelper.MapException<java.lang.Exception>(thrown, ByteCodeHelper.MapFlags.None);
                if (null == ex) throw;
                
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.catchBlock("com.ibm.msg.client.wmq.v6.network.FWHelper", "getLocalIP(String)", ex, 4);
                }
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.traceData(CLSNAME, "Exception occurred", null);
                }
                
                com.ibm.mq.MQException m = new com.ibm.mq.MQException(com.ibm.mq.MQException.MQCC_FAILED, 2059, "FWHelper getLocalIP", "MQJE071");
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.msg.client.wmq.v6.network.FWHelper", "getLocalIP(String)", m, 4);
                }
                throw m;
            }
        }
        
        /// <summary>
        /// Reads the number between '(' and the next ',' or, without a comma, the next ')'.
        /// Examples: "h(1000,2000)" gives 1000, "h(1000)" gives 1000, "h(,2000)" gives 0 because a
        /// blank field counts as 0, and "h" or null gives 0. A '(' with neither ',' nor ')' after
        /// it, a non-numeric field such as "h(abc)", or a negative value such as "h(-5)" throws
        /// MQException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new String[] { "com.ibm.mq.MQException" })]
        public static int getStartPort(global::System.String setting)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.wmq.v6.network.FWHelper", "getStartPort(String)", new object[] {
                                                                                                                                                  setting});
            }
            // num stays 0 and appears only in trace text.
            int num = 0;
            try
            {
                if (setting != null)
                {
                    // No '(' means no port range was given, and 0 is returned instead of an error;
                    // getEndPort then also yields 0, which fuzzyCompare treats as unrestricted.
                    int num2 = java.lang.String.instancehelper_indexOf(setting, "(");
                    if (-1 == num2)
                    {
                        if (com.ibm.msg.client.commonservices.trace.Trace.isOn && FW_DEBUG_ENABLED)
                        {
                            com.ibm.msg.client.commonservices.trace.Trace.traceData(CLSNAME, "No starting bracket specified - default to 0", null);
                        }
                        if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        {
                            com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.network.FWHelper", "getStartPort(String)", java.lang.Integer.valueOf(0), 1);
                        }
                        return 0;
                    }
                    // The search starts at the '(' so a comma in the host part cannot end the
                    // field.
                    int num3 = java.lang.String.instancehelper_indexOf(setting, ",", num2);
                    if (-1 == num3)
                    {
                        // Without a comma the single value runs up to ')', as in "h(1000)";
                        // searching from the '(' keeps an earlier ')' from being used.
                        num3 = java.lang.String.instancehelper_indexOf(setting, ")", num2);
                        if (-1 == num3)
                        {
                            if (com.ibm.msg.client.commonservices.trace.Trace.isOn && FW_DEBUG_ENABLED)
                            {
                                com.ibm.msg.client.commonservices.trace.Trace.traceData(CLSNAME, "Malformed setting string. No comma or closing bracket found - return " + num, null);
                            }
                            com.ibm.mq.MQException mqex = new com.ibm.mq.MQException(com.ibm.mq.MQException.MQCC_FAILED, 2059, "FWHelper getStartPort", "MQJE071");
                            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            {
                                com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.msg.client.wmq.v6.network.FWHelper", "getStartPort(String)", mqex, 1);
                            }
                            throw mqex;
                        }
                    }
                    // num2 + 1 skips the '(' and num3 is exclusive: in "h(1000,2000)" the '(' is
                    // at 1 and the comma at 6, so characters 2 to 5 give "1000".
                    global::System.String text = java.lang.String.instancehelper_substring(setting, num2 + 1, num3);
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn && FW_DEBUG_ENABLED)
                    {
                        com.ibm.msg.client.commonservices.trace.Trace.traceData(CLSNAME, "String form of start port: '" + text + "'", null);
                    }
                    try
                    {
                        // Trimming lets "( 1000 , 2000 )" parse, and an empty field becomes "0" so
                        // "(,2000)" gives a start port of 0.
                        if (text != null)
                        {
                            text = java.lang.String.instancehelper_trim(text);
                        }
                        if (0 == java.lang.String.instancehelper_length(text))
                        {
                            text = "0";
                        }
                        // Integer.valueOf throws NumberFormatException for non-digits or values
                        // beyond int range such as "99999999999"; the generic handler below turns
                        // that into an MQException.
                        int value = java.lang.Integer.valueOf(text).intValue();
                        // Any value from 0 up to Integer.MAX_VALUE passes; only negatives are
                        // rejected here.
                        if (value < 0)
                        {
                            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            {
                                com.ibm.msg.client.commonservices.trace.Trace.traceData(CLSNAME, "Negative port number: " + value, null);
                            }
                            com.ibm.mq.MQException mqex = new com.ibm.mq.MQException(com.ibm.mq.MQException.MQCC_FAILED, 2059, "FWHelper getStartPort", "MQJE071");
                            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            {
                                com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.msg.client.wmq.v6.network.FWHelper", "getStartPort(String)", mqex, 2);
                            }
                            throw mqex;
                        }
                        if (com.ibm.msg.client.commonservices.trace.Trace.isOn && FW_DEBUG_ENABLED)
                        {
                            com.ibm.msg.client.commonservices.trace.Trace.traceData(CLSNAME, "Converted to int successfully: " + value, null);
                        }
                        if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        {
                            com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.network.FWHelper", "getStartPort(String)", java.lang.Integer.valueOf(value), 2);
                        }
                        return value;
                    }
                    catch (com.ibm.mq.MQException cse)
                    {
                        // Catches the negative-port MQException thrown just above, traces it and
                        // rethrows it unchanged; it then passes through the outer MQException
                        // handler as well.
                        if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        {
                            com.ibm.msg.client.commonservices.trace.Trace.catchBlock("com.ibm.msg.client.wmq.v6.network.FWHelper", "getStartPort(String)", cse, 1);
                        }
                        if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        {
                            com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.msg.client.wmq.v6.network.FWHelper", "getStartPort(String)", cse, 3);
                        }
                        throw;
                    }
                    catch (global::System.Exception thrown)
                    {
                        // A NumberFormatException from an unparsable field arrives here and is
                        // replaced by an MQException; the parse error itself reaches only the
                        // trace.
                        java.lang.Exception ex = ByteCodeHelper.MapException<java.lang.Exception>(thrown, ByteCodeHelper.MapFlags.None);
                        if (null == ex) throw;
                        
                        if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        {
                            com.ibm.msg.client.commonservices.trace.Trace.catchBlock("com.ibm.msg.client.wmq.v6.network.FWHelper", "getStartPort(String)", ex, 2);
                        }
                        if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        {
                            com.ibm.msg.client.commonservices.trace.Trace.traceData(CLSNAME, "Exception occurred converting string to int - return " + num, null);
                        }
                        if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        {
                            com.ibm.msg.client.commonservices.trace.Trace.traceData(CLSNAME, ex.toString(), null);
                        }
                        com.ibm.mq.MQException mqex = new com.ibm.mq.MQException(com.ibm.mq.MQException.MQCC_FAILED, 2059, "FWHelper getStartPort", "MQJE071");
                        if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        {
                            com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.msg.client.wmq.v6.network.FWHelper", "getStartPort(String)", mqex, 4);
                        }
                        throw mqex;
                    }
                }
                // Only a null setting reaches this point, because every non-null path above either
                // returns or throws.
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn && FW_DEBUG_ENABLED)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.traceData(CLSNAME, "setting string is null - default to 0", null);
                }
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.network.FWHelper", "getStartPort(String)", java.lang.Integer.valueOf(0), 3);
                }
                return 0;
            }
            catch (com.ibm.mq.MQException cse2)
            {
                // MQExceptions reaching this handler have already been traced by the inner
                // handlers, so one failure is traced at several points before it leaves the
                // method.
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.catchBlock("com.ibm.msg.client.wmq.v6.network.FWHelper", "getStartPort(String)", cse2, 3);
                }
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.msg.client.wmq.v6.network.FWHelper", "getStartPort(String)", cse2, 5);
                }
                throw;
            }
            catch (global::System.Exception thrown)
            {
                // Catches mapped exceptions raised outside the number parse, such as from indexOf
                // or substring, and converts them to the same MQException.
                java.lang.Exception ex = ByteCodeHelper.MapException<java.lang.Exception>(thrown, ByteCodeHelper.MapFlags.None);
                if (null == ex) throw;
                
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.catchBlock("com.ibm.msg.client.wmq.v6.network.FWHelper", "getStartPort(String)", ex, 4);
                }
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.traceData(CLSNAME, "Exception occurred - return " + num, null);
                }
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.traceData(CLSNAME, ex.toString(), null);
                }
                com.ibm.mq.MQException mqex = new com.ibm.mq.MQException(com.ibm.mq.MQException.MQCC_FAILED, 2059, "FWHelper getStartPort", "MQJE071");
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.msg.client.wmq.v6.network.FWHelper", "getStartPort(String)", mqex, 6);
                }
                throw mqex;
            }
        }
        
        /// <summary>
        /// Reads the number between the first ',' and the next ')' after it. Examples:
        /// "h(1000,2000)" gives 2000, "h(1000)" and "h" give what getStartPort returns (1000 and
        /// 0), "h(1000,)" gives 0 from the blank field, and null also defers to getStartPort,
        /// giving 0. A comma with no ')' after it, a non-numeric field or a negative value throws
        /// MQException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new String[] { "com.ibm.mq.MQException" })]
        public static int getEndPort(global::System.String setting)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.wmq.v6.network.FWHelper", "getEndPort(String)", new object[] {
                                                                                                                                                setting});
            }
            int num = 0;
            try
            {
                if (setting != null)
                {
                    int num2 = java.lang.String.instancehelper_indexOf(setting, ",");
                    // Without a comma the setting holds at most one port, so the end of the range
                    // is taken to equal its start.
                    if (-1 == num2)
                    {
                        if (com.ibm.msg.client.commonservices.trace.Trace.isOn && FW_DEBUG_ENABLED)
                        {
                            com.ibm.msg.client.commonservices.trace.Trace.traceData(CLSNAME, "No comma specified - default to getStartPort", null);
                        }
                        // Delegating makes start and end agree, giving a single-port range such as
                        // 1000 to 1000 for "h(1000)"; an MQException from getStartPort passes
                        // through the outer handler unchanged.
                        int num3 = FWHelper.getStartPort(setting);
                        if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        {
                            com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.network.FWHelper", "getEndPort(String)", java.lang.Integer.valueOf(num3), 1);
                        }
                        return num3;
                    }
                    // The ')' is searched for from the comma onward, so the end field is exactly
                    // the text between them.
                    int num4 = java.lang.String.instancehelper_indexOf(setting, ")", num2);
                    if (-1 == num4)
                    {
                        if (com.ibm.msg.client.commonservices.trace.Trace.isOn && FW_DEBUG_ENABLED)
                        {
                            com.ibm.msg.client.commonservices.trace.Trace.traceData(CLSNAME, "Malformed setting string. No closing bracket found - return " + num, null);
                        }
                        com.ibm.mq.MQException mqex = new com.ibm.mq.MQException(com.ibm.mq.MQException.MQCC_FAILED, 2059, "FWHelper getEndPort", "MQJE071");
                        if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        {
                            com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.msg.client.wmq.v6.network.FWHelper", "getEndPort(String)", mqex, 1);
                        }
                        throw mqex;
                    }
                    else
                    {
                        // num2 + 1 skips the comma: in "h(1000,2000)" the comma is at 6 and ')' at
                        // 11, so characters 7 to 10 give "2000".
                        global::System.String text = java.lang.String.instancehelper_substring(setting, num2 + 1, num4);
                        if (com.ibm.msg.client.commonservices.trace.Trace.isOn && FW_DEBUG_ENABLED)
                        {
                            com.ibm.msg.client.commonservices.trace.Trace.traceData(CLSNAME, "String form of end port: " + text, null);
                        }
                        try
                        {
                            // As in getStartPort, trimming allows spaces around the value and a
                            // blank field stands for 0.
                            if (text != null)
                            {
                                text = java.lang.String.instancehelper_trim(text);
                            }
                            if (0 == java.lang.String.instancehelper_length(text))
                            {
                                text = "0";
                            }
                            // Non-numeric or out-of-range text throws NumberFormatException, which
                            // the generic handler below converts.
                            int value = java.lang.Integer.valueOf(text).intValue();
                            // Same rule as the start port: 0 and above pass, and a negative value
                            // becomes MQException.
                            if (value < 0)
                            {
                                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                                {
                                    com.ibm.msg.client.commonservices.trace.Trace.traceData(CLSNAME, "Negative port number: " + value, null);
                                }
                                com.ibm.mq.MQException mqex = new com.ibm.mq.MQException(com.ibm.mq.MQException.MQCC_FAILED, 2059, "FWHelper getEndPort", "MQJE071");
                                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                                {
                                    com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.msg.client.wmq.v6.network.FWHelper", "getEndPort(String)", mqex, 2);
                                }
                                throw mqex;
                            }
                            if (com.ibm.msg.client.commonservices.trace.Trace.isOn && FW_DEBUG_ENABLED)
                            {
                                com.ibm.msg.client.commonservices.trace.Trace.traceData(CLSNAME, "Converted to int successfully: " + value, null);
                            }
                            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            {
                                com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.network.FWHelper", "getEndPort(String)", java.lang.Integer.valueOf(value), 2);
                            }
                            return value;
                        }
                        catch (com.ibm.mq.MQException cse)
                        {
                            // Rethrows the negative-port MQException unchanged after tracing it.
                            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            {
                                com.ibm.msg.client.commonservices.trace.Trace.catchBlock("com.ibm.msg.client.wmq.v6.network.FWHelper", "getEndPort(String)", cse, 1);
                            }
                            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            {
                                com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.msg.client.wmq.v6.network.FWHelper", "getEndPort(String)", cse, 3);
                            }
                            throw;
                        }
                        catch (global::System.Exception thrown)
                        {
                            // A NumberFormatException from valueOf ends here and is turned into
                            // MQException; the original is written only to trace.
                            java.lang.Exception ex = ByteCodeHelper.MapException<java.lang.Exception>(thrown, ByteCodeHelper.MapFlags.None);
                            if (null == ex) throw;
                            
                            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            {
                                com.ibm.msg.client.commonservices.trace.Trace.catchBlock("com.ibm.msg.client.wmq.v6.network.FWHelper", "getEndPort(String)", ex, 2);
                            }
                            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            {
                                com.ibm.msg.client.commonservices.trace.Trace.traceData(CLSNAME, "Exception occurred converting string to int - return " + num, null);
                            }
                            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            {
                                com.ibm.msg.client.commonservices.trace.Trace.traceData(CLSNAME, ex.toString(), null);
                            }
                            com.ibm.mq.MQException mqex = new com.ibm.mq.MQException(com.ibm.mq.MQException.MQCC_FAILED, 2059, "FWHelper getEndPort", "MQJE071");
                            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                            {
                                com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.msg.client.wmq.v6.network.FWHelper", "getEndPort(String)", mqex, 4);
                            }
                            throw mqex;
                        }
                    }
                }
                // Reached only when setting is null; getStartPort(null) returns 0, so the result
                // here is 0.
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn && FW_DEBUG_ENABLED)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.traceData(CLSNAME, "setting string is null - default to startPort", null);
                }
                int num5 = FWHelper.getStartPort(setting);
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.network.FWHelper", "getEndPort(String)", java.lang.Integer.valueOf(num5), 3);
                }
                return num5;
            }
            catch (com.ibm.mq.MQException cse2)
            {
                // MQExceptions from the inner handlers or from the delegated getStartPort calls
                // pass through unchanged.
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.catchBlock("com.ibm.msg.client.wmq.v6.network.FWHelper", "getEndPort(String)", cse2, 3);
                }
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.msg.client.wmq.v6.network.FWHelper", "getEndPort(String)", cse2, 5);
                }
                throw;
            }
            catch (global::System.Exception thrown)
            {
                // Any other mapped exception from the search or substring steps becomes an
                // MQException for callers.
                java.lang.Exception ex = ByteCodeHelper.MapException<java.lang.Exception>(thrown, ByteCodeHelper.MapFlags.None);
                if (null == ex) throw;
                
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.catchBlock("com.ibm.msg.client.wmq.v6.network.FWHelper", "getEndPort(String)", ex, 4);
                }
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.traceData(CLSNAME, "Exception occurred - return " + num, null);
                }
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.traceData(CLSNAME, ex.toString(), null);
                }
                com.ibm.mq.MQException mqex = new com.ibm.mq.MQException(com.ibm.mq.MQException.MQCC_FAILED, 2059, "FWHelper getEndPort", "MQJE071");
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.msg.client.wmq.v6.network.FWHelper", "getEndPort(String)", mqex, 6);
                }
                throw mqex;
            }
        }
        
        /// <summary>
        /// Decides whether a managed connection's local binding satisfies a settings table from
        /// encodeToObject. Only bind types 1 and 2 are compared, and any other type returns false.
        /// The address matches when the table has no HOST, or when the channel definition's
        /// localAddress equals the stored address's toString text. Then an END_PORT of 0 accepts
        /// any port; otherwise the channel definition's port must lie in the inclusive range
        /// START_PORT to END_PORT, so with 1000 to 2000 port 1500 matches and port 2500 does not.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool fuzzyCompare(MQManagedConnectionJ11 mc, object settingObject)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.wmq.v6.network.FWHelper", "fuzzyCompare(MQManagedConnectionJ11,Object)", new object[] {
                                                                                                                                                  mc, settingObject});
            }
            // mc is dereferenced without a null test, so a null connection throws here rather than
            // returning false.
            MQSESSION mqsession = mc.getMQSESSION();
            global::System.String address;
            int port;
            switch (mqsession.getJmqiBindType())
            {
                case 1:
            case 2:
                // For these bind types the local address and port come from the session's channel
                // definition; when localAddress is null, only a table without HOST can match.
                MQChannelDefinition mqchannelDefinition = mqsession.getMQCD();
                address = mqchannelDefinition.localAddress;
                port = mqchannelDefinition.port;
                break;
            default:
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.network.FWHelper", "fuzzyCompare(MQManagedConnectionJ11,Object)", java.lang.Boolean.valueOf(false), 1);
                }
                return false;
                
            }
            // decodeLocalAddress returns null both for a missing HOST and for a settingObject that
            // is not a Hashtable, so a non-table object passes the address test, then decodes both
            // ports as 0 and matches.
            java.net.InetAddress settingAddress = FWHelper.decodeLocalAddress(settingObject);
            // The address test is plain string equality against InetAddress.toString, whose text
            // has the form hostname/address; no name resolution is done here.
            if (settingAddress == null || (address != null && address.Equals(settingAddress.toString())))
            {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.traceData(CLSNAME, "Local address object matches.", null);
                }
                // Missing or non-Integer port entries decode as 0.
                int num = FWHelper.decodePort(settingObject, "START_PORT");
                int num2 = FWHelper.decodePort(settingObject, "END_PORT");
                // An END_PORT of 0 means no restriction whatever START_PORT holds; this covers
                // settings with no brackets, "h(0)" and "h(5,)".
                if (0 == num2)
                {
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        com.ibm.msg.client.commonservices.trace.Trace.traceData(CLSNAME, "No port restrictrictions set.", null);
                    }
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.network.FWHelper", "fuzzyCompare(MQManagedConnectionJ11,Object)", java.lang.Boolean.valueOf(true), 2);
                    }
                    return true;
                }
                // Both bounds are inclusive, so with 1000 to 1000 from "h(1000)" only port 1000
                // passes.
                if (port >= num && port <= num2)
                {
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        com.ibm.msg.client.commonservices.trace.Trace.traceData(CLSNAME, "Bound port is within range", null);
                    }
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.network.FWHelper", "fuzzyCompare(MQManagedConnectionJ11,Object)", java.lang.Boolean.valueOf(true), 3);
                    }
                    return true;
                }
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.traceData(CLSNAME, "Bound port " + port + " is outside range [" + num + ", " + num2 + "]", null);
                }
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.network.FWHelper", "fuzzyCompare(MQManagedConnectionJ11,Object)", java.lang.Boolean.valueOf(false), 4);
                }
                return false;
            }
            else
            {
                // A HOST entry whose text differs from localAddress, or a present HOST against a
                // null localAddress, returns false before any port is checked.
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.traceData(CLSNAME, "Local address object does not match", null);
                }
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.network.FWHelper", "fuzzyCompare(MQManagedConnectionJ11,Object)", java.lang.Boolean.valueOf(false), 5);
                }
                return false;
            }
        }

        /// <summary>
        /// Reads the HOST entry back from a table built by encodeToObject. Returns null when the
        /// object is not a Hashtable (null included), when HOST is absent, or when the stored value
        /// is not an InetAddress; fuzzyCompare treats null as any address. Only exceptions that
        /// cannot be mapped to a Java exception escape.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static java.net.InetAddress decodeLocalAddress(object settingObject)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.wmq.v6.network.FWHelper", "decodeLocalAddress(Object)", new object[] { settingObject });
            }
            try
            {
              if (settingObject is java.util.Hashtable)
              {
                  java.util.Hashtable hashtable = (java.util.Hashtable) settingObject;
                  // Hashtable.get returns null for a missing key and the cast lets null through,
                  // so a table without HOST yields null without an exception.
                  java.net.InetAddress address = (java.net.InetAddress) hashtable.get("HOST");
                  if (com.ibm.msg.client.commonservices.trace.Trace.isOn && FW_DEBUG_ENABLED)
                  {
                      com.ibm.msg.client.commonservices.trace.Trace.traceData(CLSNAME, "Retrieved: " + java.lang.String.valueOf(address), null);
                  }
                  if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                  {
                      com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.network.FWHelper", "decodeLocalAddress(Object)", address, 1);
                  }
                  return address;
              }
              if (com.ibm.msg.client.commonservices.trace.Trace.isOn && FW_DEBUG_ENABLED)
              {
                  com.ibm.msg.client.commonservices.trace.Trace.traceData(CLSNAME, "Encoded object is not a hashtable - return null", null);
              }
              if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
              {
                  com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.network.FWHelper", "decodeLocalAddress(Object)", (object)null, 2);
              }
              return null;
            }
            catch (global::System.Exception thrown)
            {
                // A ClassCastException from the cast above lands here and becomes a null result,
                // which fuzzyCompare counts as an address match.
                java.lang.Exception ex = ByteCodeHelper.MapException<java.lang.Exception>(thrown, ByteCodeHelper.MapFlags.None);
                if (null == ex) throw;
                
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.catchBlock("com.ibm.msg.client.wmq.v6.network.FWHelper", "decodeLocalAddress(Object)", ex);
                }
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.traceData(CLSNAME, "Exception occurred during decoding", null);
                }
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.traceData(CLSNAME, ex.toString(), null);
                }
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.network.FWHelper", "decodeLocalAddress(Object)", (object)null, 3);
                }
                return null;
            }
        }
        
        /// <summary>
        /// Reads an Integer port stored under key, returning 0 when the object is not a Hashtable
        /// (null included), when the key is absent, or when the stored value is not an Integer.
        /// fuzzyCompare reads an END_PORT of 0 as unrestricted and a START_PORT of 0 as the lowest
        /// bound, so each of these fallbacks widens the match.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int decodePort(object settingObject, global::System.String key)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.wmq.v6.network.FWHelper", "decodePort(Object,String)", new object[] {
                                                                                                                                                    settingObject, key});
            }
            try
            {
                if (settingObject is java.util.Hashtable)
                {
                    java.util.Hashtable hashtable = (java.util.Hashtable)settingObject;
                    // The cast throws ClassCastException for a non-Integer value; that is caught
                    // below and yields 0.
                    java.lang.Integer integer = (java.lang.Integer)hashtable.get(key);
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn && FW_DEBUG_ENABLED)
                    {
                        com.ibm.msg.client.commonservices.trace.Trace.traceData(CLSNAME, "Retrieved: " + java.lang.String.valueOf(integer), null);
                    }
                    // A missing key gives null from get, and this test avoids unboxing null.
                    if (integer != null)
                    {
                        if (com.ibm.msg.client.commonservices.trace.Trace.isOn && FW_DEBUG_ENABLED)
                        {
                            com.ibm.msg.client.commonservices.trace.Trace.traceData(CLSNAME, "Returning: " + integer.intValue(), null);
                        }
                        int num = integer.intValue();
                        if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        {
                            com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.network.FWHelper", "decodePort(Object,String)", java.lang.Integer.valueOf(num), 1);
                        }
                        return num;
                    }
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn && FW_DEBUG_ENABLED)
                    {
                        com.ibm.msg.client.commonservices.trace.Trace.traceData(CLSNAME, "Returning: 0", null);
                    }
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.network.FWHelper", "decodePort(Object,String)", java.lang.Integer.valueOf(0), 2);
                    }
                    return 0;
                }
                else
                {
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn && FW_DEBUG_ENABLED)
                    {
                        com.ibm.msg.client.commonservices.trace.Trace.traceData(CLSNAME, "Encoded object is not a hashtable - return 0", null);
                    }
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    {
                        com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.network.FWHelper", "decodePort(Object,String)", java.lang.Integer.valueOf(0), 3);
                    }
                    return 0;
                }
            }
            catch (global::System.Exception thrown)
            {
                // Any mapped Java exception, including the ClassCastException above, becomes a 0
                // result instead of propagating.
                java.lang.Exception ex = ByteCodeHelper.MapException<java.lang.Exception>(thrown, ByteCodeHelper.MapFlags.None);
                if (null == ex) throw;
                
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.catchBlock("com.ibm.msg.client.wmq.v6.network.FWHelper", "decodePort(Object,String)", ex);
                }
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.traceData(CLSNAME, "Exception occurred during decoding - return 0", null);
                }
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.traceData(CLSNAME, ex.toString(), null);
                }
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.network.FWHelper", "decodePort(Object,String)", java.lang.Integer.valueOf(0), 4);
                }
                return 0;
            }
        }
        
        #endregion
    }
}
