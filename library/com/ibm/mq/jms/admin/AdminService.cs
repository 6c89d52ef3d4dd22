/*
 * Wraps a JNDI naming service so an administration tool can open an initial context, move a
 * current-context cursor through the namespace, and look up, list, bind, rebind and unbind JMS
 * administered objects, or create and remove subcontexts. The constructor records the factory
 * class, provider URL and authentication mode, and initJNDI must then succeed and set active
 * before the methods that check active can be used; stopJNDI closes the initial context again.
 * setICFProperties fills defaults into the shared properties table by factory class, and its
 * USE_INITIAL_DIR_CONTEXT, NAME_PREFIX and readability keys then steer later calls: whether names
 * get a prefix, whether directory attributes are attached on bind, and how listed names are
 * trimmed. Navigation keeps the current context plus two parallel newest-first lists of parent
 * contexts and their display names, which getPathString joins into a path. Naming failures are
 * traced and rethrown, except where a retry with a prefixed name is tried first.
 */
using System;

using com.ibm.msg.client.commonservices.trace;
using java.text;
using javax.jms;
using javax.naming;
using javax.naming.directory;

namespace com.ibm.mq.jms.admin
{
    /*
  * This class is a container for JMS administered objects.  It will initially
  * hold two contexts: the initial context and the current context.  The current
  * context is the one which is manipulated by the user, typically moving
  * around the namespace.  This class enforces some naming rules for determining
  * how to bind.  For example, when running under a websphere, setting a flag
  * such as USE_INITIAL_DIR_CONTEXT will make all new JMS Administered
  * objects bind as javaContainers.
  *
  * The class will hold as much information as it can about the context it is
  * holding in memory without going to the LDAP server.  By design, there is no
  * cache to protect against situations where the namespace can be manipulated
  * outside of the scope of this interface.  This will keep the namespace
  * up-to-date in all cases, but will also cost you time!
  *
  * The admin object is the object given back to the admintool CLI.  It needs to
  * be preloaded with everything it will need.  Once the admintool has the
  * admin object, it will not go back to the LDAP server for more information.
  * This is why there is a type added to the adminObject.
  */
    public class AdminService : java.lang.Object
    {
        internal const String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        private const String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/AdminService.java";

        /// <summary>
        /// Class identifier passed to every trace call in this class.
        /// </summary>
        private const String CLASSNAME = "com.ibm.mq.jms.admin.AdminService";

        private const int SYSTEM_NONE = -1;
        private const int SYSTEM_FS = 0;
        private const int SYSTEM_LDAP = 1;
        private const int SYSTEM_WEBSPHERE = 2;

        /// <summary>
        /// Relative-name prefix used when NAME_PREFIX is absent: mkContext, rmContext and chContext
        /// fall back to it in directory mode, and setICFProperties stores it as the prefix for LDAP
        /// factories.
        /// </summary>
        private const String DEFAULT_PREFIX = "cn=";

        /// <summary>
        /// Codes produced by the constructor from the authentication string; initJNDI maps them
        /// back to the JNDI security.authentication values and needsAuthorization tests them
        /// against AUTH_NONE.
        /// </summary>
        internal const int AUTH_NONE = 0;
        internal const int AUTH_SIMPLE = 1;
        internal const int AUTH_CRAM_MD5 = 2;

        /// <summary>
        /// Special targets for chContext, matched after upper-casing the argument, so "=init" or
        /// "=Up" also match; they are checked before any lookup, so they are never looked up as
        /// names.
        /// </summary>
        internal const String CTX_INIT = "=INIT";
        internal const String CTX_UP = "=UP";

        /// <summary>
        /// Set only at the end of a successful initJNDI and cleared only when stopJNDI closes the
        /// context; get, getContents, bind, mkContext, rmContext and chContext throw a JMSException
        /// while it is false.
        /// </summary>
        protected internal bool active = false;

        /// <summary>
        /// ictx is the context created by initJNDI; cctx is the cursor that lookups, listings and
        /// binds work against, starting at ictx and moved by chContext. In directory mode bind,
        /// rebind and mkContext cast cctx to DirContext.
        /// </summary>
        protected internal Context ictx = null;
        protected internal Context cctx = null;
        /// <summary>
        /// Display name of the current context; after a failed initJNDI it holds the error text
        /// that was printed instead.
        /// </summary>
        private String cctxString = null;
        /// <summary>
        /// Parallel lists kept newest-first: chContext inserts the previous context and the new
        /// name at index 0 and "=UP" removes index 0 from both, so the two lists change together.
        /// </summary>
        private java.util.ArrayList parentChain = null; // ArrayList of Contexts
        private java.util.ArrayList parentChainString = null; // ArrayList of Strings

        /// <summary>
        /// Connection settings fixed by the constructor and only read afterwards, by initJNDI and
        /// the getters.
        /// </summary>
        private String initialContextFactory = null;
        private String providerURL = null;
        private int authentication = 0;
        /// <summary>
        /// The caller's Properties object itself, since the constructor stores the reference;
        /// setICFProperties adds its defaults into it, so the caller sees them too.
        /// </summary>
        protected internal java.util.Properties properties = null;

        /// <summary>
        /// Only affects initJNDI's error text: when false an extra message is appended before
        /// printing.
        /// </summary>
        protected internal bool verbosity = false;

