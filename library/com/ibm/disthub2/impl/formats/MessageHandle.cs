/*
 * A whole message: beyond field access it reports its interpreter id, its schemas and whether it
 * changed, gives its encoded length, writes itself into a byte range, and duplicates itself.
 */
namespace com.ibm.disthub2.impl.formats
{
    [IKVM.Attributes.ImplementsAttribute(new string[] { "com.ibm.disthub2.impl.formats.MessageDataHandle" })]
    public interface MessageHandle : com.ibm.disthub2.impl.formats.MessageDataHandle, com.ibm.disthub2.client.MessageBodyHandle
    {
        short getInterpreterId();
        Schema[] getSchemata();
        bool changed();
        int getEncodedLength(com.ibm.disthub2.impl.formats.MessageEncrypter me);
        int toByteArray(byte[] barr, int offset, int length, com.ibm.disthub2.impl.formats.MessageEncrypter me);
        com.ibm.disthub2.impl.formats.MessageHandle duplicate();
    }
}
