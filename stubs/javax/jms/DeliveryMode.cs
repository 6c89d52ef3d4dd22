// Stand-in for the JMS API (javax.jms.DeliveryMode): the delivery mode constants.

namespace javax.jms
{
    public interface DeliveryMode
    {
        public static class __Fields
        {
            public const int NON_PERSISTENT = 1;
            public const int PERSISTENT = 2;
        }
    }
}
