// Stand-in for the transaction API (javax.transaction.xa.XAResource): members as the converted code calls them.

namespace javax.transaction.xa
{
    public interface XAResource
    {
    }
}
