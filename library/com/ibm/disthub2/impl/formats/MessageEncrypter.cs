/*
 * Cryptographic services for encoded messages: random fill of a buffer range, key size and key
 * creation from bytes, encryption and decryption between buffers, and digest length.
 */
namespace com.ibm.disthub2.impl.formats
{
    public interface MessageEncrypter
    {
        void random(byte[] buf, int offset, int length);
        int keySize();
        object generateKey(byte[] initbuf, int offset, int length);
        void encrypt(object key, byte[] plain, int offset, int length, byte[] cipher, int skip);
        void decrypt(object key, byte[] cipher, int offset, int length, byte[] plain, int skip);
        int digestLength();
    }
}
