namespace com.ibm.mq.jmqi.remote.impl
{
	using JmqiComponentTls = com.ibm.mq.jmqi.system.JmqiComponentTls;
	using Trace = com.ibm.msg.client.commonservices.trace.Trace;
	
	/// <summary> Thread local state for the remote implementation of the JMQI. This is created
	/// for each thread that communicates with a queue manager, and contains
	/// state such as the buffers used while building and receiving a TSH and
	/// the exit state.
	/// </summary>
	public class RemoteTls : JmqiComponentTls
	{
		
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                " + "(c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government " + "Users Restricted Rights - Use, duplication or disclosure restricted by " + "GSA ADP Schedule Contract with IBM Corp.";
		public const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/impl/RemoteTls.java";
		
		/// <summary> Are we inside an exit?</summary>
		public bool inExit = false;
		
		/// <summary> The buffers to use for remaining data from an incomplete TSH during a
		/// receive operation
		/// </summary>
		public byte[][] buffsForTsh = new byte[1][];
		
		/// <summary> Lengths of data in the above buffers
		/// </summary>
		public int[] lengthsForTsh = new int[1];
		
		/// <summary> Locations in the buffers where remainder of TSH starts
		/// </summary>
		public int[] skipInBuffForTsh = new int[1];
		
		/// <summary> Stores the supplied buffer when constructing a TSH
		/// </summary>
		public byte[] tshBackupBuff = null;
		
		/// <summary> Stores the supplied buffer when constructing a TSH
		/// </summary>
		public byte[] tshBuffer = null;
		
		/// <summary> Stores the supplied buffer when constructing a TSH
		/// </summary>
		public int tshBufferOffset = 0;
		
		/// <summary> Are we building a TSh?
		/// </summary>
		public bool buildingTsh = false;
		
		/// <summary> Temporary TSH structure
		/// </summary>
		internal com.ibm.mq.jmqi.remote.rfp.RfpTSH tempTSH;
		
		/// <summary> Is this thread a dispatch thread?</summary>
		public bool isDispatchThread = false;
		
		/// <summary> Is this thread a reconnect thread?</summary>
		public bool isReconnectThread = false;
		
		/// <summary> Is this thread a receive thread?</summary>
		public bool isReceiveThread = false;
		
		public static void InitializeStatics()
		{
		}
		
		/// <summary> Constructor for RemoteTls.</summary>
		public RemoteTls()
		{
		}
		
		/// <summary>
		/// The Placeholder call makes the base class's static initializer run before this class's
		/// does.
		/// </summary>
		static RemoteTls()
		{
			JmqiComponentTls.Placeholder();
			if (Trace.isOn)
				Trace.data("com.ibm.mq.jmqi.remote.impl.RemoteTls", "static", "SCCS id", sccsid);
		}
	}
}
