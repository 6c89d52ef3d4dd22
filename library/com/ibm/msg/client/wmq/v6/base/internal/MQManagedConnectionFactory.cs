namespace com.ibm.msg.client.wmq.v6.@base.@internal {

	/// <summary>
	/// Interface definition for MQMangedConnectionFactory
	/// For future expansion of capabilities in JCA (V 1.5+), this interface
	/// can contain methods to connect to any JCA variant provider
	/// </summary>
	public interface MQManagedConnectionFactory : java.io.Serializable.__Interface ,java.lang.Cloneable.__Interface {
		public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/base/internal/MQManagedConnectionFactory.java";

		/// <summary>
		/// Clone must return a separate factory, since pools may copy a factory and then change the
		/// copy.
		/// </summary>
		object clone();
		/// <summary>
		/// Creates a new physical connection for the given request details; the pool owns the
		/// result.
		/// </summary>
		MQManagedConnectionJ11 createManagedConnection(MQConnectionRequestInfo mqcri);
		/// <summary>
		/// Equality and hashCode must agree, because pools use them to match a factory with its
		/// existing connections.
		/// </summary>
		bool equals(object o);
		int hashCode();
	}
}
