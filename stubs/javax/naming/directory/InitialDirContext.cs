// Stand-in for the naming API (javax.naming.directory.InitialDirContext): an InitialContext whose factory's context is a DirContext.

namespace javax.naming.directory
{
    public class InitialDirContext : global::javax.naming.InitialContext, DirContext
    {
        public InitialDirContext(global::java.util.Hashtable environment) : base(environment) { }

        /// <summary>
        /// Every call uses the factory's default context whatever the name; Java's
        /// InitialDirContext first sends a name with a URL scheme to that scheme's context.
        /// </summary>
        private DirContext getURLOrDefaultInitDirCtx()
        {
            if (getDefaultInitCtx() is DirContext ctx)
            {
                return ctx;
            }
            throw new global::javax.naming.NotContextException();
        }

        public virtual void bind(string name, object obj, Attributes attrs) => getURLOrDefaultInitDirCtx().bind(name, obj, attrs);
        public virtual void rebind(string name, object obj, Attributes attrs) => getURLOrDefaultInitDirCtx().rebind(name, obj, attrs);
        public virtual DirContext createSubcontext(string name, Attributes attrs) => getURLOrDefaultInitDirCtx().createSubcontext(name, attrs);
    }
}
