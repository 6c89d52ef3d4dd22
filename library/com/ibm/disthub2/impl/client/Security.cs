/*
 * Makes a Principal from credentials and an auth scheme, and authorizes it over a socket,
 * returning an int. incoming turns received qop bytes into a MessageEncrypter. getQop reads a
 * message handle's qop byte, and outgoing returns bytes for a message given a preferred qop byte.
 */
namespace com.ibm.disthub2.impl.client
{
    public interface Security
    {
        com.ibm.disthub2.spi.Principal createPrincipal(string credentials, string authscheme);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        int authorize(java.net.Socket s, com.ibm.disthub2.spi.Principal p);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        com.ibm.disthub2.impl.formats.MessageEncrypter incoming(byte[] qop);
        byte getQop(com.ibm.disthub2.impl.formats.MessageHandle mh);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        void qopUpdate(com.ibm.disthub2.impl.formats.MessageHandle mh);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        byte[] outgoing(com.ibm.disthub2.impl.formats.MessageHandle mh, byte pref);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        byte[] framePropagationMessage(byte[] propmsg);
    }
}
