/*
 * Gathers string constants that name message properties: RFH2 folder names plus a separator used
 * to build qualified element names, JMS and JMSX property names, short element names under the jms
 * and mcd folders, MQMD field names with a prefix for addressing them, and option words for copy
 * and context settings. Nothing here holds state or runs code; the only derived values are the
 * folder-qualified names, concatenated from other constants in this interface.
 */
namespace com.ibm.mq.constants
{
	public interface MQPropertyIdentifiers
	{
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/constants/MQPropertyIdentifiers.java";

		public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string RFH2_USR_FOLDER = "usr";
		public const string RFH2_MQ_FOLDER = "mq";
		public const string RFH2_JMS_FOLDER = "jms";
		public const string RFH2_MCD_FOLDER = "mcd";
		public const string RFH2_JMS_PROPERTY_PREFIX = "JMS";

		/// <summary>
		/// Joins a folder name to an element name; for example RFH2_JMS_FOLDER + this + "Cid"
		/// yields "jms.Cid", so changing it changes every qualified name below.
		/// </summary>
		public const string RFH2_FOLDER_SEPARATOR = ".";
		public const string PROPERTY_WILDCARD = "%";
		public const string PROPERTY_FOLDER_ATTRIBUTE = "content";
		public const string PROPERTY_FOLDER_ATTRIBUTE_VALUE = "properties";

		/// <summary>
		/// Every name in this group and in the JMSX group below begins with "JMS", the value of
		/// RFH2_JMS_PROPERTY_PREFIX, but none is built from that constant, so changing the prefix
		/// leaves them untouched.
		/// </summary>
		public const string MQ_JMS_CORRELATION_ID = "JMSCorrelationID";
		public const string MQ_JMS_DELIVERY_MODE = "JMSDeliveryMode";
		public const string MQ_JMS_DESTINATION = "JMSDestination";
		public const string MQ_JMS_EXPIRATION = "JMSExpiration";
		public const string MQ_JMS_MESSAGE_ID = "JMSMessageID";
		public const string MQ_JMS_PRIORITY = "JMSPriority";
		public const string MQ_JMS_REDELIVERED = "JMSRedelivered";
		public const string MQ_JMS_REPLY_TO = "JMSReplyTo";
		public const string MQ_JMS_TIME_STAMP = "JMSTimestamp";
		public const string MQ_JMS_TYPE = "JMSType";

		public const string MQ_JMSX_APP_ID = "JMSXAppID";
		public const string MQ_JMSX_DELIVERY_COUNT = "JMSXDeliveryCount";
		public const string MQ_JMSX_GROUP_ID = "JMSXGroupID";
		public const string MQ_JMSX_GROUP_SEQ = "JMSXGroupSeq";
		public const string MQ_JMSX_USER_ID = "JMSXUserID";

		// message types
		public const string MQ_JMS_MSG_CLASS_BYTES = "jms_bytes";
		public const string MQ_JMS_MSG_CLASS_TEXT = "jms_text";

		// names of elements in jms folder of RFH2
		public const string RFH2_JMS_CORREL_ID = RFH2_JMS_FOLDER + RFH2_FOLDER_SEPARATOR + "Cid";
		/// <summary>
		/// Each qualified name is a constant expression built from the folder and separator
		/// constants, e.g. RFH2_JMS_DELIVERY_MODE becomes "jms.Dlv" and RFH2_JMS_TIME_STAMP becomes
		/// "jms.Tms".
		/// </summary>
		public const string RFH2_JMS_DELIVERY_MODE = RFH2_JMS_FOLDER + RFH2_FOLDER_SEPARATOR + "Dlv";
		public const string RFH2_JMS_DESTINATION = RFH2_JMS_FOLDER + RFH2_FOLDER_SEPARATOR + "Dst";
		public const string RFH2_JMS_EXPIRATION = RFH2_JMS_FOLDER + RFH2_FOLDER_SEPARATOR + "Exp";
		public const string RFH2_JMS_PRIORITY = RFH2_JMS_FOLDER + RFH2_FOLDER_SEPARATOR + "Pri";
		public const string RFH2_JMS_REPLY_TO = RFH2_JMS_FOLDER + RFH2_FOLDER_SEPARATOR + "Rto";
		public const string RFH2_JMS_TIME_STAMP = RFH2_JMS_FOLDER + RFH2_FOLDER_SEPARATOR + "Tms";

		/// <summary>
		/// Despite its JMS-style name this one sits in the mcd folder as "mcd.Type", while the
		/// group sequence just below stays in the jms folder as "jms.Seq".
		/// </summary>
		public const string RFH2_JMS_MCD_TYPE = RFH2_MCD_FOLDER + RFH2_FOLDER_SEPARATOR + "Type";
		public const string RFH2_JMSX_GROUP_SEQ = RFH2_JMS_FOLDER + RFH2_FOLDER_SEPARATOR + "Seq";

