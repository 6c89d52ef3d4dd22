/*
 * doRead and doWrite each return a bool, and culled receives a SocketThreadPoolClientHndl.
 */
namespace com.ibm.disthub2.impl.util
{
	public interface SocketThreadPoolClient
	{
		bool doRead();
		bool doWrite();
		void culled(com.ibm.disthub2.impl.util.SocketThreadPoolClientHndl stpch);
	}
}
