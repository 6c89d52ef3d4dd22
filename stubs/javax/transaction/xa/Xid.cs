// Stand-in for the transaction API (javax.transaction.xa.Xid): members as the converted code calls them.

namespace javax.transaction.xa
{
    public interface Xid
    {
        int getFormatId();
        byte[] getGlobalTransactionId();
        byte[] getBranchQualifier();
    }
}
