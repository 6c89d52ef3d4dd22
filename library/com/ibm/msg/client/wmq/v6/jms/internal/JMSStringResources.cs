/*
 * Declares a contract for turning integer codes into message text, with numeric code constants
 * that callers pass to its lookup methods. Implementations supply error text and plain message
 * text through overloads that take zero, one or two extra object arguments alongside the code,
 * plus a native key per code and a table of names. A nested static class repeats every constant so
 * code that cannot read interface constants directly can still reach them.
 */
namespace com.ibm.msg.client.wmq.v6.jms.@internal{
	public interface JMSStringResources{ 
		const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/jms/internal/JMSStringResources.java";
		const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		/// <summary>
		/// The codes are const, so each value is copied into every assembly that uses it at compile
		/// time, and a changed number takes effect there only after that assembly is rebuilt. The
		/// low range runs 3 to 9 and has no entry for 4.
		/// </summary>
		const int MQJMS_EXCEPTION_INVALID_DESTINATION = 3;
		const int MQJMS_EXCEPTION_MESSAGE_EOF = 5;
		const int MQJMS_EXCEPTION_MESSAGE_FORMAT = 6;
		const int MQJMS_EXCEPTION_MESSAGE_NOT_READABLE = 7;
		const int MQJMS_EXCEPTION_MESSAGE_NOT_WRITABLE = 8;
		const int MQJMS_EXCEPTION_RESOURCE_ALLOCATION = 9;
		/// <summary>
		/// A second range starts at 1000 and runs without gaps to 1028. A new code appended here
		/// would take 1029, and it must also be added to the nested mirror class.
		/// </summary>
		const int MQJMS_EXCEPTION_MSG_CREATE_ERROR = 1000;
		const int MQJMS_E_INTERNAL_ERROR = 1001;
		const int MQJMS_EXCEPTION_NULL_ELEMENT_NAME = 1002;
		const int MQJMS_EXCEPTION_NULL_PROPERTY_NAME = 1003;
		const int MQJMS_EXCEPTION_BUFFER_TOO_SMALL = 1004;
		const int MQJMS_EXCEPTION_UNEXPECTED_ERROR = 1005;
		const int MQJMS_E_INVALID_HEX_STRING = 1006;
		const int MQJMS_E_S390_DOUBLE_TOO_BIG = 1007;
		const int MQJMS_E_BAD_CCSID = 1008;
		const int MQJMS_E_INVALID_MAP_MESSAGE = 1009;
		const int MQJMS_E_INVALID_STREAM_MESSAGE = 1010;
		const int MQJMS_E_BYTE_TO_STRING = 1011;
		const int MQJMS_E_BAD_RFH2 = 1012;
		const int MQJMS_MSG_CLASS = 1013;
		const int MQJMS_E_BAD_MSG_CLASS = 1014;
		const int MQJMS_E_INVALID_SURROGATE = 1015;
		const int MQJMS_E_INVALID_ESCAPE = 1016;
		const int MQJMS_E_BAD_TYPE = 1017;
		const int MQJMS_E_UNSUPPORTED_TYPE = 1018;
		const int MQJMS_E_NO_SESSION = 1019;
		const int MQJMS_E_BAD_PROPERTY_NAME = 1020;
		const int MQJMS_E_BAD_ELEMENT_NAME = 1021;
		const int MQJMS_E_NO_UTF8 = 1022;
		const int MQJMS_E_SERIALISE_FAILED = 1023;
		const int MQJMS_E_DESERIALISE_FAILED = 1024;
		const int MQJMS_EXCEPTION_HAPPENED = 1025;
		const int MQJMS_CHARS_OMITTED = 1026;
		const int MQJMS_ENCODINGS = 1027;
		const int MQJMS_EXCEPTION_BAD_VALUE = 1028;
		/// <summary>
		/// The Hashtable's keys and values are untyped, so callers must cast whatever they read
		/// from it.
		/// </summary>
		global::java.util.Hashtable getJMS_IBM_names();
		/// <summary>
		/// The three getErrorMessage overloads differ only in how many extra objects travel with
		/// the code. Which inserts an implementation uses for a given code is not fixed by this
		/// contract.
		/// </summary>
		string getErrorMessage(int i);
		/// <summary>
		/// Returns a string key for a code. Its relation to the text from the other lookup methods
		/// is left to the implementation.
		/// </summary>
		string getNativeKey(int i);
		string getErrorMessage(int i, object obj);
		string getErrorMessage(int i, object obj1, object obj2);
		/// <summary>
		/// The getMessage overloads mirror getErrorMessage in shape but form a separate lookup, so
		/// one code can yield different text from each.
		/// </summary>
		string getMessage(int i);
		string getMessage(int i, object obj1, object obj2);
		string getMessage(int i, object obj);
		/// <summary>
		/// The attribute hides this class from the Java side, so only .NET callers see these copies
		/// of the interface constants.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava()]public static class __Fields{ 
			public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/jms/internal/JMSStringResources.java";
			public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
			/// <summary>
			/// Every value here must match its interface twin exactly. A mismatch would make the
			/// same name mean different codes depending on which declaration a caller used.
			/// </summary>
			public const int MQJMS_EXCEPTION_INVALID_DESTINATION = 3;
			public const int MQJMS_EXCEPTION_MESSAGE_EOF = 5;
			public const int MQJMS_EXCEPTION_MESSAGE_FORMAT = 6;
			public const int MQJMS_EXCEPTION_MESSAGE_NOT_READABLE = 7;
			public const int MQJMS_EXCEPTION_MESSAGE_NOT_WRITABLE = 8;
			public const int MQJMS_EXCEPTION_RESOURCE_ALLOCATION = 9;
			public const int MQJMS_EXCEPTION_MSG_CREATE_ERROR = 1000;
			public const int MQJMS_E_INTERNAL_ERROR = 1001;
			public const int MQJMS_EXCEPTION_NULL_ELEMENT_NAME = 1002;
			public const int MQJMS_EXCEPTION_NULL_PROPERTY_NAME = 1003;
			public const int MQJMS_EXCEPTION_BUFFER_TOO_SMALL = 1004;
			public const int MQJMS_EXCEPTION_UNEXPECTED_ERROR = 1005;
			public const int MQJMS_E_INVALID_HEX_STRING = 1006;
			public const int MQJMS_E_S390_DOUBLE_TOO_BIG = 1007;
			public const int MQJMS_E_BAD_CCSID = 1008;
			public const int MQJMS_E_INVALID_MAP_MESSAGE = 1009;
			public const int MQJMS_E_INVALID_STREAM_MESSAGE = 1010;
			public const int MQJMS_E_BYTE_TO_STRING = 1011;
			public const int MQJMS_E_BAD_RFH2 = 1012;
			public const int MQJMS_MSG_CLASS = 1013;
			public const int MQJMS_E_BAD_MSG_CLASS = 1014;
			public const int MQJMS_E_INVALID_SURROGATE = 1015;
			public const int MQJMS_E_INVALID_ESCAPE = 1016;
			public const int MQJMS_E_BAD_TYPE = 1017;
			public const int MQJMS_E_UNSUPPORTED_TYPE = 1018;
			public const int MQJMS_E_NO_SESSION = 1019;
			public const int MQJMS_E_BAD_PROPERTY_NAME = 1020;
			public const int MQJMS_E_BAD_ELEMENT_NAME = 1021;
			public const int MQJMS_E_NO_UTF8 = 1022;
			public const int MQJMS_E_SERIALISE_FAILED = 1023;
			public const int MQJMS_E_DESERIALISE_FAILED = 1024;
			public const int MQJMS_EXCEPTION_HAPPENED = 1025;
			public const int MQJMS_CHARS_OMITTED = 1026;
			public const int MQJMS_ENCODINGS = 1027;
			public const int MQJMS_EXCEPTION_BAD_VALUE = 1028;}
	}
}
