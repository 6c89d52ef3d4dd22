// Stand-in for the transaction API (javax.transaction.TransactionManager): members as the converted code calls them.

namespace javax.transaction
{
    public interface TransactionManager
    {
    }
}
