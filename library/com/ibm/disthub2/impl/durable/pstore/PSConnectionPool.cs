/*
 * Pools PSConnection objects and, when the pool destroys one, closes its SQL connection, ignoring
 * any SQLException from the close.
 */
using com.ibm.disthub2.impl.util;
using java.sql;

namespace com.ibm.disthub2.impl.durable.pstore
{
    public partial class PSConnectionPool : com.ibm.disthub2.impl.util.ObjectPool
    {
        private readonly object manager = null;

        public PSConnectionPool(object psm)
        {
            manager = psm;
        }

        public override void destruct(object obj)
        {

            try
            {
                ((PSConnection)obj).getsql().close();
            }
            catch (SQLException)
            {
            }
        }
    }
}
