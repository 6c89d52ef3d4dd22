/*
 * Character source for a token manager: BeginToken marks where a token starts and reads its first
 * character, readChar and backup move through the input, and GetImage, GetSuffix and the line and
 * column getters describe the current token.
 */
namespace com.ibm.disthub2.impl.matching.selector
{
    public interface CharStream
    {
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        char readChar();
        void backup(int amount);
        string GetImage();
        int getBeginLine();
        int getBeginColumn();
        int getEndLine();
        int getEndColumn();
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        char BeginToken();
        [System.Obsolete]
        int getColumn();
        [System.Obsolete]
        int getLine();
        char[] GetSuffix(int len);
        void Done();
    }
}
