// Stand-in for the transaction API (javax.transaction.TransactionManager): members as the converted code calls them.

namespace javax.transaction
{
    public interface TransactionManager
    {
        void begin();
        void commit();
        int getStatus();
        Transaction getTransaction();
        void resume(Transaction tobj);
        void rollback();
        void setRollbackOnly();
        void setTransactionTimeout(int seconds);
        Transaction suspend();
    }
}
