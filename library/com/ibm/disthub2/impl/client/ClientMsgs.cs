/*
 * Holds the client's message table, in which each row pairs a string key with a message text and a
 * java.lang.Long, layered on the entries that the base class MinMsgs supplies. The static
 * constructor first touches MinMsgs so that its static initialization has run, then builds the
 * table once in a static field that every instance shares. getContents hands the base class's
 * contents and this table to DisthubBundle.concatContents, with the base rows passed first, and
 * returns the result. DefaultClientTranslate passes this class's full name to MsgTranslator, and
 * uses MinMsgs's name instead if that attempt throws.
 */
using System;

namespace com.ibm.disthub2.impl.client
{
	/// <summary>
	/// The class adds no per-instance state. It extends MinMsgs and lists five constant interfaces,
	/// and its only data is the static contents table. The Implements attribute names two of those
	/// interfaces, ClientLogConstants and ClientExceptionConstants. No member of any of the five is
	/// referenced in this class body, so changing which interfaces are listed does not affect how
	/// the table is built or returned.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "com.ibm.disthub2.spi.ClientLogConstants", "com.ibm.disthub2.spi.ClientExceptionConstants" })]
	public class ClientMsgs : global::com.ibm.disthub2.impl.client.MinMsgs, global::com.ibm.disthub2.spi.ClientLogConstants, global::com.ibm.disthub2.spi.LogConstants, global::com.ibm.disthub2.spi.BuildConstants, global::com.ibm.disthub2.spi.ClientExceptionConstants, global::com.ibm.disthub2.spi.ExceptionConstants
	{
		// Each element is a three-item row: index 0 is the string key, index 1 is the message
		// text, and index 2 is a java.lang.Long. The field is assigned only in the static
		// constructor below. In C#, the static constructor runs before the first instance is
		// created or any static member is used, so getContents never reads it before it is
		// populated. The attribute records static and final modifiers, and nothing in this class
		// assigns the field after the static constructor has run.
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		internal static object[][] contents;
		
		// The body is empty on purpose. Calling a static method of a type makes the runtime run
		// that type's static constructor first. Code elsewhere can therefore call
		// ClientMsgs.__clinit() to force the contents table to be built before it goes on, in the
		// same way this class's own static constructor calls MinMsgs.__clinit(). A second or later
		// call does nothing, because a static constructor runs at most once.
		[global::System.Runtime.CompilerServices.SpecialName]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void __clinit()
		{
		}
		
		// The constructor holds no per-instance state, so every instance exposes the same shared
		// table. Creating the first instance also triggers the static constructor if nothing has
		// triggered it yet, which guarantees that contents is filled before any instance method
		// can read it.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(7)]
		public ClientMsgs()
		{
		}
		
		// This override widens the base bundle rather than replacing it. Whatever
		// MinMsgs.getContents returns is kept, and this class's rows are added after it. A caller
		// therefore sees both the minimal message set and the client-specific one through this
		// single method. If getContents were not overridden, the rows in contents would never be
		// reached through the bundle interface.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(9)]
		public override object[][] getContents()
		{
			// The base rows are passed as the first argument and these rows as the second. The
			// call runs again on each invocation of getContents, so any caching or handling of a
			// key that appears in both arrays is left to DisthubBundle.concatContents. Because
			// base.getContents() is a virtual call resolved on MinMsgs, any rows a subclass of
			// MinMsgs contributes there also end up ahead of this table.
			return global::com.ibm.disthub2.impl.util.DisthubBundle.concatContents(base.getContents(), global::com.ibm.disthub2.impl.client.ClientMsgs.contents);
		}
		