        /// <summary>
        /// Keys read from properties: USE_INITIAL_DIR_CONTEXT is compared case-insensitively with
        /// "TRUE" and "FALSE", NAME_PREFIX is prepended to names, and the readability marker is
        /// where getContents cuts listed names.
        /// </summary>
        protected internal const String USE_INITIAL_DIR_CONTEXT = "USE_INITIAL_DIR_CONTEXT";
        protected internal const String NAME_PREFIX = "NAME_PREFIX";
        protected internal const String NAME_READABILITY = "NAME_READABILITY_MARKER";
        protected internal const String ICF_CONFIG_TRUE = "TRUE";
        protected internal const String ICF_CONFIG_FALSE = "FALSE";

        /// <summary>
        /// Returns true for simple and CRAM-MD5 authentication; initJNDI uses it to decide whether
        /// the principal and credentials go into the environment.
        /// </summary>
        internal virtual bool needsAuthorization()
        {
            if (Trace.isOn)
                Trace.entry(this, CLASSNAME, "needsAuthorization()");

            int retValInt = (authentication != AUTH_NONE) ? 1 : 0;
            if (Trace.isOn)
                Trace.exit(this, CLASSNAME, "needsAuthorization()", java.lang.Boolean.valueOf(retValInt != 0));
            return (retValInt != 0) ? true : false;
        }

        /// <summary>
        /// Chooses a default triple by factory class and stores only the values whose keys are not
        /// yet in properties, so settings the caller supplied always win.
        /// </summary>
        public virtual void setICFProperties()
        {
            if (Trace.isOn)
                Trace.entry(this, CLASSNAME, "setICFProperties()");

            // Each triple is {USE_INITIAL_DIR_CONTEXT, NAME_PREFIX, NAME_READABILITY}; a null slot
            // means that key is left unset.
            String[] ldapConfigSet = { ICF_CONFIG_TRUE, DEFAULT_PREFIX, null };
            String[] fsConfigSet = { ICF_CONFIG_FALSE, null, null };
            String[] websphereConfigSet = { ICF_CONFIG_FALSE, null, ".." };

            String[] myConfigSet = null;

            // Known factories are matched by exact class name; LDAP factories get directory mode
            // with the "cn=" prefix, the file-system factory gets plain mode, and the WebSphere
            // factories get plain mode with ".." as readability marker.
            if (java.lang.String.instancehelper_equals(initialContextFactory, "com.sun.jndi.ldap.LdapCtxFactory") ||
                    java.lang.String.instancehelper_equals(initialContextFactory, "com.ibm.jndi.LDAPCtxFactory"))
            {
                myConfigSet = ldapConfigSet;
            }
            else if (java.lang.String.instancehelper_equals(initialContextFactory, "com.sun.jndi.fscontext.RefFSContextFactory"))
            {
                myConfigSet = fsConfigSet;
            }
            else if (java.lang.String.instancehelper_equals(initialContextFactory, "com.ibm.ejs.ns.jndi.CNInitialContextFactory") ||
                    java.lang.String.instancehelper_equals(initialContextFactory, "com.ibm.websphere.naming.WsnInitialContextFactory") ||
                    java.lang.String.instancehelper_equals(initialContextFactory, "com.ibm.ws.naming.ldap.WsnLdapInitialContextFactory"))
            {
                myConfigSet = websphereConfigSet;
            }
            else
            {
                // Any other factory whose upper-cased class name contains "LDAP" is treated as an
                // LDAP factory; for example "my.LdapFactory" becomes "MY.LDAPFACTORY" and matches.
                if (java.lang.String.instancehelper_indexOf(java.lang.String.instancehelper_toUpperCase(initialContextFactory), "LDAP") > -1)
                {
                    myConfigSet = ldapConfigSet;
                }
            }

            // A key already present, even with another value, is never overwritten here.
            if (myConfigSet != null)
            {
                if (!properties.containsKey(USE_INITIAL_DIR_CONTEXT))
                {
                    properties.setProperty(USE_INITIAL_DIR_CONTEXT, myConfigSet[0]);
                }
                if (!properties.containsKey(NAME_PREFIX) && myConfigSet[1] != null)
                {
                    properties.setProperty(NAME_PREFIX, myConfigSet[1]);
                }
                if (!properties.containsKey(NAME_READABILITY) && myConfigSet[2] != null)
                {
                    properties.put(NAME_READABILITY, myConfigSet[2]);
                }
            }
            else
            {
                // Unrecognised factory: plain mode by default, but if the caller already set
                // USE_INITIAL_DIR_CONTEXT to "true" in any case and gave no prefix, "cn=" is added
                // as the prefix.
                if (!properties.containsKey(USE_INITIAL_DIR_CONTEXT))
                {
                    properties.put(USE_INITIAL_DIR_CONTEXT, ICF_CONFIG_FALSE);
                }
                if (!properties.containsKey(NAME_PREFIX))
                {
                    String useInitialDirContextVal = (String)properties.get(USE_INITIAL_DIR_CONTEXT);
                    if (java.lang.String.instancehelper_equals(java.lang.String.instancehelper_toUpperCase(useInitialDirContextVal), ICF_CONFIG_TRUE))
                    {
                        properties.put(NAME_PREFIX, DEFAULT_PREFIX);
                    }
                }
            }

            if (Trace.isOn)
                Trace.exit(this, CLASSNAME, "setICFProperties()");
        }

