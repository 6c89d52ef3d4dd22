/*
 * Produces message handles for a flat schema: by decoding a byte range with a MessageEncrypter, as
 * a new message, or by re-encoding an existing handle. __Fields mirrors NUM_INTERPRETERS for the
 * Java-hidden view.
 */
namespace com.ibm.disthub2.impl.formats
{
    public interface SchemaInterpreter
    {
        public const int NUM_INTERPRETERS = 2;

        [IKVM.Attributes.HideFromJavaAttribute]
        public static class __Fields
        {
            public const int NUM_INTERPRETERS = 2;
        }

        com.ibm.disthub2.impl.formats.MessageHandle decode(com.ibm.disthub2.impl.formats.FlatSchema fs, byte[] data, int offset, int length, com.ibm.disthub2.impl.formats.MessageEncrypter me, int byref);
        com.ibm.disthub2.impl.formats.MessageHandle newMessage(com.ibm.disthub2.impl.formats.FlatSchema fs);
        com.ibm.disthub2.impl.formats.MessageHandle reEncode(com.ibm.disthub2.impl.formats.MessageHandle mh);
    }
}
