// Stand-in for the naming API (javax.naming.Context): members as the converted code calls them.

namespace javax.naming
{
    public interface Context
    {
        const string INITIAL_CONTEXT_FACTORY = "java.naming.factory.initial";

        object lookup(string name);
        void bind(string name, object obj);
        void rebind(string name, object obj);
        void unbind(string name);
        NamingEnumeration list(string name);
        Context createSubcontext(string name);
        void destroySubcontext(string name);
        void close();
    }
}
