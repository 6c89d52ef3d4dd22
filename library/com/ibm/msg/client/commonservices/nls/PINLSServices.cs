/*
 * Supplies text for messages when no message catalogue is loaded. getMessage with an array of
 * inserts joins the key and the inserts into one string. The keyed-insert lookups and exception
 * creation each record an FFST and return null. Every public method brackets its work with Trace
 * entry and exit calls, each guarded by its own check of Trace.isOn. Instances hold no state, so
 * calls can come in any order, and an earlier addCatalogue call does not change any later result.
 */
namespace com.ibm.msg.client.commonservices.nls {
    [IKVM.Attributes.ImplementsAttribute(new string[] {
        "com.ibm.msg.client.commonservices.provider.nls.CSPNLSServices"})]
    public class PINLSServices : java.lang.Object, com.ibm.msg.client.commonservices.provider.nls.CSPNLSServices {
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        
        // Read once, by the static constructor, when it writes the id to trace.
        internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices/src/com/ibm/msg/client/commonservices/nls/PINLSServices.java";
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName()]
        public static void NoOp() {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(34)]
        public PINLSServices() {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ThrowsAttribute(new string[] {
            "java.util.MissingResourceException"})]
        [IKVM.Attributes.SignatureAttribute("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Class<*>;)V")]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                13,
                103,
                255,
                3,
                69,
                103,
                178})]
        public virtual void addCatalogue(string bundlefilename, string @namespace, java.lang.Class loadingClass) {
            // Catalogues are not loaded here. The call is traced and otherwise ignored, so this
            // method never throws the declared MissingResourceException.
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                // The three arguments go to trace in parameter order, nulls included. The trace
                // call receives the Class object itself, not its name.
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.commonservices.nls.PINLSServices", "addCatalogue(String,String,Class<?>)", new object[] {
                            bundlefilename,
                            @namespace,
                            loadingClass});
            }
            // isOn is checked again here rather than reused from the entry check. If trace is
            // switched on or off during the call, the exit record can appear without an entry
            // record, or the other way round.
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.commonservices.nls.PINLSServices", "addCatalogue(String,String,Class<?>)");
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                33,
                103,
                222,
                135,
                104,
                103,
                63,
                9,
                230,
                69,
                103,
                103,
                177})]
        public virtual string getMessage(string key, params object[] inserts) {
            // The whole inserts array is passed to trace as a single element of the argument
            // array. Its elements are not listed one by one.
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.commonservices.nls.PINLSServices", "getMessage(String,Object ...)", new object[] {
                            key,
                            inserts});
            }
            // The key alone is the message. For example, key "MSG1" with inserts {"a", 3} gives
            // "MSG1, a, 3", and key "MSG1" with no inserts gives "MSG1".
            java.lang.StringBuffer message = new java.lang.StringBuffer(key);
            // A null or empty inserts array leaves just the key. A null element inside the array
            // is appended as "null" and is not skipped here.
            if (((inserts != null) 
                        && (inserts.Length > 0))) {
                // The index runs from 0 to Length - 1, so a one-element array adds exactly one ",
                // " separator. The output never ends with a trailing separator.
                for (int n = 0; (n < inserts.Length); n++) {
                    // Every insert is appended after ", " in array order, and its toString text is
                    // used as is.
                    message.append((", " + ((inserts[n] == null) ? "null" : java.lang.Object.instancehelper_toString(inserts[n]))));
                }
            }
            // The text is built in a StringBuffer and converted to a string once. The exit trace
            // records the same value that is returned.
            string retVal = message.toString();
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                // The built message is recorded as the result, so trace shows exactly what the
                // caller receives.
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.commonservices.nls.PINLSServices", "getMessage(String,Object ...)", retVal);
            }
            return retVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.SignatureAttribute("(Ljava/lang/String;Ljava/util/HashMap<Ljava/lang/String;+Ljava/lang/Object;>;)Ljava/" +
            "lang/Exception;")]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                66,
                103,
                222,
                114,
                103,
                177})]
        public virtual java.lang.Exception createException(string messageId, java.util.HashMap inserts) {
            // The messageId and the insert map are traced only as arguments. Neither takes part in
            // building the result.
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.commonservices.nls.PINLSServices", "createException(String,HashMap<String , ? extends Object>)", new object[] {
                            messageId,
                            inserts});
            }
            // An exception cannot be built without a catalogue, so this records FFST probe
            // XC003001 and returns null instead of an exception. Callers that throw the result
            // must check for null first.
            com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "createException(String,HashMap)", "XC003001", null, null);
            // null is passed explicitly as the traced result so the exit record matches the null
            // return.
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.commonservices.nls.PINLSServices", "createException(String,HashMap<String , ? extends Object>)", null);
            }
            return null;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.SignatureAttribute("(Ljava/lang/String;Ljava/util/HashMap<Ljava/lang/String;+Ljava/lang/Object;>;)Ljava/" +
            "lang/String;")]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                90,
                103,
                190,
                114,
                103,
                177})]
        public virtual string getMessage(string key, java.util.HashMap inserts) {
            // The key and the map are traced but never read. The same call with any arguments
            // gives the same null result.
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.commonservices.nls.PINLSServices", "getMessage(String,HashMap<String , ? extends Object>)", new object[] {
                            key,
                            inserts});
            }
            // Keyed inserts need catalogue text to fill in, so this records FFST probe XC003002
            // and returns null.
            com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "getMessage(String,HashMap)", "XC003002", null, null);
            // The exit record is written after the FFST, so trace shows the failure report inside
            // this method's entry and exit.
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.commonservices.nls.PINLSServices", "getMessage(String,HashMap<String , ? extends Object>)", null);
            }
            return null;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.SignatureAttribute("(Ljava/lang/String;Ljava/util/HashMap<Ljava/lang/String;+Ljava/lang/Object;>;)Ljava/" +
            "lang/String;")]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                113,
                103,
                190,
                114,
                103,
                177})]
        public virtual string getExplanation(string key, java.util.HashMap inserts) {
            // Neither the key nor the map changes the outcome. The key is used only for trace.
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.commonservices.nls.PINLSServices", "getExplanation(String,HashMap<String , ? extends Object>)", new object[] {
                            key,
                            inserts});
            }
            // There is no explanation text without a catalogue. This records FFST probe XC003003
            // and returns null.
            com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "getExplanation(String,HashMap)", "XC003003", null, null);
            // The exit record carries null as its result, the same as the value returned below.
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.commonservices.nls.PINLSServices", "getExplanation(String,HashMap<String , ? extends Object>)", null);
            }
            return null;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.SignatureAttribute("(Ljava/lang/String;Ljava/util/HashMap<Ljava/lang/String;+Ljava/lang/Object;>;)Ljava/" +
            "lang/String;")]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                160,
                72,
                103,
                190,
                114,
                103,
                177})]
        public virtual string getUserAction(string key, java.util.HashMap inserts) {
            // The arguments are traced and never read otherwise. Every call ends in the FFST and a
            // null return.
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.commonservices.nls.PINLSServices", "getUserAction(String,HashMap<String , ? extends Object>)", new object[] {
                            key,
                            inserts});
            }
            // There is no user action text without a catalogue. This records FFST probe XC003004
            // and returns null.
            com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "getUserAction(String,HashMap)", "XC003004", null, null);
            // The null passed here matches the null return, so trace and caller see the same
            // result.
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.commonservices.nls.PINLSServices", "getUserAction(String,HashMap<String , ? extends Object>)", null);
            }
            return null;
        }
        
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                159,
                178,
                103,
                187})]
        static PINLSServices() {
            // The SCCS id is written to trace once, when the class is initialised, and only if
            // trace is on at that moment.
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                // The class's full .NET type name is the trace source, and "static" marks the
                // record as written during initialisation rather than by an instance.
                com.ibm.msg.client.commonservices.trace.Trace.data(typeof(com.ibm.msg.client.commonservices.nls.PINLSServices).FullName, "static", "SCCS id", sccsid);
            }
        }
    }
}
