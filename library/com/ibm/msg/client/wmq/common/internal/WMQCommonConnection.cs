/*
 * Describes a connection contract that is also a readable and writable property context, a
 * serializable object and a map. On top of that it adds operations to create and delete temporary
 * destinations and to read a persistence setting.
 */
namespace com.ibm.msg.client.wmq.common.@internal {

	using ProviderConnection = com.ibm.msg.client.provider.ProviderConnection;

	using JMSException = javax.jms.JMSException;

	/// <summary>
	/// This interface describes the methods required for a version independant WMQConnection.
	/// </summary>
	public interface WMQCommonConnection : ProviderConnection ,com.ibm.msg.client.jms.JmsPropertyContext ,com.ibm.msg.client.jms.JmsReadablePropertyContext ,java.io.Serializable.__Interface ,java.util.Map {
		public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.common/src/com/ibm/msg/client/wmq/common/internal/WMQCommonConnection.java";

		/// <summary>
		/// The property context passed in goes with the int argument to shape the destination that
		/// is returned.
		/// </summary>
		WMQDestination createTemporaryDestination(int i, com.ibm.msg.client.jms.JmsPropertyContext jpc);

		/// <summary>
		/// Accepts the same WMQDestination type that createTemporaryDestination returns.
		/// </summary>
		void deleteTemporaryDestination(WMQDestination wmqd);

		bool getPersistenceFromMD();
	}

}
