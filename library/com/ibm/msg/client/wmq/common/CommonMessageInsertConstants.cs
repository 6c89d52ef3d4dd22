namespace com.ibm.msg.client.wmq.common {
	/// <summary>
	/// This file defines the text of message insert constants used in the tracing and exceptions.
	/// </summary>
	public interface CommonMessageInsertConstants {
		/// <summary>
		/// The notice text is a fixed constant compiled into every caller, so changing it here does
		/// not alter assemblies built against the old value until they are rebuilt.
		/// </summary>
		public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
	}

}
