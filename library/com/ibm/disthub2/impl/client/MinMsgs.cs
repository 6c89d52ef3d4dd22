/*
 * Supplies a fixed table of error message rows to the bundle base class. The static constructor
 * builds contents once, and getContents on every instance hands back that same array, so a row
 * added there is seen by all of them. Rows are grouped by the word after ERR_ and kept in key
 * order, and their texts take arguments by position.
 */
using System;

namespace com.ibm.disthub2.impl.client
{
	/// <summary>
	/// The minimal client's messages: the reason texts of the general error codes that the
	/// client raises. ClientMsgs adds the client's own to these. Each row is a key, its English
	/// text (arguments at {0}, {1}, ...) and its code as a Long.
	/// </summary>
	public class MinMsgs : com.ibm.disthub2.impl.util.DisthubBundle
	{
		/// <summary>
		/// Shared by every instance and set only by the static constructor below. Being internal,
		/// the array and its rows can be reached directly by code in this assembly.
		/// </summary>
		internal static object[][] contents;

		/// <summary>
		/// The body is empty. Calling it only makes sure the static constructor has run, since
		/// calling a static member of a type that has a static constructor runs that constructor
		/// first.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void __clinit()
		{
		}

		/// <summary>
		/// Keeps no state of its own; the table lives in the static field.
		/// </summary>
		public MinMsgs()
		{
		}

		/// <summary>
		/// Returns the shared array itself, not a copy, so changing a row through the result
		/// changes it for every MinMsgs and for every later call.
		/// </summary>
		public override object[][] getContents()
		{
			return MinMsgs.contents;
		}

