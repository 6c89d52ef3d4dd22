/*
 * Extends the client's message body handle with access to both the internal and the encoding
 * schema, and to fields in encoded form.
 */
namespace com.ibm.disthub2.impl.formats
{
    [IKVM.Attributes.ImplementsAttribute(new string[] { "com.ibm.disthub2.client.MessageBodyHandle" })]
    public interface MessageDataHandle : com.ibm.disthub2.client.MessageBodyHandle
    {
        Schema getInternalSchema();
        Schema getEncodingSchema();
        byte[] getEncodedObject(int field);
        object getInternalValue(int field);
        void setEncodedObject(int field, byte[] soup);
    }
}
