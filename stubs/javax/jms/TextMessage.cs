// Stand-in for the JMS API (javax.jms.TextMessage): members as the converted code calls them.

namespace javax.jms
{
    public interface TextMessage : Message
    {
        void setText(string @string);
        string getText();
    }
}
