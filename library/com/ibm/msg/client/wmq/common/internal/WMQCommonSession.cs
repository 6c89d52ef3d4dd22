/*
 * Describes a session contract that, like the connection contract, is also a property context,
 * serializable and a map. It exposes its WMQCommonConnection, a WMQThreadLocalStorage, an Hconn,
 * and the JmqiEnvironment and JmqiMQ objects.
 */
namespace com.ibm.msg.client.wmq.common.@internal {

	using ProviderSession = com.ibm.msg.client.provider.ProviderSession;
	using Hconn = com.ibm.mq.jmqi.handles.Hconn;

	/// <summary>
	/// This interface describes the methods required for a version independant WMQSession.
	/// </summary>
	public interface WMQCommonSession : ProviderSession ,com.ibm.msg.client.jms.JmsPropertyContext ,com.ibm.msg.client.jms.JmsReadablePropertyContext ,java.io.Serializable.__Interface ,java.util.Map {
		public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.common/src/com/ibm/msg/client/wmq/common/internal/WMQCommonSession.java";

		/// <summary>
		/// The return type is the version-independent connection interface, so session code can
		/// reach temporary-destination operations without naming a concrete connection class.
		/// </summary>
		WMQCommonConnection getConnection();

		WMQThreadLocalStorage getThreadLocalStorage();

		Hconn getHconn();

		com.ibm.mq.jmqi.JmqiEnvironment getJmqiEnvironment();

		com.ibm.mq.jmqi.JmqiMQ getJmqiMQ();
	}

}
