// Stand-in for the naming API (javax.naming.Name): the type only; the code passes names on and prints them.

namespace javax.naming
{
    public interface Name
    {
    }
}
