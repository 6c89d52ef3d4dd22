/*
 * Describes one message envelope layout as data: an Envelop_1_1 schema built from a fixed byte
 * array and a dotted name, a Symbols table that names its fields and variant cases, and a
 * Constants interface of integer indices that match positions in those Symbols arrays. The types
 * add no fields and no methods beyond constructors, so callers construct Envelop_1_1 or Symbols
 * and read the constants. The constant values equal positions in the Symbols constructor arrays,
 * so the two must be kept in step: inserting or reordering a name in Symbols shifts every position
 * after it, and the matching constants no longer point at the right entry.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.ibm.disthub2.impl.formats
{
	/// <summary>
	/// Sealed and Serializable but with no fields of its own, so its state comes from the Schema
	/// base, and the protected constructor below passes info and context straight to that base when
	/// the object is deserialized.
	/// </summary>
	[Serializable]
	public sealed class Envelop_1_1 : Schema
	{
		/// <summary>
		/// Passes two fixed arguments to the Schema base and does nothing else: a byte array
		/// literal and a dotted name string. The array literal is evaluated on every call, so each
		/// instance gets its own freshly allocated array. Any edit to the literal changes the
		/// schema that every later instance is built from. NoInlining stops the JIT from inlining
		/// this constructor into its callers.
		/// </summary>
		[LineNumberTable(new byte[]{161, 102, 127, 165, 137})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Envelop_1_1()
			: base(new byte[]{1, 1, 8, 156, 252, 156, 1, 156, 0, 1, 1, 0, 155, 2, 155, 1, 155, 254, 0, 1, 2, 0, 1, 0, 1, 2, 0, 0, 0, 1, 12, 0, 4, 6, 0, 1, 2, 0, 1, 254, 0, 1, 2, 0, 1, 5, 0, 1, 6, 0, 0, 2, 254, 254, 1, 5, 8, 0, 1, 2, 0, 1, 254, 0, 1, 2, 
				0, 1, 6, 0, 1, 2, 0, 1, 254, 1, 6, 1, 0, 1, 3, 0, 255, 2, 254, 0, 1, 9, 0, 1, 1, 1, 2, 1, 3, 1, 5, 1, 6, 1, 7, 1, 8, 1, 254, 1, 255, 0, 1, 8, 0, 0, 1, 253, 1, 252, 1, 254, 255, 1, 0, 1, 11, 0, 1, 1, 1, 2, 1, 3, 1, 4, 1, 5, 1, 6, 1, 7, 
				1, 8, 1, 254, 1, 252, 255, 2, 254, 0, 1, 11, 0, 1, 1, 1, 2, 1, 3, 1, 4, 1, 5, 1, 6, 1, 7, 1, 8, 1, 254, 1, 252, 1, 255, 1, 255, 0, 0, 2, 6, 5, 3, 5, 5, 5, 2, 5, 5, 2, 1, 0, 1, 1, 255, 3, 254, 254, 254, 2, 2, 254, 1, 5, 2, 0, 1, 2, 0, 
				1, 5, 0, 1, 13, 0, 2, 254, 254, 1, 5, 1, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0, 1, 255}, "com.ibm.disthub.impl.formats.Envelop")
		{
		}

		/// <summary>
		/// Explicit static constructor: the runtime runs it exactly once, before the first
		/// Envelop_1_1 is created or any static member of it is used. Because it is written out
		/// explicitly, the type is not marked beforefieldinit, so this timing is exact and not left
		/// to the runtime. If the call inside throws, later uses of the type raise
		/// TypeInitializationException.
		/// </summary>
		[HideFromJava]
		static Envelop_1_1()
		{
			// Runs from this type's static constructor, so it happens before the first public
			// constructor call reaches the Schema base constructor.
			Schema.hv();
		}

		/// <summary>
		/// Deserialization constructor with the ISerializable signature. It restores nothing itself
		/// and forwards the info and context unchanged to Schema.
		/// </summary>
		[HideFromJava]
		protected Envelop_1_1(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		/// <summary>
		/// Name table for the envelope: a SymbolTable built from fixed arrays. Nested SymbolTables
		/// stand in for the std, StreamMessage, MapMessage and featureTable sub-structures. Like
		/// the outer class it adds no fields.
		/// </summary>
		[InnerClass(null, Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		[Serializable]
		[SourceFile("Envelop_1_1.java")]
		public sealed class Symbols : SymbolTable
		{
			/// <summary>
			/// The first array holds 60 names whose positions equal the Constants values. Position
			/// 4 is "topic", matching Constants.topic = 4, and position 17 is the nested table
			/// named "std", matching Constants.std = 17. The second array holds 16 case lists, and
			/// list k pairs with name 44 + k. List 0 goes with primaryType (44), and list 4 goes
			/// with payload (48), whose entry "singleHopCtl" at index 10 gives
			/// payload_is_singleHopCtl = 10. The final argument is null here, while each nested
			/// table passes its own name in that place.
			/// </summary>
			[LineNumberTable(new byte[]{161, 106, 127, 167, 108})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Symbols()
				: base(new object[]{
					"mdt", "qopQuery", "priority", "nonStop", "topic", "mid", "present_reply", "normal_track_present_track",
					"normal_body_subscribeReq_subject", "normal_body_subscribeReq_query", "body_id", "present_JMSCorrelationID",
					"present_JMSTimestamp", "present_JMSType", "JMSDeliveryMode", "JMSExpiration", "JMSRedelivered",
					new SymbolTable(
						new object[]{"name", "booleanType", "byteType", "shortType", "intType", "longType", "floatType", "doubleType", "stringType", "nextRow", "primaryType", "value"},
						new string[][]{
							new string[]{null, "std"},
							new string[]{"unknown", "booleanType", "byteType", "shortType", "intType", "longType", "floatType", "doubleType", "stringType"}},
						"std"),
					"schematized", "ObjectMessage", "BytesMessage", "TextMessage",
					new SymbolTable(
						new object[]{"booleanType", "byteType", "shortType", "charType", "intType", "longType", "floatType", "doubleType", "stringType", "bytesType", "nextRow", "primaryType", "value"},
						new string[][]{
							new string[]{null, "StreamMessage"},
							new string[]{"unknown", "booleanType", "byteType", "shortType", "charType", "intType", "longType", "floatType", "doubleType", "stringType", "bytesType"}},
						"StreamMessage"),
					new SymbolTable(
						new object[]{"name", "booleanType", "byteType", "shortType", "charType", "intType", "longType", "floatType", "doubleType", "stringType", "bytesType", "nextRow", "primaryType", "value"},
						new string[][]{
							new string[]{null, "MapMessage"},
							new string[]{"unknown", "booleanType", "byteType", "shortType", "charType", "intType", "longType", "floatType", "doubleType", "stringType", "bytesType"}},
						"MapMessage"),
					"SchematizedJMSMessage", "SchematizedNormalMessage", "error_id", "error_code", "server", "connection", "client",
					"connFail_code", "version", "featureExchange_query",
					new SymbolTable(
						new object[]{"featureName", "paramName", "paramValue", "nextRow", "primaryType"},
						new string[][]{
							new string[]{null, "featureTable"}},
						"featureTable"),
					"qopCode", "qopUpdate_subject", "notUnderstood", "singleHopCtl_track_present_track",
					"singleHopCtl_body_subscribeReq_subject", "singleHopCtl_body_subscribeReq_query", "subscribeReply", "unsubscribeReq",
					"state", "primaryType", "extendh", "extenda", "topicFormat", "payload", "normal_reply", "normal_track", "normal_body",
					"jms_JMSCorrelationID", "jms_JMSTimestamp", "jms_JMSType", "properties", "JMSbody", "feature", "singleHopCtl_track",
					"singleHopCtl_body"},
				new string[][]{
					new string[]{null},
					new string[]{null},
					new string[]{"rel1_0", "rel1_1"},
					new string[]{"prefixed", "unprefixed"},
					new string[]{"unknown", "normal", "pingReq", "pingReply", "error", "connGrant", "connFail", "featureExchange", "qopUpdate", "notUnderstood", "singleHopCtl", "multi"},
					new string[]{"absent", "present"},
					new string[]{"absent", "present"},
					new string[]{"unknown", "simplectl", "subscribeReq", "id", "jms", "SchematizedNormalMessage"},
					new string[]{"absent", "present"},
					new string[]{"absent", "present"},
					new string[]{"absent", "present"},
					new string[]{"absent", "std", "schematized"},
					new string[]{"unknown", "Message", "ObjectMessage", "BytesMessage", "TextMessage", "StreamMessage", "MapMessage", "SchematizedJMSMessage"},
					new string[]{"featureTable"},
					new string[]{"absent", "present"},
					new string[]{"unknown", "subscribeReq", "subscribeReply", "unsubscribeReq", "unsubscribeReply", "startDeliveryReq", "startDeliveryReply", "stopDeliveryReq", "stopDeliveryReply", "disconnectReq", "disconnectReply", "VMX", "notUnderstood"}},
				null)
			{
			}

			/// <summary>
			/// Deserialization constructor with the ISerializable signature. It hands info and
			/// context to SymbolTable and restores nothing of its own.
			/// </summary>
			[HideFromJava]
			protected Symbols(SerializationInfo info, StreamingContext context)
				: base(info, context)
			{
			}
		}

		/// <summary>
		/// Integer indices for the Symbols tables, of two kinds. Plain names such as topic or
		/// normal_body give a field's position in the Symbols name array, and the longer names that
		/// end in that short name hold the same number, so either spelling reaches the same slot.
		/// Names containing _is_ give a case's position inside one variant's case list, counted
		/// from 0 in that list. The two kinds overlap freely: payload_is_normal and qopQuery are
		/// both 1, so they must not be mixed.
		/// </summary>
		[InnerClass(null, Modifiers.Public | Modifiers.Static | Modifiers.Abstract | Modifiers.Interface)]
		[SourceFile("Envelop_1_1.java")]
		public interface Constants
		{
			/// <summary>
			/// Field positions start at 0 and run without gaps to singleHopCtl_body = 59, the last
			/// index of the 60-entry Symbols name array. A name appended to that array would take
			/// position 60.
			/// </summary>
			public const int mdt = 0;

			public const int qopQuery = 1;

			public const int priority = 2;

			public const int nonStop = 3;

			public const int topic = 4;

			public const int mid = 5;

			/// <summary>
			/// Each alias adds one enclosing name at a time: mid sits under normal, which sits
			/// under payload, so mid, normal_mid and payload_normal_mid all resolve to 5.
			/// </summary>
			public const int normal_mid = 5;

			public const int payload_normal_mid = 5;

			public const int present_reply = 6;

			public const int reply_present_reply = 6;

			public const int normal_reply_present_reply = 6;

			public const int payload_normal_reply_present_reply = 6;

			public const int normal_track_present_track = 7;

			public const int payload_normal_track_present_track = 7;

			public const int normal_body_subscribeReq_subject = 8;

			public const int payload_normal_body_subscribeReq_subject = 8;

			public const int normal_body_subscribeReq_query = 9;

			public const int payload_normal_body_subscribeReq_query = 9;

			public const int body_id = 10;

			public const int normal_body_id = 10;

			public const int payload_normal_body_id = 10;

			public const int present_JMSCorrelationID = 11;

			public const int JMSCorrelationID_present_JMSCorrelationID = 11;

			public const int jms_JMSCorrelationID_present_JMSCorrelationID = 11;

			public const int body_jms_JMSCorrelationID_present_JMSCorrelationID = 11;

			public const int normal_body_jms_JMSCorrelationID_present_JMSCorrelationID = 11;

			public const int payload_normal_body_jms_JMSCorrelationID_present_JMSCorrelationID = 11;

			public const int present_JMSTimestamp = 12;

			public const int JMSTimestamp_present_JMSTimestamp = 12;

			public const int jms_JMSTimestamp_present_JMSTimestamp = 12;

			public const int body_jms_JMSTimestamp_present_JMSTimestamp = 12;

			public const int normal_body_jms_JMSTimestamp_present_JMSTimestamp = 12;

			public const int payload_normal_body_jms_JMSTimestamp_present_JMSTimestamp = 12;

			public const int present_JMSType = 13;

			public const int JMSType_present_JMSType = 13;

			public const int jms_JMSType_present_JMSType = 13;

			public const int body_jms_JMSType_present_JMSType = 13;

			public const int normal_body_jms_JMSType_present_JMSType = 13;

			public const int payload_normal_body_jms_JMSType_present_JMSType = 13;

			public const int JMSDeliveryMode = 14;

			public const int jms_JMSDeliveryMode = 14;

			public const int body_jms_JMSDeliveryMode = 14;

			public const int normal_body_jms_JMSDeliveryMode = 14;

			public const int payload_normal_body_jms_JMSDeliveryMode = 14;

			public const int JMSExpiration = 15;

			public const int jms_JMSExpiration = 15;

			public const int body_jms_JMSExpiration = 15;

			public const int normal_body_jms_JMSExpiration = 15;

			public const int payload_normal_body_jms_JMSExpiration = 15;

			public const int JMSRedelivered = 16;

			public const int jms_JMSRedelivered = 16;

			public const int body_jms_JMSRedelivered = 16;

			public const int normal_body_jms_JMSRedelivered = 16;

			public const int payload_normal_body_jms_JMSRedelivered = 16;

			/// <summary>
			/// Position 17 holds a nested SymbolTable rather than a plain string. The fields inside
			/// that table are numbered separately in std_type, starting again at 0.
			/// </summary>
			public const int std = 17;

			public const int properties_std = 17;

			public const int jms_properties_std = 17;

			public const int body_jms_properties_std = 17;

			public const int normal_body_jms_properties_std = 17;

			public const int payload_normal_body_jms_properties_std = 17;

			public const int schematized = 18;

			public const int properties_schematized = 18;

			public const int jms_properties_schematized = 18;

			public const int body_jms_properties_schematized = 18;

			public const int normal_body_jms_properties_schematized = 18;

			public const int payload_normal_body_jms_properties_schematized = 18;

			public const int ObjectMessage = 19;

			public const int JMSbody_ObjectMessage = 19;

			public const int jms_JMSbody_ObjectMessage = 19;

			public const int body_jms_JMSbody_ObjectMessage = 19;

			public const int normal_body_jms_JMSbody_ObjectMessage = 19;

			public const int payload_normal_body_jms_JMSbody_ObjectMessage = 19;

			public const int BytesMessage = 20;

			public const int JMSbody_BytesMessage = 20;

			public const int jms_JMSbody_BytesMessage = 20;

			public const int body_jms_JMSbody_BytesMessage = 20;

			public const int normal_body_jms_JMSbody_BytesMessage = 20;

			public const int payload_normal_body_jms_JMSbody_BytesMessage = 20;

			public const int TextMessage = 21;

			public const int JMSbody_TextMessage = 21;

			public const int jms_JMSbody_TextMessage = 21;

			public const int body_jms_JMSbody_TextMessage = 21;

			public const int normal_body_jms_JMSbody_TextMessage = 21;

			public const int payload_normal_body_jms_JMSbody_TextMessage = 21;

			/// <summary>
			/// StreamMessage (22) and MapMessage (23) are nested tables too, with inner positions
			/// in StreamMessage_type and MapMessage_type. ObjectMessage, BytesMessage and
			/// TextMessage just before them are plain names.
			/// </summary>
			public const int StreamMessage = 22;

			public const int JMSbody_StreamMessage = 22;

			public const int jms_JMSbody_StreamMessage = 22;

			public const int body_jms_JMSbody_StreamMessage = 22;

			public const int normal_body_jms_JMSbody_StreamMessage = 22;

			public const int payload_normal_body_jms_JMSbody_StreamMessage = 22;

			public const int MapMessage = 23;

			public const int JMSbody_MapMessage = 23;

			public const int jms_JMSbody_MapMessage = 23;

			public const int body_jms_JMSbody_MapMessage = 23;

			public const int normal_body_jms_JMSbody_MapMessage = 23;

			public const int payload_normal_body_jms_JMSbody_MapMessage = 23;

			public const int SchematizedJMSMessage = 24;

			public const int JMSbody_SchematizedJMSMessage = 24;

			public const int jms_JMSbody_SchematizedJMSMessage = 24;

			public const int body_jms_JMSbody_SchematizedJMSMessage = 24;

			public const int normal_body_jms_JMSbody_SchematizedJMSMessage = 24;

			public const int payload_normal_body_jms_JMSbody_SchematizedJMSMessage = 24;

			public const int SchematizedNormalMessage = 25;

			public const int body_SchematizedNormalMessage = 25;

			public const int normal_body_SchematizedNormalMessage = 25;

			public const int payload_normal_body_SchematizedNormalMessage = 25;

			/// <summary>
			/// From here to 43, the aliases place each field under a payload case other than
			/// normal, such as error, connGrant, connFail, featureExchange, qopUpdate, singleHopCtl
			/// and multi.
			/// </summary>
			public const int error_id = 26;

			public const int payload_error_id = 26;

			public const int error_code = 27;

			public const int payload_error_code = 27;

			public const int server = 28;

			public const int connGrant_server = 28;

			public const int payload_connGrant_server = 28;

			public const int connection = 29;

			public const int connGrant_connection = 29;

			public const int payload_connGrant_connection = 29;

			public const int client = 30;

			public const int connGrant_client = 30;

			public const int payload_connGrant_client = 30;

			public const int connFail_code = 31;

			public const int payload_connFail_code = 31;

			public const int version = 32;

			public const int connFail_version = 32;

			public const int payload_connFail_version = 32;

			public const int featureExchange_query = 33;

			public const int payload_featureExchange_query = 33;

			/// <summary>
			/// The fourth nested table sits at position 34; its inner fields are numbered in
			/// featureTable_type.
			/// </summary>
			public const int featureTable = 34;

			public const int feature_featureTable = 34;

			public const int featureExchange_feature_featureTable = 34;

			public const int payload_featureExchange_feature_featureTable = 34;

			public const int qopCode = 35;

			public const int qopUpdate_qopCode = 35;

			public const int payload_qopUpdate_qopCode = 35;

			public const int qopUpdate_subject = 36;

			public const int payload_qopUpdate_subject = 36;

			public const int notUnderstood = 37;

			public const int payload_notUnderstood = 37;

			public const int singleHopCtl_track_present_track = 38;

			public const int payload_singleHopCtl_track_present_track = 38;

			public const int singleHopCtl_body_subscribeReq_subject = 39;

			public const int payload_singleHopCtl_body_subscribeReq_subject = 39;

			public const int singleHopCtl_body_subscribeReq_query = 40;

			public const int payload_singleHopCtl_body_subscribeReq_query = 40;

			public const int subscribeReply = 41;

			public const int body_subscribeReply = 41;

			public const int singleHopCtl_body_subscribeReply = 41;

			public const int payload_singleHopCtl_body_subscribeReply = 41;

			public const int unsubscribeReq = 42;

			public const int body_unsubscribeReq = 42;

			public const int singleHopCtl_body_unsubscribeReq = 42;

			public const int payload_singleHopCtl_body_unsubscribeReq = 42;

			public const int state = 43;

			public const int multi_state = 43;

			public const int payload_multi_state = 43;

			/// <summary>
			/// The variant block begins here. Positions 44 to 59 each own one case list in the
			/// Symbols constructor's second array, in this order, so primaryType takes list 0 and
			/// singleHopCtl_body takes list 15. The lists for primaryType and extendh each hold
			/// only null, so no _is_ constants exist for them at this level.
			/// </summary>
			public const int primaryType = 44;

			public const int extendh = 45;

			public const int extenda = 46;

			public const int topicFormat = 47;

			/// <summary>
			/// The alias shows topicFormat nested under the rel1_1 case of extenda. Its cases,
			/// prefixed = 0 and unprefixed = 1, come from list 3.
			/// </summary>
			public const int rel1_1_topicFormat = 47;

			public const int extenda_rel1_1_topicFormat = 47;

			public const int payload = 48;

			public const int normal_reply = 49;

			public const int payload_normal_reply = 49;

			public const int normal_track = 50;

			public const int payload_normal_track = 50;

			public const int normal_body = 51;

			public const int payload_normal_body = 51;

			public const int jms_JMSCorrelationID = 52;

			public const int body_jms_JMSCorrelationID = 52;

			public const int normal_body_jms_JMSCorrelationID = 52;

			public const int payload_normal_body_jms_JMSCorrelationID = 52;

			public const int jms_JMSTimestamp = 53;

			public const int body_jms_JMSTimestamp = 53;

			public const int normal_body_jms_JMSTimestamp = 53;

			public const int payload_normal_body_jms_JMSTimestamp = 53;

			public const int jms_JMSType = 54;

			public const int body_jms_JMSType = 54;

			public const int normal_body_jms_JMSType = 54;

			public const int payload_normal_body_jms_JMSType = 54;

			public const int properties = 55;

			public const int jms_properties = 55;

			public const int body_jms_properties = 55;

			public const int normal_body_jms_properties = 55;

			public const int payload_normal_body_jms_properties = 55;

			public const int JMSbody = 56;

			public const int jms_JMSbody = 56;

			public const int body_jms_JMSbody = 56;

			public const int normal_body_jms_JMSbody = 56;

			public const int payload_normal_body_jms_JMSbody = 56;

			public const int feature = 57;

			public const int featureExchange_feature = 57;

			public const int payload_featureExchange_feature = 57;

			public const int singleHopCtl_track = 58;

			public const int payload_singleHopCtl_track = 58;

			public const int singleHopCtl_body = 59;

			public const int payload_singleHopCtl_body = 59;

			/// <summary>
			/// Case indices start here. Each one is the position of a case name inside its
			/// variant's list. extenda's list is rel1_0, rel1_1, so rel1_0 is 0 and rel1_1 is 1.
			/// </summary>
			public const int extenda_is_rel1_0 = 0;

			public const int extenda_is_rel1_1 = 1;

			public const int topicFormat_is_prefixed = 0;

			public const int rel1_1_topicFormat_is_prefixed = 0;

			public const int extenda_rel1_1_topicFormat_is_prefixed = 0;

			public const int topicFormat_is_unprefixed = 1;

			public const int rel1_1_topicFormat_is_unprefixed = 1;

			public const int extenda_rel1_1_topicFormat_is_unprefixed = 1;

			/// <summary>
			/// Lists that begin with unknown reserve 0 for it, so the first real case is 1.
			/// payload_is_normal is 1, and payload_is_multi is 11 for the twelfth entry.
			/// </summary>
			public const int payload_is_unknown = 0;

			public const int payload_is_normal = 1;

			public const int payload_is_pingReq = 2;

			public const int payload_is_pingReply = 3;

			public const int payload_is_error = 4;

			public const int payload_is_connGrant = 5;

			public const int payload_is_connFail = 6;

			public const int payload_is_featureExchange = 7;

			public const int payload_is_qopUpdate = 8;

			public const int payload_is_notUnderstood = 9;

			public const int payload_is_singleHopCtl = 10;

			public const int payload_is_multi = 11;

			/// <summary>
			/// Optional parts use the two-entry list absent, present, so 0 means the part is
			/// missing and 1 means it is there. The same pair is used for normal_track, the three
			/// JMS header parts and singleHopCtl_track.
			/// </summary>
			public const int normal_reply_is_absent = 0;

			public const int payload_normal_reply_is_absent = 0;

			public const int normal_reply_is_present = 1;

			public const int payload_normal_reply_is_present = 1;

			public const int normal_track_is_absent = 0;

			public const int payload_normal_track_is_absent = 0;

			public const int normal_track_is_present = 1;

			public const int payload_normal_track_is_present = 1;

			/// <summary>
			/// normal_body has six cases, 0 to 5. Case 5, SchematizedNormalMessage, is also the
			/// name of field 25, but the two numbers are unrelated.
			/// </summary>
			public const int normal_body_is_unknown = 0;

			public const int payload_normal_body_is_unknown = 0;

			public const int normal_body_is_simplectl = 1;

			public const int payload_normal_body_is_simplectl = 1;

			public const int normal_body_is_subscribeReq = 2;

			public const int payload_normal_body_is_subscribeReq = 2;

			public const int normal_body_is_id = 3;

			public const int payload_normal_body_is_id = 3;

			public const int normal_body_is_jms = 4;

			public const int payload_normal_body_is_jms = 4;

			public const int normal_body_is_SchematizedNormalMessage = 5;

			public const int payload_normal_body_is_SchematizedNormalMessage = 5;

			public const int jms_JMSCorrelationID_is_absent = 0;

			public const int body_jms_JMSCorrelationID_is_absent = 0;

			public const int normal_body_jms_JMSCorrelationID_is_absent = 0;

			public const int payload_normal_body_jms_JMSCorrelationID_is_absent = 0;

			public const int jms_JMSCorrelationID_is_present = 1;

			public const int body_jms_JMSCorrelationID_is_present = 1;

			public const int normal_body_jms_JMSCorrelationID_is_present = 1;

			public const int payload_normal_body_jms_JMSCorrelationID_is_present = 1;

			public const int jms_JMSTimestamp_is_absent = 0;

			public const int body_jms_JMSTimestamp_is_absent = 0;

			public const int normal_body_jms_JMSTimestamp_is_absent = 0;

			public const int payload_normal_body_jms_JMSTimestamp_is_absent = 0;

			public const int jms_JMSTimestamp_is_present = 1;

			public const int body_jms_JMSTimestamp_is_present = 1;

			public const int normal_body_jms_JMSTimestamp_is_present = 1;

			public const int payload_normal_body_jms_JMSTimestamp_is_present = 1;

			public const int jms_JMSType_is_absent = 0;

			public const int body_jms_JMSType_is_absent = 0;

			public const int normal_body_jms_JMSType_is_absent = 0;

			public const int payload_normal_body_jms_JMSType_is_absent = 0;

			public const int jms_JMSType_is_present = 1;

			public const int body_jms_JMSType_is_present = 1;

			public const int normal_body_jms_JMSType_is_present = 1;

			public const int payload_normal_body_jms_JMSType_is_present = 1;

			/// <summary>
			/// properties has three cases: absent 0, std 1 and schematized 2. The words std and
			/// schematized are also field names at positions 17 and 18, so tests on this variant
			/// must use these _is_ values and not those field positions.
			/// </summary>
			public const int properties_is_absent = 0;

			public const int jms_properties_is_absent = 0;

			public const int body_jms_properties_is_absent = 0;

			public const int normal_body_jms_properties_is_absent = 0;

			public const int payload_normal_body_jms_properties_is_absent = 0;

			public const int properties_is_std = 1;

			public const int jms_properties_is_std = 1;

			public const int body_jms_properties_is_std = 1;

			public const int normal_body_jms_properties_is_std = 1;

			public const int payload_normal_body_jms_properties_is_std = 1;

			public const int properties_is_schematized = 2;

			public const int jms_properties_is_schematized = 2;

			public const int body_jms_properties_is_schematized = 2;

			public const int normal_body_jms_properties_is_schematized = 2;

			public const int payload_normal_body_jms_properties_is_schematized = 2;

			/// <summary>
			/// JMSbody has eight cases, 0 to 7. Message at 1 has no field of its own, so the case
			/// numbers here are not the field positions 19 to 24 of the same names.
			/// </summary>
			public const int JMSbody_is_unknown = 0;

			public const int jms_JMSbody_is_unknown = 0;

			public const int body_jms_JMSbody_is_unknown = 0;

			public const int normal_body_jms_JMSbody_is_unknown = 0;

			public const int payload_normal_body_jms_JMSbody_is_unknown = 0;

			public const int JMSbody_is_Message = 1;

			public const int jms_JMSbody_is_Message = 1;

			public const int body_jms_JMSbody_is_Message = 1;

			public const int normal_body_jms_JMSbody_is_Message = 1;

			public const int payload_normal_body_jms_JMSbody_is_Message = 1;

			public const int JMSbody_is_ObjectMessage = 2;

			public const int jms_JMSbody_is_ObjectMessage = 2;

			public const int body_jms_JMSbody_is_ObjectMessage = 2;

			public const int normal_body_jms_JMSbody_is_ObjectMessage = 2;

			public const int payload_normal_body_jms_JMSbody_is_ObjectMessage = 2;

			public const int JMSbody_is_BytesMessage = 3;

			public const int jms_JMSbody_is_BytesMessage = 3;

			public const int body_jms_JMSbody_is_BytesMessage = 3;

			public const int normal_body_jms_JMSbody_is_BytesMessage = 3;

			public const int payload_normal_body_jms_JMSbody_is_BytesMessage = 3;

			public const int JMSbody_is_TextMessage = 4;

			public const int jms_JMSbody_is_TextMessage = 4;

			public const int body_jms_JMSbody_is_TextMessage = 4;

			public const int normal_body_jms_JMSbody_is_TextMessage = 4;

			public const int payload_normal_body_jms_JMSbody_is_TextMessage = 4;

			public const int JMSbody_is_StreamMessage = 5;

			public const int jms_JMSbody_is_StreamMessage = 5;

			public const int body_jms_JMSbody_is_StreamMessage = 5;

			public const int normal_body_jms_JMSbody_is_StreamMessage = 5;

			public const int payload_normal_body_jms_JMSbody_is_StreamMessage = 5;

			public const int JMSbody_is_MapMessage = 6;

			public const int jms_JMSbody_is_MapMessage = 6;

			public const int body_jms_JMSbody_is_MapMessage = 6;

			public const int normal_body_jms_JMSbody_is_MapMessage = 6;

			public const int payload_normal_body_jms_JMSbody_is_MapMessage = 6;

			public const int JMSbody_is_SchematizedJMSMessage = 7;

			public const int jms_JMSbody_is_SchematizedJMSMessage = 7;

			public const int body_jms_JMSbody_is_SchematizedJMSMessage = 7;

			public const int normal_body_jms_JMSbody_is_SchematizedJMSMessage = 7;

			public const int payload_normal_body_jms_JMSbody_is_SchematizedJMSMessage = 7;

			/// <summary>
			/// feature's case list has the single entry featureTable, so its only case is 0. Inside
			/// featureTable_type, by contrast, primaryType_is_featureTable is 1, because that list
			/// starts with null.
			/// </summary>
			public const int feature_is_featureTable = 0;

			public const int featureExchange_feature_is_featureTable = 0;

			public const int payload_featureExchange_feature_is_featureTable = 0;

			public const int singleHopCtl_track_is_absent = 0;

			public const int payload_singleHopCtl_track_is_absent = 0;

			public const int singleHopCtl_track_is_present = 1;

			public const int payload_singleHopCtl_track_is_present = 1;

			/// <summary>
			/// singleHopCtl_body has thirteen cases, 0 to 12. Only subscribeReq, subscribeReply and
			/// unsubscribeReq have their own fields, at 39 to 42.
			/// </summary>
			public const int singleHopCtl_body_is_unknown = 0;

			public const int payload_singleHopCtl_body_is_unknown = 0;

			public const int singleHopCtl_body_is_subscribeReq = 1;

			public const int payload_singleHopCtl_body_is_subscribeReq = 1;

			public const int singleHopCtl_body_is_subscribeReply = 2;

			public const int payload_singleHopCtl_body_is_subscribeReply = 2;

			public const int singleHopCtl_body_is_unsubscribeReq = 3;

			public const int payload_singleHopCtl_body_is_unsubscribeReq = 3;

			public const int singleHopCtl_body_is_unsubscribeReply = 4;

			public const int payload_singleHopCtl_body_is_unsubscribeReply = 4;

			public const int singleHopCtl_body_is_startDeliveryReq = 5;

			public const int payload_singleHopCtl_body_is_startDeliveryReq = 5;

			public const int singleHopCtl_body_is_startDeliveryReply = 6;

			public const int payload_singleHopCtl_body_is_startDeliveryReply = 6;

			public const int singleHopCtl_body_is_stopDeliveryReq = 7;

			public const int payload_singleHopCtl_body_is_stopDeliveryReq = 7;

			public const int singleHopCtl_body_is_stopDeliveryReply = 8;

			public const int payload_singleHopCtl_body_is_stopDeliveryReply = 8;

			public const int singleHopCtl_body_is_disconnectReq = 9;

			public const int payload_singleHopCtl_body_is_disconnectReq = 9;

			public const int singleHopCtl_body_is_disconnectReply = 10;

			public const int payload_singleHopCtl_body_is_disconnectReply = 10;

			public const int singleHopCtl_body_is_VMX = 11;

			public const int payload_singleHopCtl_body_is_VMX = 11;

			public const int singleHopCtl_body_is_notUnderstood = 12;

			public const int payload_singleHopCtl_body_is_notUnderstood = 12;

			/// <summary>
			/// Positions inside the nested featureTable table: featureName, paramName, paramValue,
			/// nextRow and primaryType are numbered 0 to 4. Its one case list belongs to
			/// primaryType and holds null, then featureTable.
			/// </summary>
			[InnerClass(null, Modifiers.Public | Modifiers.Static | Modifiers.Abstract | Modifiers.Interface)]
			[SourceFile("Envelop_1_1.java")]
			public interface featureTable_type
			{
				public const int featureName = 0;

				public const int paramName = 1;

				public const int paramValue = 2;

				public const int nextRow = 3;

				public const int primaryType = 4;

				/// <summary>
				/// Index 0 of the primaryType list is null, so the table's own name sits at 1. The
				/// same pattern gives primaryType_is_std, primaryType_is_StreamMessage and
				/// primaryType_is_MapMessage the value 1.
				/// </summary>
				public const int primaryType_is_featureTable = 1;
			}

			/// <summary>
			/// Positions inside the nested std table: name is 0, the eight typed fields booleanType
			/// to stringType are 1 to 8, then come nextRow 9, primaryType 10 and value 11. The
			/// value case list starts with unknown, so each type's case number equals its field
			/// position here; intType and value_is_intType are both 4. std has no charType or
			/// bytesType, unlike the other two typed tables.
			/// </summary>
			[InnerClass(null, Modifiers.Public | Modifiers.Static | Modifiers.Abstract | Modifiers.Interface)]
			[SourceFile("Envelop_1_1.java")]
			public interface std_type
			{
				public const int name = 0;

				public const int booleanType = 1;

				public const int value_booleanType = 1;

				public const int byteType = 2;

				public const int value_byteType = 2;

				public const int shortType = 3;

				public const int value_shortType = 3;

				public const int intType = 4;

				public const int value_intType = 4;

				public const int longType = 5;

				public const int value_longType = 5;

				public const int floatType = 6;

				public const int value_floatType = 6;

				public const int doubleType = 7;

				public const int value_doubleType = 7;

				public const int stringType = 8;

				public const int value_stringType = 8;

				public const int nextRow = 9;

				public const int primaryType = 10;

				public const int value = 11;

				public const int primaryType_is_std = 1;

				public const int value_is_unknown = 0;

				public const int value_is_booleanType = 1;

				public const int value_is_byteType = 2;

				public const int value_is_shortType = 3;

				public const int value_is_intType = 4;

				public const int value_is_longType = 5;

				public const int value_is_floatType = 6;

				public const int value_is_doubleType = 7;

				public const int value_is_stringType = 8;
			}

			/// <summary>
			/// This table has no name field, so booleanType is field 0. The value case list still
			/// starts with unknown, however, so each case number is one higher than the field
			/// number: booleanType is field 0 but case 1, and bytesType is field 9 but case 10.
			/// Code converting between the two here must add or subtract 1, unlike std_type and
			/// MapMessage_type.
			/// </summary>
			[InnerClass(null, Modifiers.Public | Modifiers.Static | Modifiers.Abstract | Modifiers.Interface)]
			[SourceFile("Envelop_1_1.java")]
			public interface StreamMessage_type
			{
				public const int booleanType = 0;

				public const int value_booleanType = 0;

				public const int byteType = 1;

				public const int value_byteType = 1;

				public const int shortType = 2;

				public const int value_shortType = 2;

				public const int charType = 3;

				public const int value_charType = 3;

				public const int intType = 4;

				public const int value_intType = 4;

				public const int longType = 5;

				public const int value_longType = 5;

				public const int floatType = 6;

				public const int value_floatType = 6;

				public const int doubleType = 7;

				public const int value_doubleType = 7;

				public const int stringType = 8;

				public const int value_stringType = 8;

				public const int bytesType = 9;

				public const int value_bytesType = 9;

				public const int nextRow = 10;

				public const int primaryType = 11;

				/// <summary>
				/// value is the last name, after nextRow 10 and primaryType 11. The table's two
				/// case lists pair with primaryType and value, in that order.
				/// </summary>
				public const int value = 12;

				public const int primaryType_is_StreamMessage = 1;

				public const int value_is_unknown = 0;

				public const int value_is_booleanType = 1;

				public const int value_is_byteType = 2;

				public const int value_is_shortType = 3;

				public const int value_is_charType = 4;

				public const int value_is_intType = 5;

				public const int value_is_longType = 6;

				public const int value_is_floatType = 7;

				public const int value_is_doubleType = 8;

				public const int value_is_stringType = 9;

				public const int value_is_bytesType = 10;
			}

			/// <summary>
			/// The layout of StreamMessage_type with name added at 0, which shifts every typed
			/// field up by one so that field and case numbers match again. charType and
			/// value_is_charType are both 4, and bytesType and value_is_bytesType are both 10.
			/// value is 13.
			/// </summary>
			[InnerClass(null, Modifiers.Public | Modifiers.Static | Modifiers.Abstract | Modifiers.Interface)]
			[SourceFile("Envelop_1_1.java")]
			public interface MapMessage_type
			{
				public const int name = 0;

				public const int booleanType = 1;

				public const int value_booleanType = 1;

				public const int byteType = 2;

				public const int value_byteType = 2;

				public const int shortType = 3;

				public const int value_shortType = 3;

				public const int charType = 4;

				public const int value_charType = 4;

				public const int intType = 5;

				public const int value_intType = 5;

				public const int longType = 6;

				public const int value_longType = 6;

				public const int floatType = 7;

				public const int value_floatType = 7;

				public const int doubleType = 8;

				public const int value_doubleType = 8;

				public const int stringType = 9;

				public const int value_stringType = 9;

				public const int bytesType = 10;

				public const int value_bytesType = 10;

				/// <summary>
				/// After the ten typed fields come nextRow 11, primaryType 12 and value 13, each
				/// one higher than in StreamMessage_type because of the leading name.
				/// </summary>
				public const int nextRow = 11;

				public const int primaryType = 12;

				public const int value = 13;

				public const int primaryType_is_MapMessage = 1;

				public const int value_is_unknown = 0;

				public const int value_is_booleanType = 1;

				public const int value_is_byteType = 2;

				public const int value_is_shortType = 3;

				public const int value_is_charType = 4;

				public const int value_is_intType = 5;

				public const int value_is_longType = 6;

				public const int value_is_floatType = 7;

				public const int value_is_doubleType = 8;

				public const int value_is_stringType = 9;

				public const int value_is_bytesType = 10;
			}
		}
	}
}
