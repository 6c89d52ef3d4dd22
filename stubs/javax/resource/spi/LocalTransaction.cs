// Stand-in for the connector API (javax.resource.spi.LocalTransaction): the type only; the code never begins one.

namespace javax.resource.spi
{
    public interface LocalTransaction
    {
    }
}
