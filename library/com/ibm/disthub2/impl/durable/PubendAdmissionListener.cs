/*
 * A callback handed a long protocol backpointer on admission; it may throw java.io.IOException.
 */
namespace com.ibm.disthub2.impl.durable
{
    public interface PubendAdmissionListener
    {
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        void onAdmission(long protocolBackpointer);
    }
}