        internal AdminService(String initialContextFactory,
                String providerURL,
                String authentication,
                java.util.Properties properties,
                bool verbosity) : base()
        {
            // Stores the settings and converts the authentication string; no naming connection is
            // made until initJNDI.
            if (Trace.isOn)
                Trace.entry(this, CLASSNAME, "<init>(String,String,String,Properties)",
                        new Object[] { initialContextFactory, providerURL, authentication, properties });

            this.properties = properties;
            this.initialContextFactory = initialContextFactory;
            this.providerURL = providerURL;
            this.verbosity = verbosity;

            // Authentication is matched case-insensitively: "none", "simple", and "CRAM_MD5" or
            // "CRAM-MD5" are accepted.
            if (java.lang.String.instancehelper_equals(java.lang.String.instancehelper_toUpperCase(authentication), "NONE"))
            {
                this.authentication = AUTH_NONE;
            }
            else if (java.lang.String.instancehelper_equals(java.lang.String.instancehelper_toUpperCase(authentication), "SIMPLE"))
            {
                this.authentication = AUTH_SIMPLE;
            }
            else if (java.lang.String.instancehelper_equals(java.lang.String.instancehelper_toUpperCase(authentication), "CRAM_MD5") ||
                    java.lang.String.instancehelper_equals(java.lang.String.instancehelper_toUpperCase(authentication), "CRAM-MD5"))
            {
                this.authentication = AUTH_CRAM_MD5;
            }
            else
            {
                // Any other authentication string makes the constructor throw a
                // JMSSecurityException, so no service object is returned to the caller.
                this.authentication = AUTH_NONE;
                JMSSecurityException ex = new JMSSecurityException(ConfigEnvironment.getMessage("JMSADM4139")); // ADM_AUTH_ERROR
                if (Trace.isOn)
                    Trace.throwing(this, CLASSNAME, "<init>(String,String,String,Properties)", ex);
                throw ex;
            }

            if (Trace.isOn)
                Trace.exit(this, CLASSNAME, "<init>(String,String,String,Properties)");
        }

        /// <summary>
        /// Opens the initial context with the stored settings and the given user name and password,
        /// then places the cursor at it; the password is traced only as asterisks.
        /// </summary>
        internal virtual void initJNDI(String userName, String password)
        {
            if (Trace.isOn)
                Trace.entry(this, CLASSNAME, "initJNDI(String,String)", new Object[] { userName, (password == null) ? null : "********" });

            // Does nothing while already active, so a second call keeps the existing context and
            // navigation state.
            if (!active)
            {
                // The JNDI environment is built on a clone, so the factory, URL, credentials and
                // referral settings added below are not written into the shared properties table.
                java.util.Properties props = (java.util.Properties)properties.clone();
                props.setProperty("java.naming.factory.initial", initialContextFactory);
                props.setProperty("java.naming.provider.url", providerURL);
                // Maps the stored code back to the JNDI authentication value, e.g. AUTH_SIMPLE
                // gives "simple".
                props.setProperty("java.naming.security.authentication", (authentication == AUTH_NONE)
                        ? "none" : ((authentication == AUTH_SIMPLE) ? "simple" : ((authentication == AUTH_CRAM_MD5) ? "CRAM_MD5" : null)));
                // With java.naming.referral set to "throw", a referral from the server raises a
                // ReferralException instead of being followed.
                props.setProperty("java.naming.referral", "throw");
                // Principal and credentials are only added when authentication is simple or
                // CRAM-MD5; with "none" they are left out of the environment.
                if (needsAuthorization())
                {
                    props.setProperty("java.naming.security.principal", userName);
                    props.setProperty("java.naming.security.credentials", password);
                }

                try
                {
                    // Defaults must be filled before the next test, which reads
                    // USE_INITIAL_DIR_CONTEXT from properties to pick the context class.
                    setICFProperties();

                    // Directory mode needs an InitialDirContext because bind, rebind and mkContext
                    // later cast the cursor to DirContext to pass attributes.
                    if (java.lang.String.instancehelper_equals(java.lang.String.instancehelper_toUpperCase(properties.getProperty(USE_INITIAL_DIR_CONTEXT)), ICF_CONFIG_TRUE))
                    {
                        ictx = new InitialDirContext(props);
                    }
                    else
                    {
                        ictx = new InitialContext(props);
                    }
                }
                catch (NamingException e)
                {
                    if (Trace.isOn)
                        Trace.catchBlock(this, CLASSNAME, "initJNDI(String,String)", e);

                    // A missing factory class shows up as a ClassNotFoundException root cause; a
                    // message is printed and that cause, not the NamingException, is rethrown.
                    java.lang.Exception rootCause = (java.lang.Exception)e.getRootCause();
                    if (rootCause is java.lang.ClassNotFoundException)
                    {
                        java.lang.ClassNotFoundException cnfe = (java.lang.ClassNotFoundException)rootCause;
                        String message = ConfigEnvironment.getMessage("JMSADM4142");
                        cctxString = message;
                        java.lang.System.@out.println(cctxString + "\n");
                        if (Trace.isOn)
                            Trace.throwing(this, CLASSNAME, "initJNDI(String,String)", cnfe, 1);
                        throw cnfe;
                    }
                    else
                    {
                        // Other naming errors print a header message; a NameNotFoundException adds
                        // the unresolved remaining name formatted into a second message.
                        String hdr = ConfigEnvironment.getMessage("JMSADM4110");
                        cctxString = hdr;
                        if (e is NameNotFoundException)
                        {
                            Name rName = ((NameNotFoundException)e).getRemainingName();
                            String message = ConfigEnvironment.getMessage("JMSADM4117");
                            cctxString = hdr + "\n" + MessageFormat.format(message, new Object[] { rName.ToString() });
                        }
                        // When not verbose, one more message is appended before printing; the
                        // original NamingException is then rethrown and active stays false.
                        if (!verbosity)
                        {
                            cctxString = cctxString + "\n" + ConfigEnvironment.getMessage("JMSADM4116");
                        }
                        java.lang.System.@out.println(cctxString + "\n");
                        if (Trace.isOn)
                            Trace.throwing(this, CLASSNAME, "initJNDI(String,String)", e, 2);
                        throw e;
                    }
                }
                // Navigation starts over with a one-entry chain whose display name matches the
                // root label given to cctxString.
                parentChain = new java.util.ArrayList();
                parentChain.add(cctx);
                parentChainString = new java.util.ArrayList();
                parentChainString.add(ConfigEnvironment.getMessage("JMSADM4007"));

                // The cursor starts at the initial context; active is set last, so any failure
                // above leaves the service inactive.
                cctx = ictx;
                cctxString = ConfigEnvironment.getMessage("JMSADM4007");
                active = true;
            }

            if (Trace.isOn)
                Trace.exit(this, CLASSNAME, "initJNDI(String,String)");
        }

