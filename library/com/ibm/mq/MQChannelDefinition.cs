namespace com.ibm.mq
{
	using System.Runtime.CompilerServices;

	/// <summary>
	/// Client channel definition: the channel, queue manager and connection name ("host(port)"),
	/// the largest message, the user id and password sent to the queue manager, TLS cipher suite
	/// and peer name, compression lists, local address and shared conversations. getJMQIStructure
	/// writes it into the JMQI MQCD at the lowest version that holds the fields set.
	/// </summary>
	public class MQChannelDefinition : com.ibm.mq.jmqi.JmqiObject
	{
		private const int SHARING_CONVERSATIONS_NOT_SET = -1;

		private com.ibm.mq.exits.MQCD jmqiStructure;

		public string channelName;

		public string queueManagerName;

		public string connectionName;

		public int maxMessageLength;

		public string remoteUserId;

		public string remotePassword;

		public string sslCipherSuite;

		public string sslPeerName;

		public java.util.Vector hdrCompList;

		public java.util.Vector msgCompList;

		public string localAddress;

		public int sharingConversations;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MQChannelDefinition()
			: base(MQSESSION.getJmqiEnv())
		{
			jmqiStructure = MQSESSION.getJmqiEnv().newMQCD();
			hdrCompList = null;
			msgCompList = null;
			sharingConversations = SHARING_CONVERSATIONS_NOT_SET;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQChannelDefinition", "<init>()");
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQChannelDefinition", "<init>()");
			}
		}

		/// <summary>
		/// Version 2 holds the basic fields; user id or password over 12 characters need 6; local
		/// address and TLS need 7; compression needs 8; shared conversations need 9.
		/// </summary>
		private int calcMinimumVersion()
		{
			int version = 2;
			if ((remoteUserId != null && remoteUserId.Length > 12) || (remotePassword != null && remotePassword.Length > 12))
			{
				version = 6;
			}
			if ((localAddress != null && localAddress.Length > 0) || (sslCipherSuite != null && sslCipherSuite.Length > 0) || (sslPeerName != null && sslPeerName.Length > 0))
			{
				version = 7;
			}
			if ((hdrCompList != null && hdrCompList.size() > 0) || (msgCompList != null && msgCompList.size() > 0))
			{
				version = 8;
			}
			if (sharingConversations != SHARING_CONVERSATIONS_NOT_SET)
			{
				version = 9;
			}
			return version;
		}

		private static int[] toIntArray(java.util.Vector list)
		{
			if (list == null)
			{
				return null;
			}
			int[] array = new int[list.size()];
			for (int i = 0; i < array.Length; i++)
			{
				object obj = list.elementAt(i);
				array[i] = (obj is java.lang.Integer) ? ((java.lang.Integer)obj).intValue() : 0;
			}
			return array;
		}

		/// <summary>
		/// The cipher suite goes in as its cipher spec, FIPS-certified only if fipsRequired.
		/// </summary>
		protected internal virtual com.ibm.mq.exits.MQCD getJMQIStructure(bool fipsRequired)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQChannelDefinition", "getJMQIStructure(boolean)", new object[] { java.lang.Boolean.valueOf(fipsRequired) });
			}
			jmqiStructure.setVersion(calcMinimumVersion());
			jmqiStructure.setChannelName(channelName);
			jmqiStructure.setQMgrName(queueManagerName);
			jmqiStructure.setMaxMsgLength(maxMessageLength);
			jmqiStructure.setConnectionName(connectionName);
			jmqiStructure.setRemoteUserIdentifier(remoteUserId);
			jmqiStructure.setRemotePassword(remotePassword);
			jmqiStructure.setSslPeerName(sslPeerName);
			jmqiStructure.setLocalAddress(localAddress);
			if (sslCipherSuite != null && sslCipherSuite.Length > 0)
			{
				jmqiStructure.setSslCipherSpec(com.ibm.mq.jmqi.JmqiUtils.toCipherSpec(sslCipherSuite, fipsRequired));
			}
			if (hdrCompList != null) jmqiStructure.setHdrCompList(toIntArray(hdrCompList));
			if (msgCompList != null) jmqiStructure.setMsgCompList(toIntArray(msgCompList));
			if (sharingConversations != SHARING_CONVERSATIONS_NOT_SET)
			{
				jmqiStructure.setSharingConversations(sharingConversations);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQChannelDefinition", "getJMQIStructure(boolean)", jmqiStructure);
			}
			return jmqiStructure;
		}
	}
}
