namespace com.ibm.msg.client.wmq.v6.direct.@internal {


	/// <summary>
	/// This interface corresponds to and is part of the WebSphere MQ Telemetry server programming
	/// interface and should not be modified as such. Modifying this interface could produce unexpected
	/// results.
	/// </summary>
	public interface FieldProcessor {
		public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/direct/internal/FieldProcessor.java";

		public const string cn = "FieldProcessor";

		/// <summary>
		/// Prefix that marks identifiers in the JMS namespace; it ends in the separator so that
		/// joined names read as "JMS.name".
		/// </summary>
		public const string JMS_PREFIX = "JMS.";

		public const string SEPARATOR_CHARACTER = ".";

		/// <summary>
		/// Returns the identifier after rewriting; a name without the prefix may come back
		/// unchanged.
		/// </summary>
		string postProcessIdentifier(string str);
	}

}