        /// <summary>
        /// Closes the initial context and clears the navigation state; a call while inactive does
        /// nothing.
        /// </summary>
        internal virtual void stopJNDI()
        {
            if (Trace.isOn)
                Trace.entry(this, CLASSNAME, "stopJNDI()");

            if (active)
            {
                try
                {
                    // The fields are reset only after close returns; if close throws, the service
                    // stays active with its contexts, and the exception is rethrown.
                    ictx.close();
                    active = false;
                    parentChain = null;
                    ictx = null;
                    cctx = null;
                }
                catch (NamingException e)
                {
                    if (Trace.isOn)
                        Trace.catchBlock(this, CLASSNAME, "stopJNDI()", e);
                    if (Trace.isOn)
                        Trace.throwing(this, CLASSNAME, "stopJNDI()", e);
                    throw e;
                }
            }

            if (Trace.isOn)
                Trace.exit(this, CLASSNAME, "stopJNDI()");
        }

        /*
     * Gets the specified object from the Initial Context.
     */
        internal virtual AdminObject get(String objectName)
        {
            // Looks up one object under the current context and wraps it with a type number chosen
            // from its class.
            if (Trace.isOn)
                Trace.entry(this, CLASSNAME, "get(String)", new Object[] { objectName });

            if (!active)
            {
                JMSException ex = new JMSException(ConfigEnvironment.getMessage("JMSADM4104")); // no active context
                if (Trace.isOn)
                    Trace.throwing(this, CLASSNAME, "get(String)", ex, 1);
                throw ex;
            }

            Object found;
            try
            {
                // The prefix is added only when the name does not already start with it: with
                // prefix "cn=", "myQ" becomes "cn=myQ" while "cn=myQ" is used unchanged.
                String lookupName = objectName;
                if (properties.get(NAME_PREFIX) != null)
                {
                    if (!java.lang.String.instancehelper_startsWith(objectName, (String)properties.get(NAME_PREFIX)))
                    {
                        lookupName = properties.get(NAME_PREFIX) + lookupName;
                    }
                }
                // The lookup is relative to the current context, not the initial one.
                found = cctx.lookup(lookupName);
            }
            catch (NamingException e)
            {
                if (Trace.isOn)
                    Trace.catchBlock(this, CLASSNAME, "get(String)", e);
                if (Trace.isOn)
                    Trace.throwing(this, CLASSNAME, "get(String)", e, 2);
                throw e;
            }

            // The type tests run in order and the first match wins, so an object that matches
            // several of these classes gets the number of the earliest test; the two wrapper
            // classes are matched by exact class name before any instanceof test.
            String cName = java.lang.Object.instancehelper_getClass(found).getName();
            int aType = -1;
            if (java.lang.String.instancehelper_equals(cName, "com.ibm.ejs.jms.mq.JMSWrapXAQueueConnectionFactory"))
                aType = 6;
            else if (java.lang.String.instancehelper_equals(cName, "com.ibm.ejs.jms.mq.JMSWrapXATopicConnectionFactory"))
                aType = 7;
            else if (found is MQXAQueueConnectionFactory)
                aType = 4;
            else if (found is MQXATopicConnectionFactory)
                aType = 5;
            else if (found is MQXAConnectionFactory)
                aType = 9;
            else if (found is MQQueueConnectionFactory)
                aType = 0;
            else if (found is MQQueue)
                aType = 1;
            else if (found is MQTopicConnectionFactory)
                aType = 2;
            else if (found is MQTopic)
                aType = 3;
            else if (found is MQConnectionFactory)
                aType = 8;

            else
            {
                // Anything else is rejected; a Reference whose class name starts with
                // "com.ibm.ejs" gets a different message key from other unknown objects.
                String rClass = null;
                if (found is Reference)
                {
                    rClass = ((Reference)found).getClassName();
                }
                JMSException ex;
                if (rClass != null && java.lang.String.instancehelper_startsWith(rClass, "com.ibm.ejs"))
                {
                    ex = new JMSException(ConfigEnvironment.getMessage("JMSADM4137"));
                }
                else
                {
                    ex = new JMSException(ConfigEnvironment.getMessage("JMSADM4106")); // object not of known class
                }
                if (Trace.isOn)
                    Trace.throwing(this, CLASSNAME, "get(String)", ex, 3);
                throw ex;
            }
            // The AdminObject keeps the name as the caller gave it, not the prefixed lookup name.
            AdminObject adminObject = new AdminObject(aType, found, objectName);
            if (Trace.isOn)
                Trace.exit(this, CLASSNAME, "get(String)", adminObject);
            return adminObject;
        }

