/*
 * Represents a failure involving a properties file, carrying a message and an underlying cause
 * through the CSIException base constructor. Construction records trace entry and exit only when
 * tracing is on, and the type can be rebuilt from serialized data through its protected
 * constructor.
 */
using System;
using System.Runtime.Serialization;

namespace com.ibm.msg.client.commonservices.propertystore {
    [Serializable]
    public class PropertiesFileException : CSIException {
        private const long serialVersionUID = 1109874351626454L;
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices/src/com/ibm/msg/client/commonservices/propertystore/PropertiesFileException.java";

        /// <summary>
        /// The body is empty, but since the class declares a static constructor, calling this
        /// method forces that constructor to run if it has not already.
        /// </summary>
        public static void InitializeClass() {
        }

        public PropertiesFileException(string text, Exception cause) : base(text, cause) {
            // Both trace calls check Trace.isOn first, so the argument array is only built while
            // tracing is enabled.
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.commonservices.propertystore.PropertiesFileException", "<init>(String,Throwable)", new object[] {
            text,
            cause});
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.commonservices.propertystore.PropertiesFileException", "<init>(String,Throwable)");
            }
        }

        /// <summary>
        /// Runs once before the type is first used, calling CSIException.ClearState before tracing
        /// the sccsid string.
        /// </summary>
        static PropertiesFileException() {
            CSIException.ClearState();
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.commonservices.propertystore.PropertiesFileException", "static", "SCCS id", sccsid);
            }
        }

        /// <summary>
        /// Deserialization constructor that leaves all state restoration to the base class and
        /// emits no trace.
        /// </summary>
        protected PropertiesFileException(SerializationInfo info, StreamingContext context) : base(info, context) {
        }
    }
}
