/*
 * Reads the connection settings for a bindings connection from a property table and gives them
 * value semantics, so two requests can be matched. The constructor reads each setting once through
 * MQEnvironment. It turns a missing user name or password into an empty string, and it takes the
 * flags only when they are an Integer. fixedHashCode and fixedEquals then work only on the stored
 * fields, and every field fed into the hash is also compared in fixedEquals. The static
 * constructor only writes the identifier string to trace.
 */
using java.lang;
using java.util;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq {
    //
    // Cloneable deliberately not implemented
    //
    internal sealed class BindingsConnectionRequestInfo : MQConnectionRequestInfo, java.lang.Cloneable.__Interface, javax.resource.spi.ConnectionRequestInfo {
        internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/BindingsConnectionRequestInfo.java";

        /// <summary>
        /// The constructor sets this to the empty string when the property is absent, which is what
        /// lets fixedEquals call Equals on it directly.
        /// </summary>
        public string userName;

        public string password;

        public int jmqiFlags;

        /// <summary>
        /// Stays null when no tag property is given. It is hashed and compared as a string built
        /// from its bytes, not by array identity.
        /// </summary>
        public byte[] connTag;

        public int connectOptions;

        public string multiThread;

        public object group;

        public object threadAffinity;

        /// <summary>
        /// Read from the properties but used by neither fixedHashCode nor fixedEquals, so two
        /// requests that differ only here still match.
        /// </summary>
        public object authenticateBindings;

        internal BindingsConnectionRequestInfo(Hashtable hashtable) {
            connTag = null;
            if (Trace.isOn) {
                Trace.entry(this, "com.ibm.mq.BindingsConnectionRequestInfo", "<init>(Hashtable)", hashtable);
            }
            hasVariablePortion = false;
            connectOptions = MQEnvironment.getIntegerProperty("connectOptions", hashtable);
            multiThread = MQEnvironment.getStringProperty("Thread access", hashtable);
            group = MQEnvironment.getObjectProperty("Group", hashtable);
            threadAffinity = MQEnvironment.getObjectProperty("Thread affinity", hashtable);
            userName = MQEnvironment.getStringProperty("userID", hashtable);
            userName = ((userName != null) ? userName : "");
            password = MQEnvironment.getStringProperty("password", hashtable);
            password = ((password != null) ? password : "");
            authenticateBindings = MQEnvironment.getObjectProperty("Bindings Authentication", hashtable);
            connTag = (byte[])MQEnvironment.getObjectProperty("ConnTag Property", hashtable);
            // jmqiFlags is read straight from the table rather than through MQEnvironment. With a
            // null table, or a value that is not an Integer, it keeps its default of 0.
            if (hashtable != null) {
                object obj = hashtable.get("JMQI FLAGS");
                if (obj is Integer) {
                    jmqiFlags = ((Integer)obj).intValue();
                }
            }
            if (Trace.isOn) {
                Trace.exit(this, "com.ibm.mq.BindingsConnectionRequestInfo", "<init>(Hashtable)");
            }
        }

        public override int fixedHashCode() {
            if (Trace.isOn) {
                Trace.entry(this, "com.ibm.mq.BindingsConnectionRequestInfo", "fixedHashCode()");
            }
            // A weighted sum of fields that fixedEquals also compares; group, threadAffinity,
            // password and authenticateBindings are left out. Example: connectOptions 2, userName
            // "" (hash 0), null multiThread and connTag, and jmqiFlags 1 give 43*2 + 0 + 61*1 =
            // 147. Large values wrap silently in int arithmetic.
            int num = 43 * connectOptions;
            if (userName != null) {
                num += 37 * java.lang.String.instancehelper_hashCode(userName);
            }
            if (multiThread != null) {
                num += 47 * java.lang.String.instancehelper_hashCode(multiThread);
            }
            if (connTag != null) {
                // The tag bytes become a string first, so equal byte content gives an equal hash,
                // in line with the string comparison in fixedEquals.
                num += 59 * java.lang.String.instancehelper_hashCode(java.lang.String.newhelper(connTag));
            }
            num += 61 * jmqiFlags;
            if (Trace.isOn) {
                Trace.exit(this, "com.ibm.mq.BindingsConnectionRequestInfo", "fixedHashCode()", Integer.valueOf(num));
            }
            return num;
        }

        public override bool fixedEquals(object obj) {
            if (Trace.isOn) {
                Trace.entry(this, "com.ibm.mq.BindingsConnectionRequestInfo", "fixedEquals(Object)", obj);
            }
            if (this == obj) {
                if (Trace.isOn) {
                    Trace.exit(this, "com.ibm.mq.BindingsConnectionRequestInfo", "fixedEquals(Object)", Boolean.valueOf(true), 1);
                }
                return true;
            }
            if (obj == null) {
                if (Trace.isOn) {
                    Trace.exit(this, "com.ibm.mq.BindingsConnectionRequestInfo", "fixedEquals(Object)", Boolean.valueOf(false), 2);
                }
                return false;
            }
            // Requires exactly the same runtime class, not merely a compatible one. The trailing
            // number on each Trace.exit tells the exit points apart.
            if (!(Object.instancehelper_getClass(obj).Equals(Object.instancehelper_getClass(this)))) {
                if (Trace.isOn) {
                    Trace.exit(this, "com.ibm.mq.BindingsConnectionRequestInfo", "fixedEquals(Object)", Boolean.valueOf(false), 3);
                }
                return false;
            }
            BindingsConnectionRequestInfo bindingsConnectionRequestInfo = (BindingsConnectionRequestInfo)obj;
            if (jmqiFlags != bindingsConnectionRequestInfo.jmqiFlags) {
                if (Trace.isOn) {
                    Trace.exit(this, "com.ibm.mq.BindingsConnectionRequestInfo", "fixedEquals(Object)", Boolean.valueOf(false), 4);
                }
                return false;
            }
            // num and num2 act as match flags. Each is set to 1 when group (or threadAffinity) is
            // the same reference, both null, or equal by Equals; if only one side is null the flag
            // stays 0.
            int num = 0;
            if (group == bindingsConnectionRequestInfo.group) {
                num = 1;
            }
            else if (group != null && bindingsConnectionRequestInfo.group != null && group.Equals(bindingsConnectionRequestInfo.group)) {
                num = 1;
            }
            int num2 = 0;
            if (threadAffinity == bindingsConnectionRequestInfo.threadAffinity) {
                num2 = 1;
            }
            else if (threadAffinity != null && bindingsConnectionRequestInfo.threadAffinity != null && threadAffinity.Equals(bindingsConnectionRequestInfo.threadAffinity)) {
                num2 = 1;
            }
            // Every remaining field must match. connTag matches when both are null, or when both
            // are present and their string forms agree through objEquals.
            if (num != 0 && userName.Equals(bindingsConnectionRequestInfo.userName) && password.Equals(bindingsConnectionRequestInfo.password) && num2 != 0 && connectOptions == bindingsConnectionRequestInfo.connectOptions && multiThread == bindingsConnectionRequestInfo.multiThread && (connTag == null ? bindingsConnectionRequestInfo.connTag == null : bindingsConnectionRequestInfo.connTag != null && objEquals(java.lang.String.newhelper(connTag), java.lang.String.newhelper(bindingsConnectionRequestInfo.connTag)))) {
                return true;
            }
            if (Trace.isOn) {
                Trace.exit(this, "com.ibm.mq.BindingsConnectionRequestInfo", "fixedEquals(Object)", Boolean.valueOf(false), 5);
            }
            return false;
        }

        static BindingsConnectionRequestInfo() {
            if (Trace.isOn) {
                Trace.data("com.ibm.mq.BindingsConnectionRequestInfo", "static", "SCCS id", sccsid);
            }
        }
    }
}