        /*
     * Lists the contents of the Initial Context
     *
     * The return vector is organized as {classname, java/jms1_1 object absolute name, ... repeats}
     */
        internal virtual java.util.Vector getContents()
        {
            // Returns a flat vector of pairs: each entry under the current context adds its class
            // name and then its name, so element 2k is a class name and element 2k+1 its name.
            if (Trace.isOn)
                Trace.entry(this, CLASSNAME, "getContents()");

            if (!active)
            {
                JMSException ex = new JMSException(ConfigEnvironment.getMessage("JMSADM4104")); // no active context
                if (Trace.isOn)
                    Trace.throwing(this, CLASSNAME, "getContents()", ex, 1);
                throw ex;
            }

            java.util.Vector contents = new java.util.Vector();
            try
            {
                // Listing the empty name enumerates the direct children of the current context
                // only.
                NamingEnumeration list = cctx.list("");
                while (list.hasMore())
                {
                    NameClassPair nextPair = (NameClassPair)list.next();
                    String className = nextPair.getClassName();
                    String name = nextPair.getName();
                    // With a readability marker, a name is cut at the marker's first occurrence;
                    // with marker "..", "q1..x" is listed as "q1", and a name without the marker
                    // is kept whole.
                    if (properties.containsKey(NAME_READABILITY))
                    { // if we have a readability marker, strip off any extra
                        int index = java.lang.String.instancehelper_indexOf(name, properties.getProperty(NAME_READABILITY));
                        if (index != -1)
                        {
                            name = java.lang.String.instancehelper_substring(name, 0, index);
                        }
                    }
                    contents.addElement(className);
                    contents.addElement(name);
                }
            }
            catch (NamingException e)
            {
                if (Trace.isOn)
                    Trace.catchBlock(this, CLASSNAME, "getContents()", e);
                if (Trace.isOn)
                    Trace.throwing(this, CLASSNAME, "getContents()", e, 2);
                throw e;
            }

            if (Trace.isOn)
                Trace.exit(this, CLASSNAME, "getContents()", contents);
            return contents;
        }

        /*
     * Takes an AdminObject and binds it into the namespace.
     */
        internal virtual void bind(String objectName, AdminObject adminObject)
        {
            // Binds the wrapped object under the given name, failing if the name is already bound
            // as the JNDI bind contract requires.
            if (Trace.isOn)
                Trace.entry(this, CLASSNAME, "bind(String,AdminObject)", new Object[] { objectName, adminObject });

            if (!active)
            {
                JMSException ex = new JMSException(ConfigEnvironment.getMessage("JMSADM4104")); // no active context
                if (Trace.isOn)
                    Trace.throwing(this, CLASSNAME, "bind(String,AdminObject)", ex, 1);
                throw ex;
            }

            // Directory mode binds through DirContext with attributes objectclass=javaContainer
            // and cn set to the name as given, while the bound name itself gets the NAME_PREFIX
            // rule used by get.
            if (java.lang.String.instancehelper_equals(java.lang.String.instancehelper_toUpperCase((String)properties.get(USE_INITIAL_DIR_CONTEXT)), ICF_CONFIG_TRUE))
            {
                BasicAttributes myAttrs = new BasicAttributes();
                myAttrs.put("objectclass", "javaContainer");
                myAttrs.put("cn", objectName);
                try
                {
                    String lookupName = objectName;
                    if (properties.get(NAME_PREFIX) != null)
                    {
                        if (!java.lang.String.instancehelper_startsWith(objectName, (String)properties.get(NAME_PREFIX)))
                        {
                            lookupName = properties.get(NAME_PREFIX) + lookupName;
                        }
                    }
                    ((DirContext)cctx).bind(lookupName, adminObject.getObject(), myAttrs);
                }
                catch (NamingException e)
                {
                    if (Trace.isOn)
                        Trace.catchBlock(this, CLASSNAME, "bind(String,AdminObject)", e, 1);
                    if (Trace.isOn)
                        Trace.throwing(this, CLASSNAME, "bind(String,AdminObject)", e, 2);
                    throw e;
                }
            }
            else
            {
                // Plain mode binds under the name exactly as given, with no prefix and no
                // attributes.
                try
                {
                    cctx.bind(objectName, adminObject.getObject());
                }
                catch (NamingException e)
                {
                    if (Trace.isOn)
                        Trace.catchBlock(this, CLASSNAME, "bind(String,AdminObject)", e, 2);
                    if (Trace.isOn)
                        Trace.throwing(this, CLASSNAME, "bind(String,AdminObject)", e, 3);
                    throw e;
                }
            }

            if (Trace.isOn)
                Trace.exit(this, CLASSNAME, "bind(String,AdminObject)");
        }

