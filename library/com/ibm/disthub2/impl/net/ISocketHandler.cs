/*
 * Takes a Socket to handle; the handling may throw java.io.IOException.
 */
namespace com.ibm.disthub2.impl.net
{
    public interface ISocketHandler
    {
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        void handleSocket(java.net.Socket s);
    }
}
