// Stand-in for the JMS API (javax.jms.ObjectMessage): members as the converted code calls them.

namespace javax.jms
{
    public interface ObjectMessage : Message
    {
        void setObject(global::java.io.Serializable @object);
        global::java.io.Serializable getObject();
    }
}