        /*
     * Takes an AdminObject and rebinds it into the namespace.
     */
        internal virtual void rebind(String objectName, AdminObject adminObject)
        {
            // Same naming and attribute rules as bind, but rebind replaces an existing binding
            // instead of failing on it.
            if (Trace.isOn)
                Trace.entry(this, CLASSNAME, "rebind(String,AdminObject)", new Object[] { objectName, adminObject });

            if (java.lang.String.instancehelper_equals(java.lang.String.instancehelper_toUpperCase((String)properties.get(USE_INITIAL_DIR_CONTEXT)), ICF_CONFIG_TRUE))
            {
                BasicAttributes myAttrs = new BasicAttributes();
                myAttrs.put("objectclass", "javaContainer");
                myAttrs.put("cn", objectName);
                try
                {
                    String lookupName = objectName;
                    if (properties.get(NAME_PREFIX) != null)
                    {
                        if (!java.lang.String.instancehelper_startsWith(objectName, (String)properties.get(NAME_PREFIX)))
                        {
                            lookupName = properties.get(NAME_PREFIX) + lookupName;
                        }
                    }
                    ((DirContext)cctx).rebind(lookupName, adminObject.getObject(), myAttrs);
                }
                catch (NamingException e)
                {
                    if (Trace.isOn)
                        Trace.catchBlock(this, CLASSNAME, "rebind(String,AdminObject)", e, 1);
                    if (Trace.isOn)
                        Trace.throwing(this, CLASSNAME, "rebind(String,AdminObject)", e, 1);
                    throw e;
                }
            }
            else
            {
                try
                {
                    // Plain mode: the name is used exactly as given.
                    cctx.rebind(objectName, adminObject.getObject());
                }
                catch (NamingException e)
                {
                    if (Trace.isOn)
                        Trace.catchBlock(this, CLASSNAME, "rebind(String,AdminObject)", e, 2);
                    if (Trace.isOn)
                        Trace.throwing(this, CLASSNAME, "rebind(String,AdminObject)", e, 2);
                    throw e;
                }
            }

            if (Trace.isOn)
                Trace.exit(this, CLASSNAME, "rebind(String,AdminObject)");
        }

        /*
     * Unbinds an object in the Initial Context
     */
        internal virtual void unbind(String objectName)
        {
            // Removes a binding from the current context.
            if (Trace.isOn)
                Trace.entry(this, CLASSNAME, "unbind(String)", new Object[] { objectName });

            try
            {
                // The prefix rule is applied whenever NAME_PREFIX is set, whatever
                // USE_INITIAL_DIR_CONTEXT says, so in that case unbinding a plain-mode bind needs
                // the name to already start with the prefix.
                String lookupName = objectName;
                if (properties.get(NAME_PREFIX) != null)
                {
                    if (!java.lang.String.instancehelper_startsWith(objectName, (String)properties.get(NAME_PREFIX)))
                    {
                        lookupName = properties.get(NAME_PREFIX) + lookupName;
                    }
                }
                cctx.unbind(lookupName);
            }
            catch (NamingException e)
            {
                if (Trace.isOn)
                    Trace.catchBlock(this, CLASSNAME, "unbind(String)", e);
                if (Trace.isOn)
                    Trace.throwing(this, CLASSNAME, "unbind(String)", e);
                throw e;
            }

            if (Trace.isOn)
                Trace.exit(this, CLASSNAME, "unbind(String)");
        }

        /*
     * Creates a new context in the current context.
     */
        internal virtual void mkContext(String name)
        {
            // Creates a subcontext under the current context, following the directory-mode or
            // plain-mode naming rules.
            if (Trace.isOn)
                Trace.entry(this, CLASSNAME, "mkContext(String)", new Object[] { name });

            if (!active)
            {
                JMSException ex = new JMSException(ConfigEnvironment.getMessage("JMSADM4104")); // no active context
                if (Trace.isOn)
                    Trace.throwing(this, CLASSNAME, "mkContext(String)", ex, 1);
                throw ex;
            }

            try
            {
                // In directory mode a name without "=" gets NAME_PREFIX, or "cn=" if none is set:
                // "sub" becomes "cn=sub" while "ou=sub" is used as is.
                if (java.lang.String.instancehelper_equals(java.lang.String.instancehelper_toUpperCase((String)properties.get(USE_INITIAL_DIR_CONTEXT)), ICF_CONFIG_TRUE))
                {
                    String lookup = name;
                    if (java.lang.String.instancehelper_indexOf(lookup, "=") == -1)
                    {
                        if (properties.get(NAME_PREFIX) != null)
                        {
                            lookup = properties.get(NAME_PREFIX) + name;
                        }
                        else
                        {
                            lookup = DEFAULT_PREFIX + name;
                        }
                    }
                    // First tries to create the entry with an objectclass=top attribute; if that
                    // fails, it retries a plain createSubcontext with the same name, and a second
                    // failure goes to the outer catch and is rethrown.
                    try
                    {
                        ((DirContext)cctx).createSubcontext(lookup, new BasicAttributes("objectclass", "top"));
                    }
                    catch (NamingException e)
                    {
                        if (Trace.isOn)
                            Trace.catchBlock(this, CLASSNAME, "mkContext(String)", e, 1);
                        cctx.createSubcontext(lookup);
                    }
                }
                else if (java.lang.String.instancehelper_equals(java.lang.String.instancehelper_toUpperCase((String)properties.get(USE_INITIAL_DIR_CONTEXT)), ICF_CONFIG_FALSE))
                {
                    // Plain mode creates the subcontext under the name exactly as given.
                    cctx.createSubcontext(name);
                }
            }
            catch (NamingException e)
            {
                if (Trace.isOn)
                    Trace.catchBlock(this, CLASSNAME, "mkContext(String)", e, 2);
                if (Trace.isOn)
                    Trace.throwing(this, CLASSNAME, "mkContext(String)", e, 2);
                throw e;
            }

            if (Trace.isOn)
                Trace.exit(this, CLASSNAME, "mkContext(String)");
        }

