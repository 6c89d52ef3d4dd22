/*
 * Exposes read-only metadata about a managed connection: product name, product version, command
 * level, maximum connections and user name. The constructor captures the connection and reads its
 * user ID once. Every public getter first checks that the connection is still connected and throws
 * IllegalStateException if it is not. The command level is fetched lazily by opening an object on
 * the connection's session, inquiring one integer attribute and closing it, then caching the
 * result. The product version is built from that command level the first time it is asked for.
 */
using System;
using com.ibm.mq.jmqi;
using javax.resource.spi;
using com.ibm.mq.jmqi.handles;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq
{

    /// <summary>
    /// Metadata holder bound to exactly one MQManagedConnectionJ11. Apart from the lazy
    /// command-level and version fields, its values are fixed when it is constructed.
    /// </summary>
    [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Super)]
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "javax.resource.spi.ManagedConnectionMetaData" })]
    internal sealed class MQManagedConnectionMetaData : com.ibm.mq.jmqi.JmqiObject, ManagedConnectionMetaData
    {

        // Runs once, when the type is initialised, and writes the sccsid constant to trace only
        // when tracing is on.
        static MQManagedConnectionMetaData()
        {
            if (((global::com.ibm.msg.client.commonservices.trace.Trace.isOn)))
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.MQManagedConnectionMetaData", "static", "SCCS id", sccsid);
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static new void ck()
        {
        }

        // Base initialisation uses the shared environment from MQSESSION.getJmqiEnv(), the same
        // environment getCommandLevel later uses to create object handles.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal MQManagedConnectionMetaData(com.ibm.mq.MQManagedConnectionJ11 connection) : 
                base(global::com.ibm.mq.MQSESSION.getJmqiEnv())
        {
            // The product name is resolved from the message catalogue once, here, and
            // getEISProductName returns it unchanged.
            this.productName = global::com.ibm.mq.MQException.getNLSMsg("MID_ProductName");
            // A commandLevel of 0 means the command level has not been fetched yet, and
            // productVersion null means the version has not been built yet.
            this.commandLevel = 0;
            this.productVersion = null;
            this.productVersionLock = new java.lang.Object();
            this.userName = null;
            if (((global::com.ibm.msg.client.commonservices.trace.Trace.isOn)))
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQManagedConnectionMetaData", "<init>(MQManagedConnectionJ11)", new object[] {
                                connection});
            }
            this.mancon = connection;
            // The user name comes from the connection's "userID" string property. A missing
            // property becomes the empty string, so getUserName never returns null.
            this.userName = connection.getStringProperty("userID");
            if ((this.userName == null))
            {
                this.userName = "";
            }
            if (((global::com.ibm.msg.client.commonservices.trace.Trace.isOn)))
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "<init>(MQManagedConnectionJ11)", "userName = ", userName);
            }
            if (((global::com.ibm.msg.client.commonservices.trace.Trace.isOn)))
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQManagedConnectionMetaData", "<init>(MQManagedConnectionJ11)");
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string toString()
        {
            // Builds a bracketed, comma-separated dump of the fields. maxConnections is written as
            // the literal 0, matching the constant and getMaxConnections.
            string str = (("[commandLevel = " + this.commandLevel) + ", ");
            str = ((str + "manCon = " + this.mancon) + ", ");
            str = ((str + "maxConnections = " + 0) + ", ");
            str = ((str + "productName = " + this.productName) + ", ");
            // Before getEISProductVersion has run, the version is printed as the text "null".
            str = ((str + "productVersion = " + (this.productVersion ?? "null")) + ", ");
            str = ((str + "productVersionLock = " + this.productVersionLock) + ", ");
            str = ((str + "userName = " + this.userName) + "]");
            return str;

        }

        // Returns the command level, querying the session at most until a nonzero value is cached.
        // Any failing call in the query throws MQException, carrying the completion code, the
        // reason and the session's last jmqi exception.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ThrowsAttribute(new string[] {
                "javax.resource.ResourceException"})]
        public int getCommandLevel()
        {
            if (((global::com.ibm.msg.client.commonservices.trace.Trace.isOn)))
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQManagedConnectionMetaData", "getCommandLevel()");
            }
            // A disconnected connection fails at once with IllegalStateException and does no
            // session work.
            if (!(this.mancon.isConnected()))
            {
                string nLSMsg = global::com.ibm.mq.MQException.getNLSMsg("MQJI040");
                javax.resource.spi.IllegalStateException exception = new javax.resource.spi.IllegalStateException(nLSMsg);
                if (((global::com.ibm.msg.client.commonservices.trace.Trace.isOn)))
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQManagedConnectionMetaData", "getCommandLevel()", exception, 1);
                }
                throw exception;
            }
            int level = 0;
            // Only the check-and-query runs under productVersionLock, so concurrent first calls do
            // not each open an object while another query is running.
            object lockObj = this.productVersionLock;
            global::System.Threading.Monitor.Enter(lockObj);
            try
            {
                // Because 0 is the "not fetched" marker, a query that returns a level of 0 leaves
                // nothing cached, and the next call queries again.
                if ((this.commandLevel == 0))
                {
                    com.ibm.mq.MQSESSION session = this.mancon.getMQSESSION();
                    com.ibm.mq.jmqi.handles.Phconn hconn = this.mancon.getHConn();
                    // A fresh object handle is created for each query and is passed to MQOPEN to
                    // be filled in.
                    com.ibm.mq.jmqi.handles.Phobj hobj = com.ibm.mq.MQSESSION.getJmqiEnv().newPhobj();
                    com.ibm.mq.jmqi.handles.Pint compCode = new com.ibm.mq.Pint();
                    com.ibm.mq.jmqi.handles.Pint reason = new com.ibm.mq.Pint();
                    if (((global::com.ibm.msg.client.commonservices.trace.Trace.isOn)))
                    {
                        global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "getCommandLevel()", "Determining Queue Manager command level", "");
                    }
                    // The descriptor asks for object type 5 and is opened with options 32. The
                    // completion code must be MQCC_OK, otherwise the method throws before any
                    // inquiry is made.
                    com.ibm.mq.MQOD od = new com.ibm.mq.MQOD();
                    od.ObjectType = 5;
                    session.MQOPEN(hconn.getHconn(), od, 32, hobj, compCode, reason);
                    if ((compCode.x != com.ibm.mq.MQException.MQCC_OK))
                    {
                        throw new com.ibm.mq.MQException(compCode.x, reason.x, this, session.getLastJmqiException());
                    }
                    // Inquires a single integer attribute, selector 31, into a one-element array.
                    // The character-attribute length is 0 and its buffer is null, so no string
                    // attributes are requested.
                    int[] selectors = new int[1];
                    selectors[0] = 31;
                    int[] intAttrs = new int[1];
                    session.MQINQ(hconn.getHconn(), hobj.getHobj(), 1, selectors, 1, intAttrs, 0, null, compCode, reason);
                    if ((compCode.x != com.ibm.mq.MQException.MQCC_OK))
                    {
                        throw new com.ibm.mq.MQException(compCode.x, reason.x, this, session.getLastJmqiException());
                    }
                    level = intAttrs[0];
                    // The handle is closed only after the value has been copied into level. If the
                    // close fails, the thrown exception skips the caching step below, so nothing
                    // is stored.
                    session.MQCLOSE(hconn.getHconn(), hobj, 0, compCode, reason);
                    if ((compCode.x != com.ibm.mq.MQException.MQCC_OK))
                    {
                        throw new com.ibm.mq.MQException(compCode.x, reason.x, this, session.getLastJmqiException());
                    }
                }
                else
                {
                    level = this.commandLevel;
                }
            }
            finally
            {
                
                {
                    global::System.Threading.Monitor.Exit(lockObj);
                }
            
            }
            // Caches the result, so later calls take the else branch and return commandLevel
            // without touching the session.
            this.commandLevel = level;
            if (((global::com.ibm.msg.client.commonservices.trace.Trace.isOn)))
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQManagedConnectionMetaData", "getCommandLevel()", java.lang.Integer.valueOf(level));
            }
            return level;
        }

        // Returns the catalogue product name read in the constructor, but only while the
        // connection is connected.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ThrowsAttribute(new string[] {
                "javax.resource.ResourceException"})]
        public string getEISProductName()
        {
            if (((global::com.ibm.msg.client.commonservices.trace.Trace.isOn)))
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQManagedConnectionMetaData", "getEISProductName()");
            }
            if ((this.mancon.isConnected()))
            {
                if (((global::com.ibm.msg.client.commonservices.trace.Trace.isOn)))
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQManagedConnectionMetaData", "getEISProductName()", productName);
                }
                return this.productName;
            }
            string nLSMsg = global::com.ibm.mq.MQException.getNLSMsg("MQJI040");
            javax.resource.spi.IllegalStateException exception = new javax.resource.spi.IllegalStateException(nLSMsg);
            if (((global::com.ibm.msg.client.commonservices.trace.Trace.isOn)))
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQManagedConnectionMetaData", "getEISProductName()", exception);
            }
            throw exception;

        }

        // Returns a version string built from the command level. It is built once and reused on
        // later calls.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ThrowsAttribute(new string[] {
                "javax.resource.ResourceException"})]
        public string getEISProductVersion()
        {
            if (((global::com.ibm.msg.client.commonservices.trace.Trace.isOn)))
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQManagedConnectionMetaData", "getEISProductVersion()");
            }
            if ((!this.mancon.isConnected()))
            {
                string nLSMsg = global::com.ibm.mq.MQException.getNLSMsg("MQJI040");
                javax.resource.spi.IllegalStateException exception = new javax.resource.spi.IllegalStateException(nLSMsg);
                if (((global::com.ibm.msg.client.commonservices.trace.Trace.isOn)))
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQManagedConnectionMetaData", "getEISProductVersion()", exception);
                }
                throw exception;
            }
            // The first call goes through getCommandLevel, which may contact the session. The
            // level is turned into a string and substituted into the "MID_MngCon_CmdLvl" message,
            // so a level of 700 is passed as "700".
            if ((this.productVersion == null))
            {
                int level = this.getCommandLevel();
                this.productVersion = global::com.ibm.mq.MQException.getNLSMsg("MID_MngCon_CmdLvl", ("" + level));
            }
            if (((global::com.ibm.msg.client.commonservices.trace.Trace.isOn)))
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQManagedConnectionMetaData", "getEISProductVersion()", productVersion);
            }
            return this.productVersion;

        }

        // Always reports 0 while connected. Disconnected, it throws IllegalStateException like the
        // other getters.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ThrowsAttribute(new string[] {
                "javax.resource.ResourceException"})]
        public int getMaxConnections()
        {
            if (((global::com.ibm.msg.client.commonservices.trace.Trace.isOn)))
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQManagedConnectionMetaData", "getMaxConnections()");
            }
            if ((this.mancon.isConnected()))
            {
                if (((global::com.ibm.msg.client.commonservices.trace.Trace.isOn)))
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQManagedConnectionMetaData", "getMaxConnections()", java.lang.Integer.valueOf(0));
                }
                return 0;
            }
            string nLSMsg = global::com.ibm.mq.MQException.getNLSMsg("MQJI040");
            javax.resource.spi.IllegalStateException exception = new javax.resource.spi.IllegalStateException(nLSMsg);
            if (((global::com.ibm.msg.client.commonservices.trace.Trace.isOn)))
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQManagedConnectionMetaData", "getMaxConnections()", exception);
            }
            throw exception;
        }

        // Returns the user name captured at construction, which is the empty string when the
        // connection had no "userID" property.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ThrowsAttribute(new string[] {
                "javax.resource.ResourceException"})]
        public string getUserName()
        {
            if (((global::com.ibm.msg.client.commonservices.trace.Trace.isOn)))
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQManagedConnectionMetaData", "getUserName()");
            }
            if ((this.mancon.isConnected()))
            {
                if (((global::com.ibm.msg.client.commonservices.trace.Trace.isOn)))
                {
                    global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQManagedConnectionMetaData", "getUserName()", userName);
                }
                return this.userName;
            }
            string nLSMsg = global::com.ibm.mq.MQException.getNLSMsg("MQJI040");
            javax.resource.spi.IllegalStateException exception = new javax.resource.spi.IllegalStateException(nLSMsg);
            if (((global::com.ibm.msg.client.commonservices.trace.Trace.isOn)))
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQManagedConnectionMetaData", "getUserName()", exception);
            }
            throw exception;
        }

        // Identification string written to trace by the static constructor.
        internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/MQManagedConnectionMetaData.java";

        internal const string copyright_notice = "Licensed Materials - Property of Example Corp. All Rights Reserved.";

        // Catalogue key for the product name. The constructor uses the same literal inline.
        private const string NLS_PRODUCT_NAME = "MID_ProductName";

        // Catalogue key for the version message. getEISProductVersion uses the same literal
        // inline.
        private const string NLS_COMMAND_LEVEL = "MID_MngCon_CmdLvl";

        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        private string productName;

        // Cached command level. 0 means it has not been queried yet.
        private int commandLevel;

        // Lazily built version text. It stays null until getEISProductVersion succeeds.
        private string productVersion;

        // Monitor object that getCommandLevel holds while it checks and queries the command level.
        private object productVersionLock;

        // The connection whose state gates every getter and whose session and handle are used for
        // the command-level query.
        private global::com.ibm.mq.MQManagedConnectionJ11 mancon;

        // Fixed limit of 0. getMaxConnections and toString return it as a literal rather than
        // reading this constant.
        private const int maxConnections = 0;

        // Set once in the constructor and never null afterwards.
        private string userName;
    }
}
