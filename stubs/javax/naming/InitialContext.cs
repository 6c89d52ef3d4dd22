// Stand-in for the naming API (javax.naming.InitialContext): creates the context factory named by
// Context.INITIAL_CONTEXT_FACTORY in the environment (found with java.lang.Class.forName) and hands
// every operation on to the context it returns.

namespace javax.naming
{
    public class InitialContext : global::java.lang.Object, Context
    {
        protected global::java.util.Hashtable myProps;
        protected Context defaultInitCtx;

        public InitialContext(global::java.util.Hashtable environment)
        {
            myProps = environment;
            if (environment != null && environment.get(Context.INITIAL_CONTEXT_FACTORY) != null)
            {
                getDefaultInitCtx();
            }
        }

        protected virtual Context getDefaultInitCtx()
        {
            if (defaultInitCtx != null)
            {
                return defaultInitCtx;
            }
            // The factory name comes only from the environment passed in; JNDI also merges system
            // properties and jndi.properties resources.
            string className = myProps == null ? null : (string)myProps.get(Context.INITIAL_CONTEXT_FACTORY);
            if (className == null)
            {
                throw new NoInitialContextException("Need to specify class name in environment or system property: " + Context.INITIAL_CONTEXT_FACTORY);
            }
            global::javax.naming.spi.InitialContextFactory factory;
            try
            {
                factory = (global::javax.naming.spi.InitialContextFactory)global::java.lang.Class.forName(className).newInstance();
            }
            catch (global::System.Exception e)
            {
                NoInitialContextException ne = new NoInitialContextException("Cannot instantiate class: " + className);
                ne.setRootCause(e);
                throw ne;
            }
            defaultInitCtx = factory.getInitialContext(myProps);
            return defaultInitCtx;
        }

        /// <summary>
        /// Every name goes to the default context here; JNDI first tries a URL context for names
        /// with a scheme such as "ldap:".
        /// </summary>
        public virtual object lookup(string name) => getDefaultInitCtx().lookup(name);
        public virtual void bind(string name, object obj) => getDefaultInitCtx().bind(name, obj);
        public virtual void rebind(string name, object obj) => getDefaultInitCtx().rebind(name, obj);
        public virtual void unbind(string name) => getDefaultInitCtx().unbind(name);
        public virtual NamingEnumeration list(string name) => getDefaultInitCtx().list(name);
        public virtual Context createSubcontext(string name) => getDefaultInitCtx().createSubcontext(name);
        public virtual void destroySubcontext(string name) => getDefaultInitCtx().destroySubcontext(name);

        public virtual void close()
        {
            myProps = null;
            if (defaultInitCtx != null)
            {
                defaultInitCtx.close();
                defaultInitCtx = null;
            }
        }
    }
}
