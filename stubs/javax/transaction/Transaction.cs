// Stand-in for the transaction API (javax.transaction.Transaction): the type only; the code passes it on and calls nothing on it.

namespace javax.transaction
{
    public interface Transaction
    {
    }
}
