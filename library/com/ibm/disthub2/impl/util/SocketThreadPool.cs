using System;

namespace com.ibm.disthub2.impl.util
{
	/// <summary>You need to have at least min_threads created already,
	/// and you have to pick a good polling interval.  How often do
	/// you want the sockets checked to see if new data has come available
	/// to be written or read.
	/// </summary>
	public abstract class SocketThreadPool : java.lang.Object
	{
	
	private const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";

	private static com.ibm.disthub2.impl.client.DebugObject debug;
	
	/// <summary> Registers a client to be dealt with by the socket thread pool.</summary>
	/// <exception cref="SocketThreadPoolException">	</exception>
	public abstract SocketThreadPoolClientHndl registerClient(java.net.Socket s, SocketThreadPoolClient stpc);
	
	/// <summary> Sets the number of worker threads to do work.
	/// 
	/// </summary>
	/// <param name="i1">min number of worker threads to have up at
	/// 			any one time
	/// 
	/// </param>
	/// <param name="i2">maximum number of worker threads to have up
	/// 			at any one time
	/// </param>
	public abstract void  setMaxThreads(int i1, int i2);
	
	/// <summary> Returns the array of active # sockets assigned to each working thread</summary>
	public abstract int[] getActiveThreads();
	
	/// <summary> Sets the polling interval of the threads.  How often should a worker
	/// thread wake up from its attention.
	/// 
	/// </summary>
	/// <param name="i">Polling interval in milliseconds.
	/// 
	/// </param>
	public abstract void  setPollingInterval(int i);
	
	/// <summary> This method tells the SocketThreadPool to begin operations.
	/// </summary>
	public virtual void  start()
	{
	}
	
	/// <summary> This method suspends the SocketThreadPool.
	/// </summary>
	public virtual void  suspend()
	{
	}
	
	/// <summary> Resumes a suspended SocketThreadPool.
	/// </summary>
	public virtual void  resume()
	{
	}
	
	/// <summary> Kills all the threads.
	/// 
	/// </summary>
	public virtual void  stop()
	{
	}
	
	/// <summary>Default Constructor </summary>
	public SocketThreadPool()
	{
	}
	static SocketThreadPool()
	{
		debug = new com.ibm.disthub2.impl.client.DebugObject("SocketThreadPool");
    }
	}
}