        /*
     * Removes an existing context in the current context.
     */
        internal virtual void rmContext(String name)
        {
            // Removes a subcontext after confirming, by a lookup, that the name refers to a
            // context.
            if (Trace.isOn)
                Trace.entry(this, CLASSNAME, "rmContext(String)", new Object[] { name });

            if (!active)
            {
                JMSException ex = new JMSException(ConfigEnvironment.getMessage("JMSADM4104")); // no active context
                if (Trace.isOn)
                    Trace.throwing(this, CLASSNAME, "rmContext(String)", ex, 1);
                throw ex;
            }

            // The name to destroy starts as given and is replaced by the prefixed form only if the
            // plain lookup fails in directory mode.
            String lookup = name;
            try
            {
                // The cast checks that the found object is a Context; any other object ends in an
                // InvalidCastException, which is rethrown without trying a prefix.
                Context found = (Context)cctx.lookup(name);
            }
            catch (InvalidCastException e)
            {
                if (Trace.isOn)
                    Trace.catchBlock(this, CLASSNAME, "rmContext(String)", e, 1);
                if (Trace.isOn)
                    Trace.throwing(this, CLASSNAME, "rmContext(String)", e, 2);
                throw e;
            }
            catch (NamingException e)
            {
                if (Trace.isOn)
                    Trace.catchBlock(this, CLASSNAME, "rmContext(String)", e, 2);
                // In directory mode a failed lookup is retried with NAME_PREFIX or "cn=" prepended
                // unconditionally, and the prefixed name is then kept for the destroy step.
                if (java.lang.String.instancehelper_equals(java.lang.String.instancehelper_toUpperCase((String)properties.get(USE_INITIAL_DIR_CONTEXT)), ICF_CONFIG_TRUE))
                {
                    try
                    {
                        if (properties.get(NAME_PREFIX) != null)
                        {
                            lookup = properties.get(NAME_PREFIX) + name;
                        }
                        else
                        {
                            lookup = DEFAULT_PREFIX + name;
                        }
                        Context found = (Context)cctx.lookup(lookup);
                    }
                    catch (NamingException e1)
                    {
                        if (Trace.isOn)
                            Trace.catchBlock(this, CLASSNAME, "rmContext(String)", e1, 3);
                        if (Trace.isOn)
                            Trace.throwing(this, CLASSNAME, "rmContext(String)", e1, 3);
                        throw e1;
                    }
                }
                else
                {
                    if (Trace.isOn)
                        Trace.throwing(this, CLASSNAME, "rmContext(String)", e, 4);
                    throw e;
                }
            }

            try
            {
                // Destroys whichever name the checks above resolved, plain or prefixed.
                cctx.destroySubcontext(lookup);
            }
            catch (NamingException e)
            {
                if (Trace.isOn)
                    Trace.catchBlock(this, CLASSNAME, "rmContext(String)", e, 4);
                if (Trace.isOn)
                    Trace.throwing(this, CLASSNAME, "rmContext(String)", e, 5);
                throw e;
            }

            if (Trace.isOn)
                Trace.exit(this, CLASSNAME, "rmContext(String)");
        }

        /*
     * Changes the current context that we are working in and updates the parent chain as appropriate.
     */
        internal virtual void chContext(String name)
        {
            // Moves the cursor: "=INIT" returns to the root, "=UP" goes back one level, and any
            // other name is looked up under the current context and entered.
            if (Trace.isOn)
                Trace.entry(this, CLASSNAME, "chContext(String)", new Object[] { name });

            if (!active)
            {
                JMSException ex = new JMSException(ConfigEnvironment.getMessage("JMSADM4104")); // no active context
                if (Trace.isOn)
                    Trace.throwing(this, CLASSNAME, "chContext(String)", ex, 1);
                throw ex;
            }

            if (java.lang.String.instancehelper_equals(java.lang.String.instancehelper_toUpperCase(name), CTX_INIT))
            {
                // Returning to the root discards the whole history and rebuilds the one-entry
                // chains as initJNDI does.
                cctx = ictx;
                cctxString = ConfigEnvironment.getMessage("JMSADM4007");
                parentChain = new java.util.ArrayList();
                parentChain.add(cctx);
                parentChainString = new java.util.ArrayList();
                parentChainString.add(ConfigEnvironment.getMessage("JMSADM4007"));
            }
            else if (java.lang.String.instancehelper_equals(java.lang.String.instancehelper_toUpperCase(name), CTX_UP))
            {
                // At the initial context "=UP" changes nothing.
                if (!cctx.Equals(ictx))
                {
                    // The chain is kept newest-first, so index 0 holds the parent of the current
                    // context. Moving up pops that entry; the name list keeps the current name
                    // first, so the parent's name is read after the pop. At the initial context
                    // nothing changes.
                    cctx = (Context)parentChain.get(0);
                    parentChain.remove(0);
                    parentChainString.remove(0);
                    cctxString = (String)parentChainString.get(0);
                }
            }
            else
            {
                try
                {
                    // avoid changing to a null or weird context
                    if (java.lang.String.instancehelper_length(name) == 0 || java.lang.String.instancehelper_equals(name, ".") || java.lang.String.instancehelper_equals(name, ".."))
                    {
                        JMSException ex = new JMSException("null context");
                        if (Trace.isOn)
                            Trace.throwing(this, CLASSNAME, "chContext(String)", ex, 2);
                        throw ex;
                    }
                    // If the lookup below throws, the assignments after it never run, so the
                    // cursor and both chains are left unchanged.
                    Context holdContext = cctx;
                    cctx = (Context)cctx.lookup(name);
                    cctxString = name;
                    // The previous context and the new display name are pushed at index 0, keeping
                    // both lists newest-first.
                    parentChain.add(0, holdContext);
                    parentChainString.add(0, name);
                }
                catch (NamingException ne)
                {
                    if (Trace.isOn)
                        Trace.catchBlock(this, CLASSNAME, "chContext(String)", ne, 1);
                    // Directory mode retries with the prefix: with no NAME_PREFIX, "queues" is
                    // looked up as "cn=queues" and that prefixed form becomes the display name;
                    // plain mode rethrows the first failure.
                    if (java.lang.String.instancehelper_equals(java.lang.String.instancehelper_toUpperCase((String)properties.get(USE_INITIAL_DIR_CONTEXT)), ICF_CONFIG_TRUE))
                    {
                        try
                        {
                            String prefix = (String)properties.get(NAME_PREFIX);
                            if (prefix == null)
                            {
                                prefix = DEFAULT_PREFIX;
                            }
                            Context holdContext = cctx;
                            cctx = (Context)cctx.lookup(prefix + name);
                            cctxString = prefix + name;
                            parentChain.add(0, holdContext);
                            parentChainString.add(0, prefix + name);
                        }
                        catch (NamingException ne1)
                        {
                            if (Trace.isOn)
                                Trace.catchBlock(this, CLASSNAME, "chContext(String)", ne1, 2);
                            if (Trace.isOn)
                                Trace.throwing(this, CLASSNAME, "chContext(String)", ne1, 3);
                            throw ne1;
                        }
                    }
                    else
                    {
                        if (Trace.isOn)
                            Trace.throwing(this, CLASSNAME, "chContext(String)", ne, 4);
                        throw ne;
                    }
                }
            }

            if (Trace.isOn)
                Trace.exit(this, CLASSNAME, "chContext(String)");
        }

