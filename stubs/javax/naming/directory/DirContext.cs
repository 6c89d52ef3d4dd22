// Stand-in for the naming API (javax.naming.directory.DirContext): members as the converted code calls them.

namespace javax.naming.directory
{
    public interface DirContext : global::javax.naming.Context
    {
        void bind(string name, object obj, Attributes attrs);
        void rebind(string name, object obj, Attributes attrs);
        DirContext createSubcontext(string name, Attributes attrs);
    }
}
