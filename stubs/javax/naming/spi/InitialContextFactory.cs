// Stand-in for the naming API (javax.naming.spi.InitialContextFactory): what InitialContext asks of the factory named in its environment.

namespace javax.naming.spi
{
    public interface InitialContextFactory
    {
        global::javax.naming.Context getInitialContext(global::java.util.Hashtable environment);
    }
}