		/// <summary>
		/// The runtime runs this once, before the first instance is built or any static member is
		/// used, so contents is already filled when getContents first runs. No lock is needed,
		/// because the runtime itself guards a static constructor against running twice.
		/// </summary>
		static MinMsgs()
		{
			// Each row is a three-element array: index 0 is the key, 1 the text and 2 the code.
			// ERR_MIN_DUPID's text, given the arguments "client" and "A1", reads "The client id A1
			// is already in use.". A text with no placeholder, such as ERR_MIN_EOF's, is used as
			// written. Codes are signed 64-bit values and some are negative, so a reader must not
			// assume they are positive. A new row must keep this shape and its place in key order.
			MinMsgs.contents = new object[][]{
				new object[]{"ERR_AIO_BADST", "The thread is in a bad state {0} for handle {1}: {2}", new global::java.lang.Long(252479699L)},
				new object[]{"ERR_AIO_HDLDRG", "The handle was dropped.", new global::java.lang.Long(1958194226L)},
				new object[]{"ERR_CR_BADDEL", "The delimiter {0} is not valid.", new global::java.lang.Long(566071560L)},
				new object[]{"ERR_FMT_ADPFL", "The field {0} cannot take {1}.", new global::java.lang.Long(-468191348L)},
				new object[]{"ERR_FMT_ARERR", "The array could not be read.", new global::java.lang.Long(1334042977L)},
				new object[]{"ERR_FMT_ARFRM", "The array has a bad format.", new global::java.lang.Long(-551098147L)},
				new object[]{"ERR_FMT_BADCOL", "The column {0} is not valid.", new global::java.lang.Long(906945829L)},
				new object[]{"ERR_FMT_BDACC", "The access {0} is not valid.", new global::java.lang.Long(277537878L)},
				new object[]{"ERR_FMT_BDSTR", "The string {0} is not valid here.", new global::java.lang.Long(-63717088L)},
				new object[]{"ERR_FMT_DYNUNK", "The dynamic field has an unknown schema.", new global::java.lang.Long(1092648792L)},
				new object[]{"ERR_FMT_ENCCNT", "The encoded form holds a bad count: {0}.", new global::java.lang.Long(-135628274L)},
				new object[]{"ERR_FMT_FLNOCPT", "The field {0} is not compatible.", new global::java.lang.Long(-905440897L)},
				new object[]{"ERR_FMT_HICNT", "The count is too high.", new global::java.lang.Long(1700454902L)},
				new object[]{"ERR_FMT_SCHVIO", "A value of type {0} was used where the schema has type {1}.", new global::java.lang.Long(-1037450017L)},
				new object[]{"ERR_FMT_SVBDTYP", "A value of type {0} cannot be {1}.", new global::java.lang.Long(-1383104902L)},
				new object[]{"ERR_FMT_SVILLTYP", "The type {0} is not allowed here.", new global::java.lang.Long(-82355140L)},
				new object[]{"ERR_FMT_TCUNINIT", "The type code of column {0} is not set.", new global::java.lang.Long(-1987922836L)},
				new object[]{"ERR_IMB_NOCLASS", "The class {0} could not be loaded: {1}", new global::java.lang.Long(1266173347L)},
				new object[]{"ERR_MIN_AUTHREJ", "The broker rejected the authentication.", new global::java.lang.Long(1472973823L)},
				new object[]{"ERR_MIN_BADBRKMSG", "The broker sent a message that is not valid.", new global::java.lang.Long(-402291761L)},
				new object[]{"ERR_MIN_BADMODE", "The mode {0} is not valid.", new global::java.lang.Long(2004894880L)},
				new object[]{"ERR_MIN_BADMSG", "The message is not valid.", new global::java.lang.Long(-1124040193L)},
				new object[]{"ERR_MIN_BADQOP", "The message has quality of protection {0} but {1} was expected: {2}", new global::java.lang.Long(1481488182L)},
				new object[]{"ERR_MIN_BADSECCREDS", "The credentials must be a {0}, not a {1}.", new global::java.lang.Long(-23657438L)},
				new object[]{"ERR_MIN_BADTOP", "The topic {0} is not valid.", new global::java.lang.Long(32172136L)},
				new object[]{"ERR_MIN_BRKERR", "The broker reported an error.", new global::java.lang.Long(1024325086L)},
				new object[]{"ERR_MIN_CONDROP", "The connection to the broker was dropped.", new global::java.lang.Long(-46578067L)},
				new object[]{"ERR_MIN_CPBAD", "The checkpoint is not valid.", new global::java.lang.Long(317394304L)},
				new object[]{"ERR_MIN_CPIDERR", "The checkpoint does not belong to this connection.", new global::java.lang.Long(-292024369L)},
				new object[]{"ERR_MIN_DUPID", "The {0} id {1} is already in use.", new global::java.lang.Long(-2131585332L)},
				new object[]{"ERR_MIN_DURNORESP", "The durable subscription service did not respond for {0} on topic {1}: {2}", new global::java.lang.Long(-1329786502L)},
				new object[]{"ERR_MIN_EOF", "The connection to the broker was closed.", new global::java.lang.Long(-359372290L)},
				new object[]{"ERR_MIN_INVRECON", "The reconnection id is not valid.", new global::java.lang.Long(-468882815L)},
				new object[]{"ERR_MIN_INVSTATE", "The connection is not in a state that allows this.", new global::java.lang.Long(569731919L)},
				new object[]{"ERR_MIN_MODECONFLICT", "The subscription {0} conflicts with the subscription mode {1}.", new global::java.lang.Long(731058151L)},
				new object[]{"ERR_MIN_NODSUB", "The durable subscription {0} on topic {1} does not exist: {2}", new global::java.lang.Long(-1725415636L)},
				new object[]{"ERR_MIN_NODURCON", "The connection is not a durable connection.", new global::java.lang.Long(-661252090L)},
				new object[]{"ERR_MIN_NOMATCH", "No subscription matches.", new global::java.lang.Long(713132917L)},
				new object[]{"ERR_MIN_NOPERSIST", "Persistent delivery is not available: {0}.", new global::java.lang.Long(-535566704L)},
				new object[]{"ERR_MIN_NOSECURITY", "The broker requires security, which this connection does not have.", new global::java.lang.Long(999632461L)},
				new object[]{"ERR_MIN_NOSUB", "There is no subscription {0}.", new global::java.lang.Long(-1155560158L)},
				new object[]{"ERR_MIN_PERSISTFAIL", "The persistent message could not be stored.", new global::java.lang.Long(877951616L)},
				new object[]{"ERR_MIN_PERSISTUNEXP", "A persistent message was not expected on this connection.", new global::java.lang.Long(-175032159L)},
				new object[]{"ERR_MIN_PFSPROB", "The persistent filtering service failed for {0} on topic {1}: {2}", new global::java.lang.Long(-827599405L)},
				new object[]{"ERR_MIN_RELFAIL", "The release request failed.", new global::java.lang.Long(1616081624L)},
				new object[]{"ERR_MIN_SECLDERR", "The security implementation could not be loaded: {0}", new global::java.lang.Long(111981380L)},
				new object[]{"ERR_MIN_SSLINST", "The SSL implementation could not be created: {0}", new global::java.lang.Long(841495238L)},
				new object[]{"ERR_MIN_TOPICBADPROP", "The topic has a bad property: {0}.", new global::java.lang.Long(-1775623905L)},
				new object[]{"ERR_MIN_TSBADSYN", "The subscription {0} has a bad topic or selector {1}: {2}", new global::java.lang.Long(-2048318799L)},
				new object[]{"ERR_MIN_UNVPRO", "The protocol version is not supported.", new global::java.lang.Long(698806460L)},
				new object[]{"ERR_MIN_UNXEXC", "An unexpected exception occurred: {0}", new global::java.lang.Long(322992620L)},
				new object[]{"ERR_PQ_NOMINPRI", "The priority queue is empty.", new global::java.lang.Long(2135325275L)},
				new object[]{"ERR_SEC_GEN", "A security error occurred: {0}", new global::java.lang.Long(-821104835L)},
				new object[]{"ERR_UTIL_BADUTF", "The UTF data is not valid.", new global::java.lang.Long(357505012L)},
				new object[]{"ERR_UTIL_MQERR", "The message queue is in an error state.", new global::java.lang.Long(1236468544L)},
				new object[]{"ERR_UTIL_QNOEL", "The queue has no elements.", new global::java.lang.Long(327978919L)},
				new object[]{"ERR_UTIL_SDQINT", "The wait on the dispatch queue was interrupted.", new global::java.lang.Long(797749852L)},
				new object[]{"ERR_UTIL_SSBADMGC", "The segment header magic {0} is not the expected {1}.", new global::java.lang.Long(817859573L)},
				new object[]{"ERR_UTIL_SSEOF", "The segment stream has ended.", new global::java.lang.Long(957449877L)},
				new object[]{"ERR_UTIL_SSLONG", "The segment length {0} is outside the allowed range (maximum {1}).", new global::java.lang.Long(178920668L)},
				new object[]{"ERR_UTIL_SSPEOF", "The stream ended inside a segment: {0}", new global::java.lang.Long(769495761L)},
				new object[]{"ERR_UTIL_STPTHDCON", "Thread {0} found thread {1} already reading socket {2}.", new global::java.lang.Long(711738836L)}};
		}
	}
}