		// The order of steps matters here. The base class's static state is initialized first, and
		// then the table is built in a single assignment. If building a row threw an exception,
		// the type initializer would fail, and every later use of ClientMsgs would fail with it.
		[global::IKVM.Attributes.LineNumberTableAttribute(12)]
		static ClientMsgs()
		{
			// This call makes sure that MinMsgs's static initialization has completed before this
			// class's table exists. As a result, anything that reads ClientMsgs.contents can also
			// rely on the base class's static data being ready.
			global::com.ibm.disthub2.impl.client.MinMsgs.__clinit();
			// The LOG_ keys come first, ten rows, followed by the ERR_ keys grouped by area:
			// configuration, authorization, HTTP and proxy transport, JMS, crypto and security,
			// matching engine, selector parser, Jgram, and minimal client. The six configuration
			// texts appear twice, under LOG_CNFERROR_* and under ERR_CNF_*, with different third
			// values, so editing one copy leaves the other unchanged. Texts use numbered
			// placeholders whose indices need not appear in order: ERR_JMS_BADNUM mentions {1}
			// before {0}, ERR_IMBPROXY_HEDERR refers to {0} through {2}, and
			// ERR_MIN_TARGET_S_AFTER_CATCHUP to {0} through {3}. Literal double quotes inside a
			// text are written with the escape \" .
			global::com.ibm.disthub2.impl.client.ClientMsgs.contents = new object[][]{
				new object[]{"LOG_CNFERROR_MAXCRT", "Bad value for MAX_CLIENT_READ_THREADS", new global::java.lang.Long(18054161409129114L)},
				new object[]{"LOG_CNFERROR_PINGMULT", "Bad value for PING_TIMEOUT_MULTIPLE", new global::java.lang.Long(18063217281625150L)},
				new object[]{"LOG_CNFERROR_PINGMIN", "Bad value for PING_MIN", new global::java.lang.Long(18054007676077718L)},
				new object[]{"LOG_CNFERROR_EXPMSG", "Bad value for EXPECTED_MESSAGE_SIZE", new global::java.lang.Long(18079543986522840L)},
				new object[]{"LOG_CNFERROR_MSGSIZE", "Bad value for MAX_MESSAGE_SIZE", new global::java.lang.Long(18073413546909307L)},
				new object[]{"LOG_CNFERROR_MSGSIZE2", "Bad value for MESSAGE_SIZE_EXTRA_ALLOWANCE", new global::java.lang.Long(18049976867431774L)},
				new object[]{"LOG_CRYPTO_LIBINSTERR", "Exception occurred while attempting to instantiate crypto library. Reason: {0}.", new global::java.lang.Long(1217109667145409L)},
				new object[]{"LOG_CRYPTO_LIBINSTERR_FATAL", "Failed to instantiate the default \"exportable\" crypto library. Reason: {0}.", new global::java.lang.Long(1193193450557935L)},
				new object[]{"LOG_AUTH_QOPPIC", "Broker attempted to authenticate using password in the clear.", new global::java.lang.Long(1218236852071002L)},
				new object[]{"LOG_MSGLSTNR_ERR", "A Throwable was thrown during a call to MessageListener.onMessage().", new global::java.lang.Long(613844851112205L)},
				new object[]{"ERR_TCF_HOSTSYN", "Bad hostname: {0}", new global::java.lang.Long(-1771392085L)},
				new object[]{"ERR_AUTH_BADAPS", "Bad authorization protocol specification string", new global::java.lang.Long(1100607165L)},
				new object[]{"ERR_AUTH_UNKAPS", "Unknown authorization protocol code: {0}", new global::java.lang.Long(1191761697L)},
				new object[]{"ERR_CNF_MAXCRT", "Bad value for MAX_CLIENT_READ_THREADS", new global::java.lang.Long(1499754454L)},
				new object[]{"ERR_CNF_PINGMULT", "Bad value for PING_TIMEOUT_MULTIPLE", new global::java.lang.Long(-502956317L)},
				new object[]{"ERR_CNF_PINGMIN", "Bad value for PING_MIN", new global::java.lang.Long(1453194870L)},
				new object[]{"ERR_CNF_EXPMSG", "Bad value for EXPECTED_MESSAGE_SIZE", new global::java.lang.Long(-747188103L)},
				new object[]{"ERR_CNF_MSGSIZE", "Bad value for MAX_MESSAGE_SIZE", new global::java.lang.Long(-1144697380L)},
				new object[]{"ERR_CNF_MSGSIZE2", "Bad value for MESSAGE_SIZE_EXTRA_ALLOWANCE", new global::java.lang.Long(-2063704840L)},
				new object[]{"ERR_MC_PGM_LIB_NOT_FOUND", "The client was unable to load the native library required for PGM/IP.", new global::java.lang.Long(-117071853L)},
				new object[]{"ERR_IMBHTTP_CLOSED", "HTTP socket closed.", new global::java.lang.Long(524532932L)},
				new object[]{"ERR_IMBHTTP_NOREAD", "Unexpected EOF encountered while reading an HTTP message.", new global::java.lang.Long(1454013385L)},
				new object[]{"ERR_IMBHTTP_NOCONN", "Can't find the existing connection for the newly arrived packet.", new global::java.lang.Long(-1163675320L)},
				new object[]{"ERR_IMBHTTP_PROERR", "A protocol error.", new global::java.lang.Long(344280523L)},
				new object[]{"ERR_IMBHTTP_NOTSUP", "Attempt made to use an unsupported option.", new global::java.lang.Long(-548805699L)},
				new object[]{"ERR_IMBHTTP_CONNLOST", "The HTTP connection was lost during initialization.", new global::java.lang.Long(-1423380058L)},
				new object[]{"ERR_IMBPROXY_NOTSPEC", "Attempt to proxy failed since HTTP_PROXY is incorrectly specified.", new global::java.lang.Long(-1962363334L)},
				new object[]{"ERR_IMBPROXY_CONNFAIL", "Attempt to connect to proxy failed, proxy = {0}, exception = {1}.", new global::java.lang.Long(-1913754418L)},
				new object[]{"ERR_IMBPROXY_NOT", "A proxy attempt was made to a server which is not a proxy.", new global::java.lang.Long(-711418871L)},
				new object[]{"ERR_IMBPROXY_REJECT", "A proxy rejected the connection attempt.", new global::java.lang.Long(-775133093L)},
				new object[]{"ERR_IMBPROXY_HEDERR", "Error in HTTP header during proxy attempt, proxy = {0}, destination host = {1}, exception = {2}.", new global::java.lang.Long(1985054116L)},
				new object[]{"ERR_IMBPROXY_BUFFUL", "A full buffer was encountered while reading data through a proxied connection.", new global::java.lang.Long(1930847377L)},
				new object[]{"ERR_IMBPROXY_UNXEOF", "Unexpected EOF was encountered while reading data through a proxied connection.", new global::java.lang.Long(-78242906L)},
				new object[]{"ERR_IMBPROXY_NOTSUP", "An unsupported method was called on one of the proxy classes.", new global::java.lang.Long(-699815527L)},
				new object[]{"ERR_JMS_WRTONLY", "An attempt was made to read a write-only JMS message.", new global::java.lang.Long(-228824350L)},
				new object[]{"ERR_JMS_RDONLY", "An attempt was made to write a read-only JMS message.", new global::java.lang.Long(2144856379L)},
				new object[]{"ERR_JMS_EOF", "EOF was encountered while reading a JMS message field.", new global::java.lang.Long(1019955564L)},
				new object[]{"ERR_JMS_FMTPAR", "An attempt was made to write an invalid object type of class {0}.", new global::java.lang.Long(-1603263993L)},
				new object[]{"ERR_JMS_NOTHDPOOL", "An exception occurred while attempting to load thread pooling support, exception = {0}.", new global::java.lang.Long(-181372107L)},
				new object[]{"ERR_JMS_FMTCVT", "Type mismatch occurred while reading object, expected type = {0}, actual type = {1}.", new global::java.lang.Long(1967595332L)},
				new object[]{"ERR_JMS_FMTINT", "An attempt was made to read from a Stream message before a previous read has completed.", new global::java.lang.Long(-881562132L)},
				new object[]{"ERR_JMS_NOFIELD", "An attempt was made to get a non-existent field or property, name = {0}.", new global::java.lang.Long(1076016791L)},
				new object[]{"ERR_JMS_THDEXC", "An exception occurred while initializing a thread pool instance, exception = {0}.", new global::java.lang.Long(66471145L)},
				new object[]{"ERR_JMS_NIDCHG", "Calls to setClientID not allowed in this implementation.", new global::java.lang.Long(-516061784L)},
				new object[]{"ERR_JMS_NEXCLIS", "No ExceptionListener has been set.", new global::java.lang.Long(-1442602204L)},
				new object[]{"ERR_JMS_NDOWRT", "This method is internal to the implementation, and should not be called.", new global::java.lang.Long(-343781462L)},
				new object[]{"ERR_JMS_NNXTEL", "Attempted to retrieve nextElement from Enumeration that has no more elements.", new global::java.lang.Long(1790781823L)},
				new object[]{"ERR_JMS_MCONCLSD", "Requested an operation that is not permitted on a closed MessageConsumer.", new global::java.lang.Long(-1509413953L)},
				new object[]{"ERR_JMS_LSTACT", "Attempted to synchronously receive on a MessageConsumer for which a listener is active.", new global::java.lang.Long(1839392006L)},
				new object[]{"ERR_JMS_TCSTSTP", "IOException {0} occured when starting or stopping delivery on the connection.", new global::java.lang.Long(-1165683931L)},
				new object[]{"ERR_JMS_MQCLSD", "An internal MessageQueue was closed.", new global::java.lang.Long(-1683405580L)},
				new object[]{"ERR_JMS_MQOVFL", "The maximum queue size (MAX_MESSAGE_QUEUE_SIZE) was exceeded on an internal MessageQueue and {0} messages were discarded.", new global::java.lang.Long(1003358355L)},
				new object[]{"ERR_JMS_GAP", "A gap notification was recieved from the broker, end time in milliseconds was {0}.", new global::java.lang.Long(-1954489557L)},
				new object[]{"ERR_JMS_RUNKEXC", "Exception {0} occured during synchronous receive.", new global::java.lang.Long(1984288331L)},
				new object[]{"ERR_JMS_INVDMD", "The JMSDeliveryMode on this message is invalid.", new global::java.lang.Long(-1305206872L)},
				new object[]{"ERR_JMS_NOTIMP", "The {0} feature is not implemented.", new global::java.lang.Long(-540408008L)},
				new object[]{"ERR_JMS_INVPRI", "A JMSPriority level of {0} is outside the range specified in JMS.", new global::java.lang.Long(-522107999L)},
				new object[]{"ERR_JMS_BADID", "The specified JMSMessageID, {0}, is invalid.", new global::java.lang.Long(-297750435L)},
				new object[]{"ERR_JMS_BDDSTIMPL", "The {0} implementation of Destination is not supported.", new global::java.lang.Long(-597439962L)},
				new object[]{"ERR_JMS_BADTTL", "A time-to-live value of {0} is illegal.", new global::java.lang.Long(555344236L)},
				new object[]{"ERR_JMS_MQCLSDEXC", "Exception {0} occured while waiting to dequeue from an internal message queue.", new global::java.lang.Long(218068710L)},
				new object[]{"ERR_JMS_MQINT", "Dequeue on an internal message queue was interrupted by exception {0}.", new global::java.lang.Long(1613710283L)},
				new object[]{"ERR_JMS_MQNOEL", "An internal message queue was expected to have atleast 1 element, but it is empty.", new global::java.lang.Long(-1106140791L)},
				new object[]{"ERR_JMS_OMBDCLS", "Class {0} could not be serialized or deserialized due to exception {1}.", new global::java.lang.Long(-1361012295L)},
				new object[]{"ERR_JMS_BDPARST", "Consistency check number {0}, performed on the client parameters, failed.", new global::java.lang.Long(-175978758L)},
				new object[]{"ERR_JMS_NOMORE", "No more client parameter changes allowed.", new global::java.lang.Long(556454374L)},
				new object[]{"ERR_JMS_BADNUM", "Exception {1} occured when initializing parameter {0}.", new global::java.lang.Long(-1422303942L)},
				new object[]{"ERR_JMS_NOTACT", "Requested an operation that is not permitted on an inactive session.", new global::java.lang.Long(-686162847L)},
				new object[]{"ERR_JMS_NORUNPLS", "There is no reason to call Session.run.", new global::java.lang.Long(-148245959L)},
				new object[]{"ERR_JMS_BDACKMD", "A value of {0} is invalid for the acknowledge mode.", new global::java.lang.Long(195186748L)},
				new object[]{"ERR_JMS_TMPDEL", "The temporary topic has been deleted.", new global::java.lang.Long(-553858930L)},
				new object[]{"ERR_JMS_TMPCNT", "Temporary topic is in use by {0} publishers or subscribers.", new global::java.lang.Long(-390157723L)},
				new object[]{"ERR_JMS_NOJNDI", "Failed to use JNDI due to exception {0}.", new global::java.lang.Long(640980132L)},
				new object[]{"ERR_JMS_ISNULL", "The \"{0}\" parameter is null.", new global::java.lang.Long(1935274609L)},
				new object[]{"ERR_JMS_TCFLERR", "Exception {0} occured while creating the TopicConnection.", new global::java.lang.Long(1923708604L)},
				new object[]{"ERR_JMS_CLOSED", "This operation is not permitted on an entity that is closed.", new global::java.lang.Long(-1924738140L)},
				new object[]{"ERR_JMS_BDTOPIMPL", "The {0} implementation of Topic is not supported.", new global::java.lang.Long(231319338L)},
				new object[]{"ERR_JMS_PBNOWLD", "Topic {0} contains a wildcard, which is invalid for publishing.", new global::java.lang.Long(166257773L)},
				new object[]{"ERR_JMS_PBIOERR", "IOException {0} occured while publishing.", new global::java.lang.Long(800870265L)},
				new object[]{"ERR_JMS_TMPVIO", "Attempted to use a temporary topic not created on the current connection.", new global::java.lang.Long(793507705L)},
				new object[]{"ERR_JMS_TSIOERR", "IOException {0} occured.", new global::java.lang.Long(-179745901L)},
				new object[]{"ERR_CPT_EXNOPAR", "The parameters <{0}> are not accepted by this CryptoLiteWrapper.", new global::java.lang.Long(38733283L)},
				new object[]{"ERR_CPT_EXNOTSUP", "The operation \"{0}\" is not supported by this CryptoLiteWrapper.", new global::java.lang.Long(-490995398L)},
				new object[]{"ERR_CPT_UNKPAR", "Unknown parameter for MessageProtection.initLibraryInstance: {0}.", new global::java.lang.Long(-1963139869L)},
				new object[]{"ERR_CPT_PRSERR", "Bad parameter to MessageProtection.initLibraryInstance: {0}.", new global::java.lang.Long(1189518630L)},
				new object[]{"ERR_JMS_ASYNC_ONLY", "The session is in asynchronous mode, synchronous operation are not permitted.", new global::java.lang.Long(659411021L)},
				new object[]{"ERR_AUTH_HDREQ", "HTTP HEAD request detected.", new global::java.lang.Long(-705078463L)},
				new object[]{"ERR_AUTH_BDMGC", "Authentication failed because corrupt version header, contains <{0}>.", new global::java.lang.Long(1023917489L)},
				new object[]{"ERR_AUTH_TMIO", "Authentication failed because of IO exception {0}.", new global::java.lang.Long(-379240087L)},
				new object[]{"ERR_AUTH_PREXC", "Authentication failed because peer raised exception {0}.", new global::java.lang.Long(-1366053470L)},
				new object[]{"ERR_AUTH_BDPROTO", "Authentication failed because an incompatible or weak protocol was configured <{0}>.", new global::java.lang.Long(813349304L)},
				new object[]{"ERR_AUTH_WKQOP", "Authentication failed because protocol {0} is insufficiently strong.", new global::java.lang.Long(-1339956603L)},
				new object[]{"ERR_AUTH_UNKMSG", "Authentication failed because unknown message type {0} received.", new global::java.lang.Long(-640421958L)},
				new object[]{"ERR_AUTH_UNXMSG", "Authentication failed because unexpected message type {0} received.", new global::java.lang.Long(1970506625L)},
				new object[]{"ERR_AUTH_FLDSRV", "Authentication failed because server failed the client challenge.", new global::java.lang.Long(1231952836L)},
				new object[]{"ERR_AUTH_NOCLNT", "Authentication failed because client principal ID <{0}> was not in directory.", new global::java.lang.Long(-670650977L)},
				new object[]{"ERR_AUTH_FLDCLNT", "Authentication failed because client failed the server challenge.", new global::java.lang.Long(27038600L)},
				new object[]{"ERR_AUTH_BDPWD", "Client <{0}> gave incorrect password.", new global::java.lang.Long(64428857L)},
				new object[]{"ERR_AUTH_BDSSL", "Missing or invalid SSL support.", new global::java.lang.Long(-1174898598L)},
				new object[]{"ERR_AUTH_SSLEXC", "SSL authentication terminated with exception {0}.", new global::java.lang.Long(1536360197L)},
				new object[]{"ERR_AUTH_HDERR", "Illegal attempt to write HEAD body.", new global::java.lang.Long(1604135494L)},
				new object[]{"ERR_AUTH_HDLNG", "HEAD request too long.", new global::java.lang.Long(-900202921L)},
				new object[]{"ERR_SEC_BDMIN", "MinCrypto library creation failed with exception {0}.", new global::java.lang.Long(-2088559848L)},
				new object[]{"ERR_CPT_UNKLIB", "Crypto library {0} unknown.", new global::java.lang.Long(-464996387L)},
				new object[]{"ERR_CPT_UNKEXC", "Crypto library creation failed with exception {0}.", new global::java.lang.Long(-911376984L)},
				new object[]{"ERR_SC_BDKM", "Null key material passed to SecurityContext.", new global::java.lang.Long(501365583L)},
				new object[]{"ERR_SSL_KACC", "Keyring file {0} could not be accessed because exception {1}.", new global::java.lang.Long(353898528L)},
				new object[]{"ERR_SEC_BDQOP", "Message contains unknown QOP value <{0}>.", new global::java.lang.Long(-1470561016L)},
				new object[]{"ERR_SEC_UNCQOP", "Message contains QOP={0} but QOP disabled.", new global::java.lang.Long(-1544362115L)},
				new object[]{"ERR_SEC_INTQOP", "Message integrity check failed.", new global::java.lang.Long(-1599226991L)},
				new object[]{"ERR_MIN_AUTHEXC", "Client authentication failed with exception: <{0}>", new global::java.lang.Long(-873358984L)},
				new object[]{"ERR_MIN_QOPDIS", "QOP required but disabled for this minimal client.", new global::java.lang.Long(-1015179332L)},
				new object[]{"ERR_SEC_BADPERM", "Unknown or invalid ACL permission <{0}>.", new global::java.lang.Long(1498921621L)},
				new object[]{"ERR_SEC_PERMCFT", "Conflicting ACL permission <{0}>.", new global::java.lang.Long(-1010832167L)},
				new object[]{"ERR_JMS_TSBADMTC", "While attempting to create a TopicSubscriber, attempting to add the subscription to the matching engine resulted in the following exception: {0}.", new global::java.lang.Long(-210787062L)},
				new object[]{"ERR_MTCH_UNKEXC", "An unexpected exception was caught in the matching engine: {0}.", new global::java.lang.Long(-1200843245L)},
				new object[]{"ERR_MTCH_NULRM", "An attempt was made to remove the following object with topic {0} from an empty matching engine: {1}.", new global::java.lang.Long(-1617888306L)},
				new object[]{"ERR_MTCH_NULCH", "An attempt was made to remove the following object with topic {0} from the matching engine, but it did not have a cache entry: {1}.", new global::java.lang.Long(-980208654L)},
				new object[]{"ERR_MTCH_BDTYP", "An unknown check type of class {0} was encountered in a type-specific matcher.", new global::java.lang.Long(-1374292958L)},
				new object[]{"ERR_MTCH_UNKNM", "An attempt was made to access an unknown field named {0}.", new global::java.lang.Long(-1090247690L)},
				new object[]{"ERR_MTCH_BDMSG", "In attempting to access a field of a message, the following exception occurred: {0}.", new global::java.lang.Long(475213519L)},
				new object[]{"ERR_MTCH_ECPREP", "An EvalCache get or put operation occurred when the cache was not loaded.", new global::java.lang.Long(447680256L)},
				new object[]{"ERR_MTCH_ECNMIN", "An EvalCache get or put operation specified an invalid id.", new global::java.lang.Long(906763490L)},
				new object[]{"ERR_MTCH_TOMNY", "Too many content attributes were specified.", new global::java.lang.Long(404727568L)},
				new object[]{"ERR_MTCH_DUPDET", "A duplicate MatchTarget was detected in MatchSpace.", new global::java.lang.Long(973908005L)},
				new object[]{"ERR_MTCH_NOTPK", "An attempt was made to remove MatchTarget {0} from MatchSpace, but it has no key (topic).", new global::java.lang.Long(-1954331796L)},
				new object[]{"ERR_MTCH_NOSUB", "The MatchTarget {1} with key (topic) {0} could not be removed from MatchSpace because it could not be found.", new global::java.lang.Long(61872650L)},
				new object[]{"ERR_MTCH_NLTOP", "An attempt was made to add a MatchTarget to MatchSpace without a key (topic).", new global::java.lang.Long(142186165L)},
				new object[]{"ERR_MTCH_BDWLD", "An incorrect use of a the topic wildcard character {0} was detected.", new global::java.lang.Long(1462961341L)},
				new object[]{"ERR_MTCH_BDSEP", "The topic segment separator {0} appears in an incorrect position.", new global::java.lang.Long(-2052046540L)},
				new object[]{"ERR_MTCH_CNTLD", "An error occurred while trying to load or invoke the subscription selector parser.", new global::java.lang.Long(1090878551L)},
				new object[]{"ERR_MTCH_PSTPER", "The following exception occurred while parsing a subscription selector: {0}.", new global::java.lang.Long(1817627243L)},
				new object[]{"ERR_MTCH_BDESC", "The escape character was used to terminate the following pattern: {0}.", new global::java.lang.Long(848340020L)},
				new object[]{"ERR_MTCH_BDESCL", "The escape character {0} passed to the pattern tool is longer than one character.", new global::java.lang.Long(1005717551L)},
				new object[]{"ERR_MTCH_UNXTYP", "A message field was expected to contain a value of type {0} but contained one of type {1}.", new global::java.lang.Long(-943238968L)},
				new object[]{"ERR_PRS_BDTYEN", "The identifier {1} has been used in a subscription selector expression with incompatible types {0} and {2}.", new global::java.lang.Long(-226136305L)},
				new object[]{"ERR_PRS_NOEVAL", "An attempt was made to evaluate a subscription selector subexpression that does not support evaluation.", new global::java.lang.Long(1529218107L)},
				new object[]{"ERR_PRS_BADOP", "An operand of the following BETWEEN operation in a subscription selector expression is non-numeric: {0}.", new global::java.lang.Long(841633497L)},
				new object[]{"ERR_PRS_BETBDTP", "The following operand of a BETWEEN operation in a subscription selector is of type Boolean or String: {0}.", new global::java.lang.Long(-604932580L)},
				new object[]{"ERR_PRS_BETBDRT", "The expected type of an operation is {0}, but the operation is BETWEEN, whose type is Boolean.", new global::java.lang.Long(-1231826699L)},
				new object[]{"ERR_PRS_BANDEXP", "An operand of the following Boolean operation is not of type Boolean: {0}.", new global::java.lang.Long(340338039L)},
				new object[]{"ERR_PRS_MSEBDTP", "The type of the following subexpression of a subscription selector expression is {1} but is expected to be of type {2}: {0}.", new global::java.lang.Long(-1660159254L)},
				new object[]{"ERR_PRS_MSENORES", "The type of the following subexpression of a subscription selector expression is not known: {0}.", new global::java.lang.Long(86116703L)},
				new object[]{"ERR_PRS_MBCBDTP", "The type of the following subexpression of a subscription selector expression is {1} but was expected to be Boolean: {0}.", new global::java.lang.Long(-57277772L)},
				new object[]{"ERR_PRS_MCPBDOP", "The operands in a comparison operation in a subscription selector expression have type Boolean or String, but the operator is not \"=\" or \"<>\".", new global::java.lang.Long(1797516018L)},
				new object[]{"ERR_PRS_MCPBDOP2", "A comparison operator was expected in the following subexpression of a subscription selector expression: {0}.", new global::java.lang.Long(-33958484L)},
				new object[]{"ERR_PRS_MCPNTSM", "The operands of the comparison operator {0} in the following subexpression of a subscription selector expression have incompatible types: {0}.", new global::java.lang.Long(-528987055L)},
				new object[]{"ERR_PRS_IFREQ", "The following operand of an arithmetic operator in a subscription selector expression does not have type Int or Float: {0}.", new global::java.lang.Long(-494564956L)},
				new object[]{"ERR_PRS_MTHBDTP", "The type of the following arithmetic operation in a subscription selector expression was expected to be {2} but instead is {1}: {0}.", new global::java.lang.Long(1509268399L)},
				new object[]{"ERR_PRS_MTHBDOP", "An operand of an arithmetic operation in a subscription selector expression had invalid type.", new global::java.lang.Long(-706088706L)},
				new object[]{"ERR_PRS_MPEXNM", "The expected type of a subexpression of a subscription selection expression is {0} but instead is a numeric type.", new global::java.lang.Long(-435559982L)},
				new object[]{"ERR_PRS_MPEXST", "The expected type of a subexpression of a subscription selection expression is {0} but instead is String.", new global::java.lang.Long(927849768L)},
				new object[]{"ERR_PRS_MFIBDIN", "In the following subexpression of a subscription selector expression, the type of the object being indexed is {1} rather than an array type: {0}.", new global::java.lang.Long(704874862L)},
				new object[]{"ERR_PRS_MFCBDTP", "The following floating point constant was found in a subscription selector expression where an expression of type {1} was expected: {0}.", new global::java.lang.Long(997989316L)},
				new object[]{"ERR_PRS_MIBNDE", "The identifier {0} in a subscription selector expression has type {1} but was expected to have type {2}.", new global::java.lang.Long(-1384561154L)},
				new object[]{"ERR_PRS_MIUNX", "The following unexpected exception occurred while evaluating an identifier in a subscription selector expresssion: {0}.", new global::java.lang.Long(-701394233L)},
				new object[]{"ERR_PRS_MINULL", "No value was specified for identifier {0} whose type is not Boolean in a subscription selection expression.", new global::java.lang.Long(-2004270297L)},
				new object[]{"ERR_PRS_MSCBDTP", "An expression of type {1} was expected in a subscription selection expression instead of the following String constant: {0}.", new global::java.lang.Long(-377127344L)},
				new object[]{"ERR_PRS_MICBDTP", "\"{0}\" had type \"int\" while \"{1}\" expected.", new global::java.lang.Long(402178771L)},
				new object[]{"ERR_PRS_SMPUMP", "SimpleNode.typeCheck should never be called but it was.", new global::java.lang.Long(-95400137L)},
				new object[]{"ERR_BDG_IOEXC", "No data available from segment reader while constructing a new Jgram.", new global::java.lang.Long(-543289165L)},
				new object[]{"ERR_BDG_NTENC", "Requesting the length of a Jgram before its encoding and linearization.", new global::java.lang.Long(1060443249L)},
				new object[]{"ERR_BDG_WRGCLS", "An MgramWrap method was called on a Jgram.", new global::java.lang.Long(486164081L)},
				new object[]{"ERR_BDG_ISJGRAM", "RoutableMessage.convertToJgram is being called on a Jgram instance.", new global::java.lang.Long(-1744240365L)},
				new object[]{"ERR_MIN_CONNMON_TIMEOUT", "ConnectionMonitor timed out.", new global::java.lang.Long(-1224227548L)},
				new object[]{"ERR_MIN_KILLMON", "The client-side connection monitor is terminating.", new global::java.lang.Long(-1676719413L)},
				new object[]{"ERR_SCHEMA_INTERNAL", "SchemaLoaderEntryPoint invoked with an invalid Schema for topic {0}", new global::java.lang.Long(-1384630443L)},
				new object[]{"ERR_MIN_TARGET_AFTER_CATCHUP", "Suscription with reconnId {0} received targetted msg from pubendId {1} after end of catchup.", new global::java.lang.Long(-2055181549L)},
				new object[]{"ERR_MIN_TARGET_G_AFTER_CATCHUP", "Suscription with reconnId {0} received targetted gap from pubendId {1} after end of catchup.", new global::java.lang.Long(1329450079L)},
				new object[]{"ERR_MIN_TARGET_S_AFTER_CATCHUP", "Suscription with reconnId {0} and name {1} received targetted silence {2} from pubendId {3} after end of catchup.", new global::java.lang.Long(-1572478949L)},
				new object[]{"ERR_MIN_NO_TMIN", "Suscription with reconnId {0} received a subscribe reply with no Tmin value.", new global::java.lang.Long(-534058329L)},
				new object[]{"ERR_MIN_NOTIMP", "The {0} feature is not implemented.", new global::java.lang.Long(-1699776069L)},
				new object[]{"ERR_MIN_CP_MALFORMED", "The Checkpoint Token is malformed", new global::java.lang.Long(338437231L)},
				new object[]{"ERR_MIN_MAXEXCEEDED", "A client tried to publish a message that exceeding the brokers MAX_MESSAGE_SIZE.", new global::java.lang.Long(-300049318L)}};
		}
	}
}
