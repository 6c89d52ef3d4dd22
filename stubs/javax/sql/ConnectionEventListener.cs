// Stand-in for the Java class library (javax.sql.ConnectionEventListener): members as the converted code calls them.
namespace javax.sql
{
	public interface ConnectionEventListener : java.util.EventListener
	{
		void connectionClosed(ConnectionEvent @event);
		void connectionErrorOccurred(ConnectionEvent @event);
	}
}
