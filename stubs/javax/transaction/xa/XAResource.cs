// Stand-in for the transaction API (javax.transaction.xa.XAResource): members as the converted code calls them.

namespace javax.transaction.xa
{
    public interface XAResource
    {
        void commit(Xid xid, bool onePhase);
        void end(Xid xid, int flags);
        void forget(Xid xid);
        int getTransactionTimeout();
        bool isSameRM(XAResource xares);
        int prepare(Xid xid);
        Xid[] recover(int flag);
        void rollback(Xid xid);
        bool setTransactionTimeout(int seconds);
        void start(Xid xid, int flags);
    }
}