		// an RFH2 can contain mcd properties
		public const string RFH2_JMS_MCD_MSD = RFH2_MCD_FOLDER + RFH2_FOLDER_SEPARATOR + "Msd";
		public const string RFH2_JMS_MCD_FMT = RFH2_MCD_FOLDER + RFH2_FOLDER_SEPARATOR + "Fmt";
		public const string RFH2_JMS_MCD_SET = RFH2_MCD_FOLDER + RFH2_FOLDER_SEPARATOR + "Set";

		/// <summary>
		/// Placed after the mcd entries but still qualified with the jms folder, giving "jms.Gid".
		/// </summary>
		public const string RFH2_JMSX_GROUP_ID = RFH2_JMS_FOLDER + RFH2_FOLDER_SEPARATOR + "Gid";

		/// <summary>
		/// Ends with a dot so an MQMD field name can be appended directly: with
		/// MQMD_PROPERTY_PRIORITY it forms "Root.MQMD.priority".
		/// </summary>
		public const string MSGPROPS_MQMD_SYNTAX = "Root.MQMD.";

		/// <summary>
		/// Casing is not uniform (for example "MsgId", "BackoutCount" and "UserIdentifier" beside
		/// "report" and "correlId"), so each value must be used exactly as written rather than
		/// derived from a naming pattern.
		/// </summary>
		public const string MQMD_PROPERTY_REPORT = "report";
		public const string MQMD_PROPERTY_MSG_TYPE = "msgType";
		public const string MQMD_PROPERTY_EXPIRY = "expiry";
		public const string MQMD_PROPERTY_FEEDBACK = "feedback";
		public const string MQMD_PROPERTY_ENCODING = "encoding";
		public const string MQMD_PROPERTY_CCSET = "characterSet";
		public const string MQMD_PROPERTY_FORMAT = "format";
		public const string MQMD_PROPERTY_BACKOUT_COUNT = "BackoutCount";
		public const string MQMD_PROPERTY_PRIORITY = "priority";
		public const string MQMD_PROPERTY_PERSISTENCE = "persistence";
		public const string MQMD_PROPERTY_MSG_ID = "MsgId";
		public const string MQMD_PROPERTY_CORREL_ID = "correlId";
		public const string MQMD_PROPERTY_REPLTOQ = "ReplyToQ";
		public const string MQMD_PROPERTY_REPLYTOQMGR = "ReplyToQMgr";
		public const string MQMD_PROPERTY_ACC_TOKEN = "accoundingToken";
		public const string MQMD_PROPERTY_APP_ID_DATA = "applicationIdData";
		public const string MQMD_PROPERTY_PUT_APPL_TYPE = "putApplicationType";
		public const string MQMD_PROPERTY_PUT_APPL_NAME = "putApplName";
		public const string MQMD_PROPERTY_PUT_DATE = "putDate";
		public const string MQMD_PROPERTY_PUT_TIME = "putTime";
		public const string MQMD_PROPERTY_APPL_ORIGIN_DATA = "applicationOrginData";
		public const string MQMD_PROPERTY_GROUP_ID = "groupId";
		public const string MQMD_PROPERTY_MSG_SEQ_NUMBER = "MsgSeqNumber";
		public const string MQMD_PROPERTY_OFFSET = "offset";
		public const string MQMD_PROPERTY_MSGFLAGS = "messageFlags";
		public const string MQMD_PROPERTY_ORGINALLENGTH = "originalLength";
		public const string MQMD_PROPERTY_USERID = "UserIdentifier";
		
		/// <summary>
		/// Some values repeat across groups: MQ_PD_COPY_NONE and MQ_PD_CONTEXT_NONE are both
		/// "none", and MQ_PD_COPY_REPORT equals MQMD_PROPERTY_REPORT, "report", so a string alone
		/// does not show which constant it came from.
		/// </summary>
		public const string MQ_PD_COPY_ALL = "all";
		public const string MQ_PD_COPY_DEFAULT = "default";
		public const string MQ_PD_COPY_NONE = "none";
		public const string MQ_PD_COPY_PUBLISH = "publish";
		public const string MQ_PD_COPY_FORWARD = "forward";
		public const string MQ_PD_COPY_REPORT = "report";
		public const string MQ_PD_COPY_REPLY = "reply";
		public const string MQ_PD_COPY = "copy";
		public const string MQ_PD_CONTEXT = "context";
		public const string MQ_PD_SUPPORT = "support";
		public const string MQ_PD_CONTEXT_USER = "user";
		public const string MQ_PD_CONTEXT_NONE = "none";

	}
}
