/*
 * Declares one operation, _acknowledge with a single flag, which may throw JMSException; the
 * interface also carries the two identifying constants.
 */
namespace com.ibm.msg.client.wmq.v6.jms.@internal{
	public interface JMSAcknowledgePoint{ 
		const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/jms/internal/JMSAcknowledgePoint.java";
		/// <summary>
		/// The flag's meaning is left to the implementing class.
		/// </summary>
		[global::IKVM.Attributes.Throws("javax.jms.JMSException")]void _acknowledge(bool b);
		/// <summary>
		/// The same two constants again, as public members of a static class hidden from the Java
		/// view.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava()]public static class __Fields{ 
			public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
			public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/jms/internal/JMSAcknowledgePoint.java";}
	}
}
