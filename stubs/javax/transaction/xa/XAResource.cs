// Stand-in for the transaction API (javax.transaction.xa.XAResource): members as the converted code calls them.

namespace javax.transaction.xa
{
    public interface XAResource
    {
        void commit(Xid xid, bool onePhase);
        void end(Xid xid, int flags);
        Xid[] recover(int flag);
        void rollback(Xid xid);
        void start(Xid xid, int flags);
    }
}