        /*
     * Returns if the Context is active or not.
     */
        internal virtual bool isActive()
        {
            if (Trace.isOn)
                Trace.data(this, CLASSNAME, "isActive()", "getter", java.lang.Boolean.valueOf(active));
            return active;
        }

        /*
     * Returns the current context String
     */
        internal virtual String getCctxString()
        {
            // Returns the display name set by initJNDI or chContext, or the error text left by a
            // failed initJNDI.
            if (Trace.isOn)
                Trace.data(this, CLASSNAME, "getCctxString()", "getter", cctxString);
            return cctxString;
        }

        /*
     * Returns the parentChain + current context in a readable String
     */
        internal virtual String getPathString()
        {
            // Joins the display names oldest-first with "/": chains ["q2", "q1", root] give
            // "root/q1/q2".
            if (Trace.isOn)
                Trace.entry(this, CLASSNAME, "getPathString()");

            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            for (int i = parentChainString.size() - 1; i >= 0; i--)
            {
                // The separator goes before every name except the first one written, i.e. the
                // oldest.
                if (i != parentChainString.size() - 1)
                {
                    sb.append("/");
                }
                sb.append((String)parentChainString.get(i));
            }
            String ret = sb.toString();

            if (Trace.isOn)
                Trace.exit(this, CLASSNAME, "getPathString()", ret);
            return ret;
        }

        /*
     * Returns the initial context if the Context is active.
     */
        internal virtual Context getIctx()
        {
            if (Trace.isOn)
                Trace.data(this, CLASSNAME, "getIctx()", "getter", ictx);
            return ictx;
        }

        /*
     * Returns the Initial Context Factory
     */
        internal virtual String getICF()
        {
            if (Trace.isOn)
                Trace.data(this, CLASSNAME, "getICF()", "getter", initialContextFactory);
            return initialContextFactory;
        }

        /*
     * Returns the Provider URL
     */
        internal virtual String getPURL()
        {
            if (Trace.isOn)
                Trace.data(this, CLASSNAME, "getPURL()", "getter", providerURL);
            return providerURL;
        }

        /*
     * Returns the authentication
     */
        internal virtual int getAuth()
        {
            // Returns one of the AUTH_ codes set by the constructor.
            if (Trace.isOn)
                Trace.data(this, CLASSNAME, "getAuth()", "getter", java.lang.Integer.valueOf(authentication));
            return authentication;
        }

        /*
     * Returns the name prefix
     */
        internal virtual String getNamePrefix()
        {
            if (Trace.isOn)
                Trace.entry(this, CLASSNAME, "getNamePrefix()");

            // Returns the NAME_PREFIX value, null when the key is absent, and also null if reading
            // or casting the value throws.
            try
            {
                String namePrefix = (String)properties.get(NAME_PREFIX);

                if (Trace.isOn)
                    Trace.exit(this, CLASSNAME, "getNamePrefix()", namePrefix, 1);
                return namePrefix;
            }
            catch (Exception e)
            {
                if (Trace.isOn)
                    Trace.catchBlock(this, CLASSNAME, "getNamePrefix()", e);
                if (Trace.isOn)
                    Trace.exit(this, CLASSNAME, "getNamePrefix()", null, 2);
            }
            finally
            {
                if (Trace.isOn)
                    Trace.finallyBlock(this, CLASSNAME, "getNamePrefix()");
            }

            return null;
        }

        /// <summary>
        /// Traces the sccsid identifier once, when the class is initialised and tracing is on.
        /// </summary>
        static AdminService()
        {
            if (Trace.isOn)
                Trace.data(CLASSNAME, "static", "SCCS id", sccsid);
        }

    }
}
