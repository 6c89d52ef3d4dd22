/*
 * Runs once per type to set up WMQConnectionFactory's static state. It reads four internal boolean
 * switches from the PropertyStore and fills the shared propertyValidators map, which ties property
 * names to the validators that check their values. The order is fixed: the base context's wc()
 * runs first, then the sccsid1 value is traced, then one large block assigns the switch names,
 * registers each switch, reads it back and enters the validators. Most properties go in three
 * times, each time with a separate instance: built with 4 under an XMSC_ or mixed-case name, with
 * 1 under a long uppercase alias, and with 2 under a short alias. Because HashMap.put replaces an
 * existing entry, the order of the puts decides what a repeated key finally holds.
 */
namespace com.ibm.msg.client.wmq.factories
{
	using global::System;
	using global::System.ComponentModel;
	using global::IKVM.Attributes;
	using global::IKVM.Runtime;
	using global::com.ibm.msg.client.commonservices.trace;

	public partial class WMQConnectionFactory : com.ibm.msg.client.wmq.common.@internal.WMQPropertyContext
	{
		/// <summary>
		/// The runtime runs this static constructor once per type, before any static member is used
		/// or an instance is created, and other threads wait until it finishes. If anything here
		/// throws, the type stays unusable for the rest of the process, and every later access
		/// raises TypeInitializationException. A failing validator constructor or PropertyStore
		/// call therefore disables the whole factory class.
		/// </summary>
		static WMQConnectionFactory()
		{
			// Called before any field in this class is assigned, so whatever the base context does
			// in this call has already happened before the switches and validators below exist.
			com.ibm.msg.client.wmq.common.@internal.WMQPropertyContext.wc();
			// Every Trace call in this constructor sits behind Trace.isOn, so with tracing off
			// none of them runs and the only cost is the flag check.
			if (Trace.isOn) {
				// Records the sccsid1 value under the method label "static" before any of the
				// state below is set up.
				Trace.data("com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "static", "SCCS id", WMQConnectionFactory.sccsid1);
			}
			{
				// The four property-name strings are stored in fields because the register and
				// getBooleanProperty calls below read these fields, not literals. If one name is
				// changed here, its registration and its read stay matched.
				com.ibm.msg.client.wmq.factories.WMQConnectionFactory.forceDontUseJmqiWorkerThreadProperty = "com.ibm.msg.client.wmq.internal.forceDontUseJmqiWorkerThread";
				// The false default holds only until the getBooleanProperty read further down
				// reassigns this field from the store.
				com.ibm.msg.client.wmq.factories.WMQConnectionFactory.forceDontUseJmqiWorkerThread = false;
				com.ibm.msg.client.wmq.factories.WMQConnectionFactory.forceDontUseSharedHconnProperty = "com.ibm.msg.client.wmq.internal.forceDontUseSharedHconn";
				// Like the other switches, this false is overwritten by the store read below; at
				// the end of the constructor the field holds whatever the store returned.
				com.ibm.msg.client.wmq.factories.WMQConnectionFactory.forceDontUseSharedHconn = false;
				com.ibm.msg.client.wmq.factories.WMQConnectionFactory.forceUseJmqiWorkerThreadProperty = "com.ibm.msg.client.wmq.internal.forceUseJmqiWorkerThread";
				com.ibm.msg.client.wmq.factories.WMQConnectionFactory.forceUseJmqiWorkerThread = false;
				// This name has no ".internal." segment, unlike the three worker-thread and
				// shared-connection names above. Its field is still registered and read exactly
				// like the others.
				com.ibm.msg.client.wmq.factories.WMQConnectionFactory.inheritRRSContextProperty = "com.ibm.msg.client.wmq.overrideInheritRRSContext";
				com.ibm.msg.client.wmq.factories.WMQConnectionFactory.inheritRRSContext = false;
				// A new raw java.util.HashMap is assigned before the first put, so every entry
				// below lands in this one map. Values of different kinds share it: the first three
				// entries hold method-name strings and the rest hold validator objects. Keys
				// compare by exact, case-sensitive string equality.
				com.ibm.msg.client.wmq.factories.WMQConnectionFactory.propertyValidators = new global::java.util.HashMap();
				// This entry trace is paired with the exit trace at the end of this block. A
				// second entry/exit pair follows once the block has closed.
				if (Trace.isOn) {
					Trace.entry("com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "static()");
				}
				// These three entries map to method-name strings. Each of the three keys is put
				// again further down with a validator instance: XMSC_CLIENT_ID with
				// WMQClientIDPropertyValidator, and XMSC_PASSWORD and XMSC_USERID near the end.
				// Because put replaces, the map ends up holding those instances, so moving these
				// lines after the later puts would change what the keys resolve to.
				WMQConnectionFactory.propertyValidators.put("XMSC_CLIENT_ID", "validateClientID");
				WMQConnectionFactory.propertyValidators.put("XMSC_USERID", "validateUserID");
				WMQConnectionFactory.propertyValidators.put("XMSC_PASSWORD", "validatePassword");
				// Each switch is registered with false before the getBooleanProperty call that
				// reads it. Keep this order if switches are added, so that every read names a
				// property that has already been registered.
				com.ibm.msg.client.commonservices.propertystore.PropertyStore.register(com.ibm.msg.client.wmq.factories.WMQConnectionFactory.forceUseJmqiWorkerThreadProperty, false);
				com.ibm.msg.client.commonservices.propertystore.PropertyStore.register(com.ibm.msg.client.wmq.factories.WMQConnectionFactory.forceDontUseJmqiWorkerThreadProperty, false);
				com.ibm.msg.client.commonservices.propertystore.PropertyStore.register(com.ibm.msg.client.wmq.factories.WMQConnectionFactory.forceDontUseSharedHconnProperty, false);
				// The RRS-context switch is registered last of the four booleans and read back
				// last, mirroring the order of the field assignments above.
				com.ibm.msg.client.commonservices.propertystore.PropertyStore.register(com.ibm.msg.client.wmq.factories.WMQConnectionFactory.inheritRRSContextProperty, false);
				// Registered under a literal name with a null value. Nothing in this constructor
				// reads it back, so no static field depends on this entry.
				com.ibm.msg.client.commonservices.propertystore.PropertyStore.register("com.ibm.mq.connector.JCARuntimeHelper", (object)null);
				// Reassigns the switch from the store, replacing the false set above. The four
				// reads run in the same order as the four registrations, one call each, all after
				// every registration.
				com.ibm.msg.client.wmq.factories.WMQConnectionFactory.forceUseJmqiWorkerThread = com.ibm.msg.client.commonservices.propertystore.PropertyStore.getBooleanProperty(com.ibm.msg.client.wmq.factories.WMQConnectionFactory.forceUseJmqiWorkerThreadProperty);
				com.ibm.msg.client.wmq.factories.WMQConnectionFactory.forceDontUseJmqiWorkerThread = com.ibm.msg.client.commonservices.propertystore.PropertyStore.getBooleanProperty(com.ibm.msg.client.wmq.factories.WMQConnectionFactory.forceDontUseJmqiWorkerThreadProperty);
				com.ibm.msg.client.wmq.factories.WMQConnectionFactory.forceDontUseSharedHconn = com.ibm.msg.client.commonservices.propertystore.PropertyStore.getBooleanProperty(com.ibm.msg.client.wmq.factories.WMQConnectionFactory.forceDontUseSharedHconnProperty);
				// After this read all four switches are final for the process, because nothing
				// later in this constructor writes to them.
				com.ibm.msg.client.wmq.factories.WMQConnectionFactory.inheritRRSContext = com.ibm.msg.client.commonservices.propertystore.PropertyStore.getBooleanProperty(com.ibm.msg.client.wmq.factories.WMQConnectionFactory.inheritRRSContextProperty);
				// Admin object type gets only the instance built with 4, under its XMSC_ name. No
				// long or short alias is entered, so a lookup by any other spelling finds nothing.
				var adminObjectTypeValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQAdminObjectPropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_ADMIN_OBJECT_TYPE", adminObjectTypeValidator);
				// The common pattern starts here: a fresh instance for each key, built with 4 for
				// the XMSC_ key, 1 for the long uppercase alias and 2 for the short alias, so no
				// two keys share an object. Note that subQValidator holds
				// WMQBrokerCCSubQPropertyValidator; the broker subscriber-queue validator uses
				// subQValidator1 further down.
				var subQValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQBrokerCCSubQPropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_WMQ_BROKER_CC_SUBQ", subQValidator);
				// Reassigning the local does not touch the entry stored just above, so
				// XMSC_WMQ_BROKER_CC_SUBQ keeps the instance built with 4. The same holds each
				// time a local is reused below.
				subQValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQBrokerCCSubQPropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("BROKERCCSUBQ", subQValidator);
				subQValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQBrokerCCSubQPropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("CCSUB", subQValidator);
				// The control-queue aliases are BROKERCONQ and BCON, not names built from
				// "CONTROLQ", so a search for the XMSC_ spelling alone will not find them.
				var controlQValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQBrokerControlQPropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_WMQ_BROKER_CONTROLQ", controlQValidator);
				controlQValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQBrokerControlQPropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("BROKERCONQ", controlQValidator);
				controlQValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQBrokerControlQPropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("BCON", controlQValidator);
				// The publication queue follows the 4, 1, 2 pattern under XMSC_WMQ_BROKER_PUBQ,
				// BROKERPUBQ and BPUB.
				var pubQValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQBrokerPubQPropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_WMQ_BROKER_PUBQ", pubQValidator);
				pubQValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQBrokerPubQPropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("BROKERPUBQ", pubQValidator);
				pubQValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQBrokerPubQPropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("BPUB", pubQValidator);
				// The broker queue manager uses BROKERQMGR and BQM as aliases. BQM is a distinct
				// key from QMGR, which belongs to WMQQueueManagerPropertyValidator further down.
				var qMgrValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQBrokerQMgrPropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_WMQ_BROKER_QMGR", qMgrValidator);
				qMgrValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQBrokerQMgrPropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("BROKERQMGR", qMgrValidator);
				qMgrValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQBrokerQMgrPropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("BQM", qMgrValidator);
				// subQValidator1 carries WMQBrokerSubQPropertyValidator. Its keys
				// XMSC_WMQ_BROKER_SUBQ, BROKERSUBQ and BSUB are separate from the CC_SUBQ keys
				// entered earlier.
				var subQValidator1 = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQBrokerSubQPropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_WMQ_BROKER_SUBQ", subQValidator1);
				subQValidator1 = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQBrokerSubQPropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("BROKERSUBQ", subQValidator1);
				subQValidator1 = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQBrokerSubQPropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("BSUB", subQValidator1);
				// The instance built with 4 is keyed by the mixed-case brokerVersion, not by an
				// XMSC_ name. Since keys compare with case, brokerVersion and BROKERVER are
				// separate entries, and a lookup by BROKERVERSION or BROKERVERSION's lowercase
				// form finds neither.
				var versionValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQBrokerVersionPropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("brokerVersion", versionValidator);
				versionValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQBrokerVersionPropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("BROKERVER", versionValidator);
				versionValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQBrokerVersionPropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("BVER", versionValidator);
				// The queue-manager CCSID validator sits under CCSID and CCS. These are whole-key
				// matches, so CCS is not treated as a prefix of CCSID.
				var ccsidValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQQMgrCCSIDPropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_WMQ_QMGR_CCSID", ccsidValidator);
				ccsidValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQQMgrCCSIDPropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("CCSID", ccsidValidator);
				ccsidValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQQMgrCCSIDPropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("CCS", ccsidValidator);
				// The CCDT URL validator's short alias is CCDT, with no "URL" suffix, while the
				// long alias CCDTURL keeps it.
				var ccdtURLValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQCCDTURLPropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_WMQ_CCDTURL", ccdtURLValidator);
				ccdtURLValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQCCDTURLPropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("CCDTURL", ccdtURLValidator);
				ccdtURLValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQCCDTURLPropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("CCDT", ccdtURLValidator);
				// The channel validator follows the standard three-key pattern, with CHANNEL and
				// CHAN as the aliases.
				var channelValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQChannelPropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_WMQ_CHANNEL", channelValidator);
				channelValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQChannelPropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("CHANNEL", channelValidator);
				channelValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQChannelPropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("CHAN", channelValidator);
				// The cleanup interval's short alias is CLINT, while the cleanup level just below
				// uses CL. The two are distinct keys, and a lookup for CL never reaches the
				// interval validator.
				var cleanupIntervalValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQCleanupIntervalPropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_WMQ_CLEANUP_INTERVAL", cleanupIntervalValidator);
				cleanupIntervalValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQCleanupIntervalPropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("CLEANUPINT", cleanupIntervalValidator);
				cleanupIntervalValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQCleanupIntervalPropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("CLINT", cleanupIntervalValidator);
				// The cleanup level aliases are CLEANUP and CL; the long alias drops the word
				// "LEVEL".
				var cleanupLevelValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQCleanupLevelPropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_WMQ_CLEANUP_LEVEL", cleanupLevelValidator);
				cleanupLevelValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQCleanupLevelPropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("CLEANUP", cleanupLevelValidator);
				cleanupLevelValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQCleanupLevelPropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("CL", cleanupLevelValidator);
				// This put replaces the "validateClientID" string entered near the top. From here
				// on, XMSC_CLIENT_ID maps to this validator instance, while CLIENTID and CID get
				// their own instances below.
				var clientIdValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQClientIDPropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_CLIENT_ID", clientIdValidator);
				clientIdValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQClientIDPropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("CLIENTID", clientIdValidator);
				clientIdValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQClientIDPropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("CID", clientIdValidator);
				// The clone support aliases are CLONESUPP and CLS.
				var cloneSuppValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQCloneSupportPropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_WMQ_CLONE_SUPPORT", cloneSuppValidator);
				cloneSuppValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQCloneSupportPropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("CLONESUPP", cloneSuppValidator);
				cloneSuppValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQCloneSupportPropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("CLS", cloneSuppValidator);
				// The connection tag aliases are CONNTAG and CNTAG.
				var connTagValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQConnTagPropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_WMQ_CONNECTION_TAG", connTagValidator);
				connTagValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQConnTagPropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("CONNTAG", connTagValidator);
				connTagValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQConnTagPropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("CNTAG", connTagValidator);
				// The description validator is keyed by DESCRIPTION and DESC. Neither alias
				// mentions the connection factory, so lookups must use exactly these strings.
				var cfDescriptionValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQCFDescriptionPropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_WMQ_CF_DESCRIPTION", cfDescriptionValidator);
				cfDescriptionValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQCFDescriptionPropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("DESCRIPTION", cfDescriptionValidator);
				cfDescriptionValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQCFDescriptionPropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("DESC", cfDescriptionValidator);
				// This key uses the XMSC_RTT_ prefix rather than XMSC_WMQ_, and the same holds for
				// the proxy hostname and proxy port entries below. Code that assumes every 4-built
				// key starts with XMSC_WMQ_ will miss these.
				var directAuthValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQDirectAuthPropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_RTT_DIRECT_AUTH", directAuthValidator);
				directAuthValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQDirectAuthPropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("DIRECTAUTH", directAuthValidator);
				directAuthValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQDirectAuthPropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("DAUTH", directAuthValidator);
				// Here the instance built with 4 is keyed by the mixed-case failIfQuiesce. As with
				// brokerVersion, case-sensitive keys make failIfQuiesce and FAILIFQUIESCE two
				// separate entries.
				var failIfQuiesceValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQFailIfQuiescePropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("failIfQuiesce", failIfQuiesceValidator);
				failIfQuiesceValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQFailIfQuiescePropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("FAILIFQUIESCE", failIfQuiesceValidator);
				failIfQuiesceValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQFailIfQuiescePropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("FIQ", failIfQuiesceValidator);
				// Header compression uses COMPHDR and HC, while message compression below uses
				// COMPMSG and MC. The "COMP" part comes first in both long aliases, unlike the
				// XMSC_ names.
				var headerCompValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQHeaderCompPropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_WMQ_HEADER_COMP", headerCompValidator);
				headerCompValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQHeaderCompPropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("COMPHDR", headerCompValidator);
				headerCompValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQHeaderCompPropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("HC", headerCompValidator);
				// The hostname validator is keyed by HOSTNAME and HOST. The proxy hostname has its
				// own keys, PROXYHOSTNAME and PHOST, further down.
				var hostnameValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQHostnamePropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_WMQ_HOST_NAME", hostnameValidator);
				hostnameValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQHostnamePropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("HOSTNAME", hostnameValidator);
				hostnameValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQHostnamePropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("HOST", hostnameValidator);
				// The local address short alias is LA.
				var localAddressValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQLocalAddressPropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_WMQ_LOCAL_ADDRESS", localAddressValidator);
				localAddressValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQLocalAddressPropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("LOCALADDRESS", localAddressValidator);
				localAddressValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQLocalAddressPropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("LA", localAddressValidator);
				// The map-message name style aliases are MAPNAMESTYLE and MNST.
				var mapmsgNameStyleValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQMapmsgNameStylePropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_WMQ_MAP_NAME_STYLE", mapmsgNameStyleValidator);
				mapmsgNameStyleValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQMapmsgNameStylePropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("MAPNAMESTYLE", mapmsgNameStyleValidator);
				mapmsgNameStyleValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQMapmsgNameStylePropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("MNST", mapmsgNameStyleValidator);
				// The maximum buffer size aliases are MAXBUFFSIZE, spelled with a double F, and
				// MBSZ. A lookup by MAXBUFSIZE finds nothing.
				var maxBufferSizeValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQMaxBufferSizePropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_WMQ_MAX_BUFFER_SIZE", maxBufferSizeValidator);
				maxBufferSizeValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQMaxBufferSizePropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("MAXBUFFSIZE", maxBufferSizeValidator);
				maxBufferSizeValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQMaxBufferSizePropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("MBSZ", maxBufferSizeValidator);
				// Message retention follows the standard pattern with MSGRETENTION and MRET.
				var messageRetentionValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQMessageRetentionPropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_WMQ_MESSAGE_RETENTION", messageRetentionValidator);
				messageRetentionValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQMessageRetentionPropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("MSGRETENTION", messageRetentionValidator);
				messageRetentionValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQMessageRetentionPropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("MRET", messageRetentionValidator);
				// Message selection follows the standard pattern with MSGSELECTION and MSEL.
				var messageSelectionValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQMessageSelectionPropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_WMQ_MESSAGE_SELECTION", messageSelectionValidator);
				messageSelectionValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQMessageSelectionPropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("MSGSELECTION", messageSelectionValidator);
				messageSelectionValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQMessageSelectionPropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("MSEL", messageSelectionValidator);
				// The connection options aliases are CONNOPT and CNOPT. The XMSC_ name says
				// CONNECT_OPTIONS.
				var connectionOptionsValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQConnectionOptionsPropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_WMQ_CONNECT_OPTIONS", connectionOptionsValidator);
				connectionOptionsValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQConnectionOptionsPropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("CONNOPT", connectionOptionsValidator);
				connectionOptionsValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQConnectionOptionsPropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("CNOPT", connectionOptionsValidator);
				// The message batch size aliases are MSGBATCHSZ and MBS.
				var msgBatchSizeValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQMsgBatchSizePropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_WMQ_MSG_BATCH_SIZE", msgBatchSizeValidator);
				msgBatchSizeValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQMsgBatchSizePropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("MSGBATCHSZ", msgBatchSizeValidator);
				msgBatchSizeValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQMsgBatchSizePropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("MBS", msgBatchSizeValidator);
				// The message compression aliases are COMPMSG and MC.
				var msgCompValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQMsgCompPropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_WMQ_MSG_COMP", msgCompValidator);
				msgCompValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQMsgCompPropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("COMPMSG", msgCompValidator);
				msgCompValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQMsgCompPropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("MC", msgCompValidator);
				// The polling interval aliases are POLLINGINT and PINT.
				var pollingIntervalValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQPollingIntervalPropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_WMQ_POLLING_INTERVAL", pollingIntervalValidator);
				pollingIntervalValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQPollingIntervalPropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("POLLINGINT", pollingIntervalValidator);
				pollingIntervalValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQPollingIntervalPropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("PINT", pollingIntervalValidator);
				// The instance built with 4 is keyed by lowercase multicast. Its long alias is the
				// uppercase MULTICAST, so the two differ only in case and stay separate entries.
				var multicastValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQMulticastPropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("multicast", multicastValidator);
				multicastValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQMulticastPropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("MULTICAST", multicastValidator);
				multicastValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQMulticastPropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("MCAST", multicastValidator);
				// The optimistic publication aliases are OPTIMISTICPUBLICATION and OPTPUB, while
				// the XMSC_ name abbreviates to OPT_PUB.
				var optPubValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQOptPubPropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_WMQ_OPT_PUB", optPubValidator);
				optPubValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQOptPubPropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("OPTIMISTICPUBLICATION", optPubValidator);
				optPubValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQOptPubPropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("OPTPUB", optPubValidator);
				// The outcome notification's short alias is NOTIFY, which does not contain "OUT".
				var outNotifyValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQOutNotifyPropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_WMQ_OUTCOME_NOTIFICATION", outNotifyValidator);
				outNotifyValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQOutNotifyPropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("OUTCOMENOTIFICATION", outNotifyValidator);
				outNotifyValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQOutNotifyPropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("NOTIFY", outNotifyValidator);
				// PORT receives two puts, first with the instance built with 1 and then with the
				// one built with 2. Since put replaces, PORT ends up holding the instance built
				// with 2, and the one built with 1 is no longer reachable through the map.
				var portValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQPortPropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_WMQ_PORT", portValidator);
				portValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQPortPropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("PORT", portValidator);
				portValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQPortPropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("PORT", portValidator);
				// The process duration aliases are PROCESSDURATION and PROCDUR.
				var processDurationValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQProcessDurationPropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_WMQ_PROCESS_DURATION", processDurationValidator);
				processDurationValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQProcessDurationPropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("PROCESSDURATION", processDurationValidator);
				processDurationValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQProcessDurationPropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("PROCDUR", processDurationValidator);
				// The proxy hostname uses the XMSC_RTT_ prefix, with PROXYHOSTNAME and PHOST as
				// aliases.
				var proxyHostnameValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQProxyHostnamePropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_RTT_PROXY_HOSTNAME", proxyHostnameValidator);
				proxyHostnameValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQProxyHostnamePropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("PROXYHOSTNAME", proxyHostnameValidator);
				proxyHostnameValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQProxyHostnamePropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("PHOST", proxyHostnameValidator);
				// The proxy port uses the XMSC_RTT_ prefix, with aliases PROXYPORT and PPORT,
				// distinct from the PORT key above.
				var proxyPortValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQProxyPortPropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_RTT_PROXY_PORT", proxyPortValidator);
				proxyPortValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQProxyPortPropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("PROXYPORT", proxyPortValidator);
				proxyPortValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQProxyPortPropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("PPORT", proxyPortValidator);
				// The provider version aliases are PROVIDERVERSION and PVER. They are distinct
				// from the broker version keys brokerVersion, BROKERVER and BVER.
				var providerVersionValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQProviderVersionPropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_WMQ_PROVIDER_VERSION", providerVersionValidator);
				providerVersionValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQProviderVersionPropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("PROVIDERVERSION", providerVersionValidator);
				providerVersionValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQProviderVersionPropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("PVER", providerVersionValidator);
				// The publish acknowledgement interval aliases are PUBACKINT and PAI.
				var pubAckIntervalValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQPubAckIntervalPropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_WMQ_PUB_ACK_INTERVAL", pubAckIntervalValidator);
				pubAckIntervalValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQPubAckIntervalPropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("PUBACKINT", pubAckIntervalValidator);
				pubAckIntervalValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQPubAckIntervalPropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("PAI", pubAckIntervalValidator);
				// The queue manager validator takes QMANAGER and QMGR. XMSC_WMQ_QUEUE_MANAGER is
				// distinct from XMSC_WMQ_BROKER_QMGR, which maps to the broker validator.
				var queueManagerValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQQueueManagerPropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_WMQ_QUEUE_MANAGER", queueManagerValidator);
				queueManagerValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQQueueManagerPropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("QMANAGER", queueManagerValidator);
				queueManagerValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQQueueManagerPropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("QMGR", queueManagerValidator);
				var receiveExitValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQReceiveExitPropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_WMQ_RECEIVE_EXIT", receiveExitValidator);
				receiveExitValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQReceiveExitPropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("RECEXIT", receiveExitValidator);
				receiveExitValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQReceiveExitPropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("RCX", receiveExitValidator);
				// The receive exit init validator follows the standard pattern with RECEXITINIT
				// and RCXI.
				var receiveExitInitValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQReceiveExitInitPropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_WMQ_RECEIVE_EXIT_INIT", receiveExitInitValidator);
				receiveExitInitValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQReceiveExitInitPropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("RECEXITINIT", receiveExitInitValidator);
				receiveExitInitValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQReceiveExitInitPropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("RCXI", receiveExitInitValidator);
				// The receive isolation aliases are RECEIVEISOLATION and RCVISOL.
				var rcvIsolValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQRcvIsolPropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_WMQ_RECEIVE_ISOLATION", rcvIsolValidator);
				rcvIsolValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQRcvIsolPropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("RECEIVEISOLATION", rcvIsolValidator);
				rcvIsolValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQRcvIsolPropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("RCVISOL", rcvIsolValidator);
				// The rescan interval aliases are RESCANINT and RINT. RINT is a separate key from
				// PINT, used for polling.
				var rescanIntervalValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQRescanIntervalPropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_WMQ_RESCAN_INTERVAL", rescanIntervalValidator);
				rescanIntervalValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQRescanIntervalPropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("RESCANINT", rescanIntervalValidator);
				rescanIntervalValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQRescanIntervalPropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("RINT", rescanIntervalValidator);
				// The security exit follows the same exit and init pairing as the receive exit,
				// with SCX and SCXI.
				var securityExitValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQSecurityExitPropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_WMQ_SECURITY_EXIT", securityExitValidator);
				securityExitValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQSecurityExitPropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("SECEXIT", securityExitValidator);
				securityExitValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQSecurityExitPropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("SCX", securityExitValidator);
				// The security exit init validator follows the standard pattern with SECEXITINIT
				// and SCXI.
				var securityExitInitValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQSecurityExitInitPropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_WMQ_SECURITY_EXIT_INIT", securityExitInitValidator);
				securityExitInitValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQSecurityExitInitPropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("SECEXITINIT", securityExitInitValidator);
				securityExitInitValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQSecurityExitInitPropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("SCXI", securityExitInitValidator);
				// The send check count aliases are SENDCHECKCOUNT and SCC.
				var sendCheckCountValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQSendCheckCountPropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_WMQ_SEND_CHECK_COUNT", sendCheckCountValidator);
				sendCheckCountValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQSendCheckCountPropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("SENDCHECKCOUNT", sendCheckCountValidator);
				sendCheckCountValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQSendCheckCountPropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("SCC", sendCheckCountValidator);
				// The send exit follows the same exit and init pairing, with SDX and SDXI, and
				// SENDEXIT and SENDEXITINIT.
				var sendExitValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQSendExitPropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_WMQ_SEND_EXIT", sendExitValidator);
				sendExitValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQSendExitPropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("SENDEXIT", sendExitValidator);
				sendExitValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQSendExitPropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("SDX", sendExitValidator);
				// The send exit init validator follows the standard pattern with SENDEXITINIT and
				// SDXI.
				var sendExitInitValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQSendExitInitPropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_WMQ_SEND_EXIT_INIT", sendExitInitValidator);
				sendExitInitValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQSendExitInitPropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("SENDEXITINIT", sendExitInitValidator);
				sendExitInitValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQSendExitInitPropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("SDXI", sendExitInitValidator);
				// The share-conversation-allowed short alias is SCALD.
				var shareConvAllowedValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQShareConvAllowedPropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_WMQ_SHARE_CONV_ALLOWED", shareConvAllowedValidator);
				shareConvAllowedValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQShareConvAllowedPropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("SHARECONVALLOWED", shareConvAllowedValidator);
				shareConvAllowedValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQShareConvAllowedPropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("SCALD", shareConvAllowedValidator);
				// The sparse subscriptions aliases are SPARSESUBS and SSUBS.
				var sparseSubscriptionsValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQSparseSubscriptionsPropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_WMQ_SPARSE_SUBSCRIPTIONS", sparseSubscriptionsValidator);
				sparseSubscriptionsValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQSparseSubscriptionsPropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("SPARSESUBS", sparseSubscriptionsValidator);
				sparseSubscriptionsValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQSparseSubscriptionsPropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("SSUBS", sparseSubscriptionsValidator);
				// The collection form of the SSL certificate stores gets only the instance built
				// with 4. The string form below is the one that also carries the long and short
				// aliases.
				var sslCertStoresColValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQSSLCertStoresColPropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_WMQ_SSL_CERT_STORES_COL", sslCertStoresColValidator);
				// The string form of the certificate stores is reachable through SSLCRL and SCRL.
				// Those aliases do not contain "CERT" or "STORES".
				var sslCertStoresStrValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQSSLCertStoresStrPropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_WMQ_SSL_CERT_STORES_STR", sslCertStoresStrValidator);
				sslCertStoresStrValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQSSLCertStoresStrPropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("SSLCRL", sslCertStoresStrValidator);
				sslCertStoresStrValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQSSLCertStoresStrPropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("SCRL", sslCertStoresStrValidator);
				// The cipher suite aliases are SSLCIPHERSUITE and SCPHS.
				var sslCipherSuiteValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQSSLCipherSuitePropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_WMQ_SSL_CIPHER_SUITE", sslCipherSuiteValidator);
				sslCipherSuiteValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQSSLCipherSuitePropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("SSLCIPHERSUITE", sslCipherSuiteValidator);
				sslCipherSuiteValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQSSLCipherSuitePropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("SCPHS", sslCipherSuiteValidator);
				// The FIPS-required aliases are SSLFIPSREQUIRED and SFIPS.
				var sslFipsRequiredValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQSSLFipsRequiredPropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_WMQ_SSL_FIPS_REQUIRED", sslFipsRequiredValidator);
				sslFipsRequiredValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQSSLFipsRequiredPropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("SSLFIPSREQUIRED", sslFipsRequiredValidator);
				sslFipsRequiredValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQSSLFipsRequiredPropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("SFIPS", sslFipsRequiredValidator);
				// The peer name aliases are SSLPEERNAME and SPEER.
				var sslPeerNameValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQSSLPeerNamePropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_WMQ_SSL_PEER_NAME", sslPeerNameValidator);
				sslPeerNameValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQSSLPeerNamePropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("SSLPEERNAME", sslPeerNameValidator);
				sslPeerNameValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQSSLPeerNamePropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("SPEER", sslPeerNameValidator);
				// The XMSC_ key here is XMSC_WMQ_SSL_KEY_RESETCOUNT, with KEY_ in the middle,
				// while the aliases are SSLRESETCOUNT and SRC. A lookup by XMSC_WMQ_SSL_RESETCOUNT
				// finds nothing.
				var sslResetCountValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQSSLResetCountPropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_WMQ_SSL_KEY_RESETCOUNT", sslResetCountValidator);
				sslResetCountValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQSSLResetCountPropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("SSLRESETCOUNT", sslResetCountValidator);
				sslResetCountValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQSSLResetCountPropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("SRC", sslResetCountValidator);
				// The SSL socket factory gets only the instance built with 4, with no uppercase
				// aliases.
				var sslSocketFactoryValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQSSLSocketFactoryPropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_WMQ_SSL_SOCKET_FACTORY", sslSocketFactoryValidator);
				// The status refresh interval aliases are STATREFRESHINT and SRI.
				var statusRefreshIntervalValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQStatusRefreshIntervalPropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_WMQ_STATUS_REFRESH_INTERVAL", statusRefreshIntervalValidator);
				statusRefreshIntervalValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQStatusRefreshIntervalPropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("STATREFRESHINT", statusRefreshIntervalValidator);
				statusRefreshIntervalValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQStatusRefreshIntervalPropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("SRI", statusRefreshIntervalValidator);
				// The subscription store aliases are SUBSTORE and SS. SS is a whole key and does
				// not match SSUBS.
				var subscriptionStoreValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQSubscriptionStorePropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_WMQ_SUBSCRIPTION_STORE", subscriptionStoreValidator);
				subscriptionStoreValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQSubscriptionStorePropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("SUBSTORE", subscriptionStoreValidator);
				subscriptionStoreValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQSubscriptionStorePropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("SS", subscriptionStoreValidator);
				// The syncpoint-all-gets aliases are SYNCPOINTALLGETS and SPAG.
				var syncpointAllGetsValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQSyncpointAllGetsPropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_WMQ_SYNCPOINT_ALL_GETS", syncpointAllGetsValidator);
				syncpointAllGetsValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQSyncpointAllGetsPropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("SYNCPOINTALLGETS", syncpointAllGetsValidator);
				syncpointAllGetsValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQSyncpointAllGetsPropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("SPAG", syncpointAllGetsValidator);
				// The target client matching aliases are TARGCLIENTMATCHING and TCM; the long
				// alias drops the "ET" from "TARGET".
				var targetClientMatchingValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQTargetClientMatchingPropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_WMQ_TARGET_CLIENT_MATCHING", targetClientMatchingValidator);
				targetClientMatchingValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQTargetClientMatchingPropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("TARGCLIENTMATCHING", targetClientMatchingValidator);
				targetClientMatchingValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQTargetClientMatchingPropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("TCM", targetClientMatchingValidator);
				// The temporary model aliases are TEMPMODEL and TM.
				var temporaryModelValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQTemporaryModelPropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_WMQ_TEMPORARY_MODEL", temporaryModelValidator);
				temporaryModelValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQTemporaryModelPropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("TEMPMODEL", temporaryModelValidator);
				temporaryModelValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQTemporaryModelPropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("TM", temporaryModelValidator);
				// The temporary topic prefix and temporary queue prefix sit side by side, as TTP
				// and TQP, and TEMPTOPICPREFIX and TEMPQPREFIX.
				var tempTopicPrefixValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQTempTopicPrefixPropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_WMQ_TEMP_TOPIC_PREFIX", tempTopicPrefixValidator);
				tempTopicPrefixValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQTempTopicPrefixPropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("TEMPTOPICPREFIX", tempTopicPrefixValidator);
				tempTopicPrefixValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQTempTopicPrefixPropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("TTP", tempTopicPrefixValidator);
				// The temporary queue prefix validator follows the standard pattern with
				// TEMPQPREFIX and TQP.
				var tempQPrefixValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQTempQPrefixPropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_WMQ_TEMP_Q_PREFIX", tempQPrefixValidator);
				tempQPrefixValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQTempQPrefixPropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("TEMPQPREFIX", tempQPrefixValidator);
				tempQPrefixValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQTempQPrefixPropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("TQP", tempQPrefixValidator);
				// The connection mode validator is keyed by TRANSPORT and TRAN, not by a name
				// containing "MODE", so a search for the class name will not reveal its aliases.
				var conModeValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQConnectionModePropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_WMQ_CONNECTION_MODE", conModeValidator);
				conModeValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQConnectionModePropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("TRANSPORT", conModeValidator);
				conModeValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQConnectionModePropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("TRAN", conModeValidator);
				// The connection pooling aliases are USECONNPOOLING and UCP.
				var connectionPoolingValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQConnectionPoolingPropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_WMQ_USE_CONNECTION_POOLING", connectionPoolingValidator);
				connectionPoolingValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQConnectionPoolingPropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("USECONNPOOLING", connectionPoolingValidator);
				connectionPoolingValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQConnectionPoolingPropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("UCP", connectionPoolingValidator);
				// The instance built with 4 is keyed by the mixed-case wildcardFormat.
				// WILDCARDFORMAT and WCFMT follow the usual 1 and 2 pattern.
				var wildcardFormatValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQWildcardFormatPropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("wildcardFormat", wildcardFormatValidator);
				wildcardFormatValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQWildcardFormatPropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("WILDCARDFORMAT", wildcardFormatValidator);
				wildcardFormatValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQWildcardFormatPropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("WCFMT", wildcardFormatValidator);
				// The connection type name and connection type each get only the instance built
				// with 4, under their XMSC_ names.
				var connTypeNameValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQConnectionTypeNamePropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_CONNECTION_TYPE_NAME", connTypeNameValidator);
				var connTypeValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQConnectionTypePropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_CONNECTION_TYPE", connTypeValidator);
				// This put replaces the "validatePassword" string entered near the top, so
				// XMSC_PASSWORD ends up mapping to this instance. No uppercase alias is added.
				var passwordValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQPasswordPropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_PASSWORD", passwordValidator);
				// This put replaces the "validateUserID" string, so XMSC_USERID ends up mapping to
				// this instance. It also has no aliases.
				var userIdValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQUserIDPropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_USERID", userIdValidator);
				// The async exceptions long alias is the singular ASYNCEXCEPTION, while the XMSC_
				// name is plural. AEX is the short alias.
				var asyncExValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQAsyncExceptionsPropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_ASYNC_EXCEPTIONS", asyncExValidator);
				asyncExValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQAsyncExceptionsPropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("ASYNCEXCEPTION", asyncExValidator);
				asyncExValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQAsyncExceptionsPropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("AEX", asyncExValidator);
				// The reconnect options aliases are CLIENTRECONNECTOPTIONS and CROPT, built with
				// WMQClientReconnectionOptionsPropertyValidator.
				var clientReconnectOptionsValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQClientReconnectionOptionsPropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_WMQ_CLIENT_RECONNECT_OPTIONS", clientReconnectOptionsValidator);
				clientReconnectOptionsValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQClientReconnectionOptionsPropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("CLIENTRECONNECTOPTIONS", clientReconnectOptionsValidator);
				clientReconnectOptionsValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQClientReconnectionOptionsPropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("CROPT", clientReconnectOptionsValidator);
				// The reconnect timeout gets only the instance built with 4, with no uppercase
				// aliases, unlike the reconnect options just above.
				var clientReconnectTimeoutValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQClientReconnectionTimeoutPropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_WMQ_CLIENT_RECONNECT_TIMEOUT", clientReconnectTimeoutValidator);
				// The connection name list is the only property entered four times.
				// XMSC_WMQ_CONNECTION_NAME_LIST_INT gets the instance built with 4, and the plain
				// XMSC_WMQ_CONNECTION_NAME_LIST gets one built with 5, the only use of 5 in this
				// constructor.
				var connectionNameListValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQConnectionNameListPropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_WMQ_CONNECTION_NAME_LIST_INT", connectionNameListValidator);
				connectionNameListValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQConnectionNameListPropertyValidator(5);
				WMQConnectionFactory.propertyValidators.put("XMSC_WMQ_CONNECTION_NAME_LIST", connectionNameListValidator);
				// The long and short aliases CONNECTIONNAMELIST and CNLIST follow with 1 and 2, as
				// elsewhere.
				connectionNameListValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQConnectionNameListPropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("CONNECTIONNAMELIST", connectionNameListValidator);
				connectionNameListValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQConnectionNameListPropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("CNLIST", connectionNameListValidator);
				// The application name instances are held in applNameValidator but built from
				// WMQAppNamePropertyValidator. The aliases are APPLICATIONNAME and APPNAME.
				var applNameValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQAppNamePropertyValidator(4);
				WMQConnectionFactory.propertyValidators.put("XMSC_WMQ_APPNAME", applNameValidator);
				applNameValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQAppNamePropertyValidator(1);
				WMQConnectionFactory.propertyValidators.put("APPLICATIONNAME", applNameValidator);
				applNameValidator = new com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQAppNamePropertyValidator(2);
				WMQConnectionFactory.propertyValidators.put("APPNAME", applNameValidator);
				// Closes the trace pair opened inside this block. By this point every switch has
				// been read and every validator entered.
				if (Trace.isOn) {
					Trace.exit("com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "static()");
				}
			}
		// A second entry and exit pair runs after the block with nothing between the two, so with
		// tracing on, "static()" shows two entry/exit pairs: one around all the work and one
		// empty.
		if (Trace.isOn) {
			Trace.entry("com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "static()");
		}
		if (Trace.isOn) {
			Trace.exit("com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "static()");
		}
		}
	}
}
