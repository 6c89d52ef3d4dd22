/*
 * Holds the arguments of a private connection structure tagged "LCNO" and converts them to and
 * from a byte buffer. The buffer layout depends on the structure version (1 to 4) and on the
 * pointer size. The getFieldSizeV* helpers each build on the previous version's size, and
 * writeToBuffer and readFromBuffer walk the fields in that same order, so a change to any one of
 * the three must be made in the other two. Integer fields go through the environment's data
 * converter with optional byte swapping, string fields are written as fixed-width fields in the
 * given codepage, and pointer-sized slots are cleared on write and skipped on read. The version
 * field controls both sizing and serialization, and readFromBuffer replaces it with the value
 * found in the buffer.
 */
using System;
using com.ibm.mq.jmqi.@internal;
using com.ibm.mq.jmqi;
using com.ibm.msg.client.commonservices.trace;
using java.lang;

namespace com.ibm.mq.jmqi.system
{
    /// <summary>
    /// The option flags are single bits and combine with the | operator; lpiPrivOpt_HIDDEN is bit
    /// 31, so its literal needs unchecked to fit a signed int. getCurrentVersion always reports 4,
    /// while getVersion reports the version this instance will serialize.
    /// </summary>
    public class LpiPrivConnStruct : com.ibm.mq.jmqi.@internal.AbstractMqiStructure
	{
		internal const string copyright_notice = "Licensed Materials - (c) Copyright Example Corp. All Rights Reserved.";

		/// <summary>
		/// sccs info </summary>
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/system/LpiPrivConnStruct.java";

		/// <summary>
		/// Structure identifier for LPI Private Connection Arguments
		/// </summary>
		public const string lpiPrivConnSTRUCID = "LCNO";

		/// <summary>
		/// V1 - Initial version
		/// </summary>
		public const int lpiPrivConnVERSION1 = 1;

		/// <summary>
		/// V2 - Added for API message segmentation.
		/// </summary>
		public const int lpiPrivConnVERSION2 = 2;

		/// <summary>
		/// V3 - Added applType field
		/// </summary>
		public const int lpiPrivConnVERSION3 = 3;

		/// <summary>
		/// V4
		/// </summary>
		public const int lpiPrivConnVERSION4 = 4;

		/// <summary>
		/// Latest Version
		/// </summary>
		public const int lpiPrivConnVERSION = lpiPrivConnVERSION4;

		/// <summary>
		/// Denotes the connection is an internal connection, that is, one which
		///         will not cause the qmgr active count to be incremented and allow
		///       for stop q mgr quiesce to work.
		/// </summary>
		public const int lpiPrivOpt_INTERNAL = 0x00000001;

		/// <summary>
		/// SEGMENT NOCONVERT
		/// </summary>
		public const int lpiPrivOpt_SEGMENT_NOCONVERT = 0x2;

		/// <summary>
		/// TRUSTED
		/// </summary>
		public const int lpiPrivOpt_TRUSTED = 0x1 << 2;

		/// <summary>
		/// NO API EXITS
		/// </summary>
		public const int lpiPrivOpt_NO_API_EXITS = 0x1 << 3;

		/// <summary>
		/// Denotes the connection should not be the target of runaway thread detection.
		/// </summary>
		public const int lpiPrivOpt_NORUNAWAY = 0x1 << 4;

		/// <summary>
		/// Denotes the connection arises from a shutdown enabled execution state.
		/// </summary>
		public const int lpiPrivOpt_SHUTDOWN_ENABLED = 0x1 << 5;

		/// <summary>
		/// Denotes the connection should be allowed to remain active in the presence
		///         of a pending Stop Q mgr disconnect command.
		/// </summary>
		public const int lpiPrivOpt_ALLOW_PENDING_DISC = 0x1 << 6;

		/// <summary>
		/// Denotes the connection originated because an MQI call was issued.
		/// </summary>
		public const int lpiPrivOpt_RUNTIME = 0x1 << 7;

		/// <summary>
		/// Set runtime thread as being mover
		/// </summary>
		public const int lpiPrivOpt_MOVER = 0x1 << 8;

		/// <summary>
		/// Set runtime thread as being repository manager inquire subscribe
		/// </summary>
		public const int lpiPrivOpt_REPOS_SUBSCRIBE = 0x1 << 9;

		/// <summary>
		/// Perform a putTq by unique id
		/// </summary>
		public const int lpiPrivOpt_PUT_BY_UUID = 0x1 << 10;

		/// <summary>
		/// No cluster exit
		/// </summary>
		public const int lpiPrivOpt_NO_CLUSTER_EXIT = 0x1 << 11;

		/// <summary>
		/// Disable initation of cluster subscriptions on this thread.
		/// </summary>
		public const int lpiPrivOpt_NO_SUBSCRIBE = 0x1 << 12;

		/// <summary>
		/// Perform a putTq by Q-mgr offset and name, not just name
		/// </summary>
		public const int lpiPrivOpt_PUT_BY_OFFSET = 0x1 << 13;

		/// <summary>
		/// Presume abort
		/// </summary>
		public const int lpiPrivOpt_PRESUME_ABORT = 0x1 << 15;

		/// <summary>
		/// AS400 commitment control active
		/// </summary>
		public const int lpiPrivOpt_AS400CMTCTRLACTIVE = 0x10000;

		/// <summary>
		/// Indicates the rm is still creating this system object
		/// </summary>
		public const int lpiPrivOpt_CREATING = 0x1 << 17;

		/// <summary>
		/// Indicates that the API call requires stop quiesce only to be interrupted
		///         by stop force shutdown if the application indicates that it will
		///         detect and handle such a shutdown
		/// </summary>
		public const int lpiPrivOpt_ALLOW_CANCEL = 0x1 << 19;

		/// <summary>
		/// Indicates that a forced shutdown is to be ignored for non-early connections
		/// </summary>
		public const int lpiPrivOpt_IGNORE_FORCED_SHUTDOWN = 0x1 << 20;

		/// <summary>
		/// Indicates that shutdown initiation should not wait for quiesce to
		///        complete, caller will call back later to determine progress
		/// </summary>
		public const int lpiPrivOpt_QUIESCE_NOWAIT = 0x1 << 21;

		/// <summary>
		/// Indicates that this is an early connection
		/// </summary>
		public const int lpiPrivOpt_EARLY = 0x1 << 22;

		/// <summary>
		/// Indicates that this thread will share a connection with other
		///         trusted threads
		/// </summary>
		public const int lpiPrivOpt_TRUSTED_SHARED_HCONN = 0x1 << 23;

		/// <summary>
		/// Indicates that the connection is currently reconnecting
		/// </summary>
		public const int lpiPrivOpt_RECONNECTING = 0x1 << 24;

		/// <summary>
		/// Indicates that the connection is reconnectable
		/// </summary>
		public const int lpiPrivOpt_RECONNECTABLE = 0x1 << 25;

		/// <summary>
		/// Indicates that the connection comes from an SPI MQConnect
		/// </summary>
		public const int lpiPrivOpt_lpiSPIMQConnect = 0x1 << 26;

		/// <summary>
		/// Indicates that this connection is to be used for a cluster-receiver 
		///         channel instance.
		/// </summary>
		public const int lpiPrivOpt_CLUSRCVR_CHL = 0x1 << 27;

		/// <summary>
		/// Perform asynchronous (lazy) unit of work commit
		/// </summary>
		public const int lpiPrivOpt_ASYNC_COMMIT = 0x1 << 28;

		/// <summary>
		/// No event monitoring
		/// </summary>
		public const int lpiPrivOpt_NO_MONITORING = 0x1 << 29;

		/// <summary>
		/// Inhibit response to STOP CONN commands
		/// </summary>
		public const int lpiPrivOpt_INHIBIT_STOP_CONN = 0x1 << 30;

		/// <summary>
		/// Denotes the connection arises from a hidden execution state.
		/// </summary>
		public const int lpiPrivOpt_HIDDEN = unchecked((int)0x80000000);

		/// <summary>
		/// Default connection class value, which is also 
		///         "MQI_APPL" standard class.
		/// </summary>
		public const int lpiCONNECTION_CLASS_DEFAULT = 0;

		/// <summary>
		/// Server connection class
		/// </summary>
		public const int lpiCONNECTION_CLASS_SERVER = 1;

		/// <summary>
		/// Client connection class,  "MQI_CLIENT" class
		/// </summary>
		public const int lpiCONNECTION_CLASS_CLIENT = 2;

		/// <summary>
		/// No authentication token associated with the default class.
		/// </summary>
		public const int lpiAUTH_TOKEN_NULL = -1;

		/// <summary>
		/// Privileged connection types
		/// </summary>
		public const int lpiPrivType_UNIDENTIFIED = 0;
		/// <summary>
		/// Type codes run consecutively from 0. lpiPrivType_LAST repeats the highest code, 55, as a
		/// literal instead of referring to lpiPrivType_MQXR, so adding a type means updating both.
		/// </summary>
		public const int lpiPrivType_MQCONN = 1;
		public const int lpiPrivType_MQCONNX = 2;
		public const int lpiPrivType_AMQLDMPA = 3;
		public const int lpiPrivType_AMQLREPA = 4;
		public const int lpiPrivType_WRKMQM = 5;
		public const int lpiPrivType_ENDMQCSV = 6;
		public const int lpiPrivType_WRKMQMQST = 7;
		public const int lpiPrivType_CMD_SERVER = 8;
		public const int lpiPrivType_REMOTE_CMD_PROCESSOR = 9;
		public const int lpiPrivType_CHINIT = 10;
		public const int lpiPrivType_REPOSITORY = 11;
		public const int lpiPrivType_RUNMQSC = 12;
		public const int lpiPrivType_DEFERRED_MSG = 13;
		public const int lpiPrivType_OAM = 14;
		public const int lpiPrivType_BROWSE_MARK_SCANNER = 15;
		public const int lpiPrivType_NAMELIST_CACHE = 16;
		public const int lpiPrivType_STATISTICS_COLLECTOR = 17;
		public const int lpiPrivType_ENDMQM = 18;
		public const int lpiPrivType_PUBSUB_INITIATOR = 19;
		public const int lpiPrivType_CONTENT_FILTERING = 20;
		public const int lpiPrivType_ANCILLARY_PROCESS_START = 21;
		public const int lpiPrivType_ANCILLARY_PROCESS_STOP = 22;
		public const int lpiPrivType_RECONCILE_DURABLE_SUBS = 23;
		public const int lpiPrivType_CONN_AUTH_EVENT = 24;
		public const int lpiPrivType_START_STOP_EVENT = 25;
		public const int lpiPrivType_PUT_QMGR_MSG = 26;
		public const int lpiPrivType_CLEANUP_MANAGED_DESTS = 27;
		public const int lpiPrivType_Q_DELETION = 28;
		public const int lpiPrivType_EXPIRER = 29;
		public const int lpiPrivType_LOGGER_EVENT = 30;
		public const int lpiPrivType_RESTORE_RETAINED_PUBS = 31;
		public const int lpiPrivType_POST_INIT_SETUP = 32;
		public const int lpiPrivType_CREATE_DEFAULT_OBJS = 33;
		public const int lpiPrivType_DISTRIBUTED_PUBSUB = 34;
		public const int lpiPrivType_PUBSUB_CONTROLLER = 35;
		public const int lpiPrivType_MOVER = 36;
		public const int lpiPrivType_JMQI = 37;
		public const int lpiPrivType_PUBSUB_WORKER = 38;
		public const int lpiPrivType_MIGRATE_WMB_PUBSUB = 39;
		public const int lpiPrivType_PUBSUB_RESTARTABLE = 40;
		public const int lpiPrivType_DISTRIBUTED_PUBSUB_CMD = 41;
		public const int lpiPrivType_DISTRIBUTED_PUBSUB_FAN = 42;
		public const int lpiPrivType_DISTRIBUTED_PUBSUB_PUB = 43;
		public const int lpiPrivType_MULTICAST = 44;
		public const int lpiPrivType_DSPMQFLS = 45;
		public const int lpiPrivType_RCDMQIMG = 46;
		public const int lpiPrivType_RCRMQOBJ = 47;
		public const int lpiPrivType_DSPMQCSV = 48;
		public const int lpiPrivType_DMPMQAUT = 49;
		public const int lpiPrivType_SETMQAUT = 50;
		public const int lpiPrivType_DSPMQAUT = 51;
		public const int lpiPrivType_AMQZSLF0 = 52;

		public const int lpiPrivType_RSVMQTRN = 53;

		public const int lpiPrivType_DSPMQTRN = 54;

		public const int lpiPrivType_MQXR = 55;

		/// <summary>
		/// Last &quot;Privileged Connection Type&quot; in use
		/// </summary>
		public const int lpiPrivType_LAST = 55;

		/// <summary>
		/// Default options for a non-public connection
		/// <pre>
		/// <code>LPI_PRIVOPT_CLUSRCVR_CHL</code> is not set here; consider adding
		///        this to your options as appropriate.
		/// </pre>
		/// </summary>
		public const int lpiPrivOpt_DEFAULT = lpiPrivOpt_RUNTIME | lpiPrivOpt_NO_MONITORING;

		/// <summary>
		/// Size of the structure encompassing just the version 1 fields
		/// </summary>
		public const int lpiPrivConnStruct_LENGTH_1_32BIT = 128;

		/// <summary>
		/// Size of the structure encompassing just the version 1 fields
		/// </summary>
		public const int lpiPrivConnStruct_LENGTH_1_64BIT = 144;

		/// <summary>
		/// Each version has three lengths, for 4-, 8- and 16-byte pointers, because the
		/// pointer-sized slots and the padding the size methods add both depend on ptrSize.
		/// </summary>
		public const int lpiPrivConnStruct_LENGTH_1_128BIT = 176;

		/// <summary>
		/// Size of the structure encompassing just the version 2 fields
		/// </summary>
		public const int lpiPrivConnStruct_LENGTH_2_32BIT = 160;
		/// <summary>
		/// Version 2 adds 32 bytes at 32-bit (three 4-byte slots, 4 for cmdLevel, 16 for
		/// subCmdLevel) over version 1's 128, which gives 160.
		/// </summary>
		public const int lpiPrivConnStruct_LENGTH_2_64BIT = 192;
		public const int lpiPrivConnStruct_LENGTH_2_128BIT = 256;

		/// <summary>
		/// Size of the structure encompassing just the version 3 fields
		/// </summary>
		public const int lpiPrivConnStruct_LENGTH_3_32BIT = 168;
		/// <summary>
		/// Version 3 adds the 4-byte applType, padding and one pointer slot to the version 2
		/// fields.
		/// </summary>
		public const int lpiPrivConnStruct_LENGTH_3_64BIT = 200;
		public const int lpiPrivConnStruct_LENGTH_3_128BIT = 272;

		/// <summary>
		/// Size of the structure encompassing just the version 4 fields
		/// </summary>
		public const int lpiPrivConnStruct_LENGTH_4_32BIT = 172;
		/// <summary>
		/// Version 4 adds exactly one pointer slot over version 3: 168 + 4 = 172, 200 + 8 = 208,
		/// 272 + 16 = 288.
		/// </summary>
		public const int lpiPrivConnStruct_LENGTH_4_64BIT = 208;
		public const int lpiPrivConnStruct_LENGTH_4_128BIT = 288;

		/// <summary>
		/// Size of this version of the structure
		/// </summary>

		public const int lpiPrivConnStruct_CURRENT_LENGTH_32BIT = lpiPrivConnStruct_LENGTH_4_32BIT;
		/// <summary>
		/// getSize computes sizes from the field widths and does not read these constants, so they
		/// must be kept in step with the getFieldSizeV* arithmetic by hand.
		/// </summary>
		public const int lpiPrivConnStruct_CURRENT_LENGTH_64BIT = lpiPrivConnStruct_LENGTH_4_64BIT;
		public const int lpiPrivConnStruct_CURRENT_LENGTH_128BIT = lpiPrivConnStruct_LENGTH_4_128BIT;

		/// <summary>
		/// Byte widths of the fixed fields. Pointer-sized fields have no constant because their
		/// width is the ptrSize passed in at each call.
		/// </summary>
		private const int SIZEOF_STRUC_ID = 4;
		private const int SIZEOF_VERSION = 4;
		private const int SIZEOF_OPTIONS = 4;
		private const int SIZEOF_CONNECTION_CLASS = 4;
		private const int SIZEOF_AUTH_TOKEN = 4;

		/// <summary>
		/// The uuid and cluster strings always occupy 48 bytes in the buffer, whatever the length
		/// of the string.
		/// </summary>
		private const int SIZEOF_UUID = 48;
		private const int SIZEOF_CLUSTER = 48;
		private const int SIZEOF_QM_OFFSET = 4;
		private const int SIZEOF_CMD_LEVEL = 4;
		/// <summary>
		/// Holds four 4-byte integers, matching the four-step loops in writeToBuffer and
		/// readFromBuffer.
		/// </summary>
		private const int SIZEOF_SUB_CMD_LEVEL = 16;
		private const int SIZEOF_APPL_TYPE = 4;

        /// <summary>
        /// Selects both the size and the blocks that are written or read. The constructor sets it
        /// to 4, and readFromBuffer overwrites it from the buffer.
        /// </summary>
        private int version;
        /// <summary>
        /// Bit mask of lpiPrivOpt_ flags.
        /// </summary>
        private int options;
        private int connectionClass;
        /// <summary>
        /// lpiAUTH_TOKEN_NULL (-1) by default.
        /// </summary>
        private int authToken;

        private string uuid;
        private string cluster;
        /// <summary>
        /// Serialized as a 4-byte integer between the two pointer slots of the version 1 block.
        /// </summary>
        private int qmOffset;
        private int cmdLevel;
        /// <summary>
        /// Both serialization methods index elements 0 to 3, so this array must always have at
        /// least four elements.
        /// </summary>
        private int[] subCmdLevel;
        /// <summary>
        /// Serialized only when version is 3 or higher.
        /// </summary>
        private int applType;

/// <summary>
/// Runs once when the type is first used and records the sccsid in trace if tracing is on.
/// </summary>
static LpiPrivConnStruct()
{
  if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
    com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.system.LpiPrivConnStruct", "static", "SCCS id", sccsid);
}

/// <summary>
/// Adds one padding step after the version 2 fields because writeToBuffer emits that padding only
/// when version is exactly 2. Version 3 and later continue with applType instead, so getSizeV3
/// leaves it out.
/// </summary>
public static int getSizeV2(JmqiEnvironment env, int ptrSize)
{
  int size = getFieldSizeV2(env, ptrSize);

  size += com.ibm.mq.jmqi.@internal.JmqiTools.padding(ptrSize, lpiPrivType_UNIDENTIFIED, SIZEOF_QM_OFFSET, lpiPrivType_RUNMQSC);

  return size;
}

/// <summary>
/// Adds no trailing padding: the padding after applType is already counted in getFieldSizeV3.
/// </summary>
public static int getSizeV3(JmqiEnvironment env, int ptrSize)
{
  int size = getFieldSizeV3(env, ptrSize);

  return size;
}

/// <summary>
/// Version 4 has no extra trailing padding beyond its final pointer slot.
/// </summary>
public static int getSizeV4(JmqiEnvironment env, int ptrSize)
{
  int size = getFieldSizeV4(env, ptrSize);

  return size;
}

/// <summary>
/// Version 1 ends on a pointer slot, so its field size is also its full size.
/// </summary>
public static int getSizeV1(JmqiEnvironment env, int ptrSize)
{
  int size = getFieldSizeV1(env, ptrSize);

  return size;
}

/// <summary>
/// The codepage does not change the size, because every string field has a fixed width.
/// </summary>
public override int getRequiredBufferSize(int ptrSize, JmqiCodepage cp)
{
  int size = getSize(env, version, ptrSize);

  return size;
}

/// <summary>
/// Extends the version 1 size with three pointer slots, cmdLevel and subCmdLevel; with ptrSize 4
/// that is 128 + 12 + 4 + 16 = 160.
/// </summary>
private static int getFieldSizeV2(JmqiEnvironment env, int ptrSize)
{
  int size = getFieldSizeV1(env, ptrSize);

  size += ptrSize;
  size += ptrSize;
  size += ptrSize;

  size += SIZEOF_CMD_LEVEL;
  size += SIZEOF_SUB_CMD_LEVEL;

  return size;
}

/// <summary>
/// The padding call here uses different arguments from the other padding steps, mirroring the same
/// call in writeToBuffer and readFromBuffer after applType.
/// </summary>
private static int getFieldSizeV3(JmqiEnvironment env, int ptrSize)
{
  int size = getFieldSizeV2(env, ptrSize);
  size += SIZEOF_APPL_TYPE;

  size += com.ibm.mq.jmqi.@internal.JmqiTools.padding(ptrSize, 0, 0, 8);

  size += ptrSize;

  return size;
}

/// <summary>
/// Only one pointer slot separates version 4 from version 3.
/// </summary>
private static int getFieldSizeV4(JmqiEnvironment env, int ptrSize)
{
  int size = getFieldSizeV3(env, ptrSize);
  size += ptrSize;

  return size;
}

/// <summary>
/// Sums the version 1 layout in the order writeToBuffer writes it: id, version, options, connection
/// class, auth token, uuid, cluster, padding, pointer, qmOffset, padding, pointer. With ptrSize 4
/// and both padding calls returning 0, this is 20 + 48 + 48 + 4 + 4 + 4 = 128, which equals
/// lpiPrivConnStruct_LENGTH_1_32BIT.
/// </summary>
private static int getFieldSizeV1(JmqiEnvironment env, int ptrSize)
{
  int size = 0;

  size += SIZEOF_STRUC_ID;
  size += SIZEOF_VERSION;
  size += SIZEOF_OPTIONS;
  size += SIZEOF_CONNECTION_CLASS;
  size += SIZEOF_AUTH_TOKEN;

  size += SIZEOF_UUID;
  size += SIZEOF_CLUSTER;
  // The same padding call appears before each of the two version 1 pointer slots here and in both
  // serialization methods, so the offsets line up.
  size += com.ibm.mq.jmqi.@internal.JmqiTools.padding(ptrSize, lpiPrivType_UNIDENTIFIED, SIZEOF_QM_OFFSET, lpiPrivType_RUNMQSC);
  size += ptrSize;

  size += SIZEOF_QM_OFFSET;
  size += com.ibm.mq.jmqi.@internal.JmqiTools.padding(ptrSize, lpiPrivType_UNIDENTIFIED, SIZEOF_QM_OFFSET, lpiPrivType_RUNMQSC);
  size += ptrSize;

  return size;
}

/// <summary>
/// Maps the version to its size method. Any value other than 1 to 4 throws a JmqiException with
/// MQCC_FAILED and reason 6128, and this is where a bad value given to setVersion first fails.
/// </summary>
public static int getSize(JmqiEnvironment env, int version, int ptrSize)
{
  int size;
  switch (version)
  {

  case lpiPrivConnVERSION1:
    size = getSizeV1(env, ptrSize);
    break;

  case lpiPrivConnVERSION2:
    size = getSizeV2(env, ptrSize);
    break;

  case lpiPrivConnVERSION3:
    size = getSizeV3(env, ptrSize);
    break;

  case lpiPrivConnVERSION4:
    size = getSizeV4(env, ptrSize);
    break;

  default:
    JmqiException x = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.MQConstants.MQCC_FAILED, 6128, null);
    throw x;

  }

  return size;
}

/// <summary>
/// Does not validate the value; it changes which blocks writeToBuffer and readFromBuffer handle and
/// which size getSize returns.
/// </summary>
public override void setVersion(int version)
{
  if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
    com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.system.LpiPrivConnStruct", "setVersion(int)", "setter", Integer.valueOf(version));

  this.version = version;
}

/// <summary>
/// The options are decoded to text only while tracing is on, so the decoding costs nothing
/// otherwise.
/// </summary>
public virtual int getOptions()
{
  if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
  {
    // Passes the prefix shared by the option flag constants defined above.
    string optionsInString = decodeOptions(options, "lpiPrivOpt_");
    com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.system.LpiPrivConnStruct", "getOptions()", "getter", java.lang.String.format("%d (0x%x) - %s", new object[]{Integer.valueOf(options), Integer.valueOf(options), optionsInString}));
  }

  return options;
}

/// <summary>
/// Sets version 4 defaults before tracing entry. The options start as lpiPrivOpt_DEFAULT, which is
/// RUNTIME (0x80) | NO_MONITORING (0x20000000) = 0x20000080.
/// </summary>
protected internal LpiPrivConnStruct(JmqiEnvironment env) : base(env)
{
  this.version = lpiPrivConnVERSION4;
  this.options = lpiPrivOpt_DEFAULT;
  this.connectionClass = lpiCONNECTION_CLASS_DEFAULT;
  this.authToken = lpiAUTH_TOKEN_NULL;

  this.uuid = "";
  this.cluster = "";
  this.qmOffset = 0;
  // cmdLevel starts at -1 and subCmdLevel at four zeros. Each instance gets its own new array, so
  // instances never share it.
  this.cmdLevel = -1;
  this.subCmdLevel = (new int[]{0, 0, 0, 0});
  this.applType = 0;

  if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
    com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.system.LpiPrivConnStruct", "<init>(JmqiEnvironment)", new object[]{env});

  if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
    com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.system.LpiPrivConnStruct", "<init>(JmqiEnvironment)");
}

/// <summary>
/// Writes the structure at offset and returns the offset just past it. For versions 1 to 4 the
/// steps match getFieldSizeV*, so the returned value minus offset equals getSize(env, version,
/// ptrSize). The caller must supply that many bytes from offset.
/// </summary>
public override int writeToBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
{
  bool swapBytes = swap;
  if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
    com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.system.LpiPrivConnStruct", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new object[]{buffer, Integer.valueOf(offset), Integer.valueOf(ptrSize), java.lang.Boolean.valueOf(swapBytes), cp, tls});

  int currOffset = offset;

  // env must be a JmqiSystemEnvironment, otherwise this cast throws InvalidCastException.
  com.ibm.mq.jmqi.@internal.JmqiDC dc = ((JmqiSystemEnvironment) env).getDC();

  // The structure id is converted through the codepage into a 4-byte field, so readFromBuffer can
  // compare it after converting back.
  dc.writeMQField(lpiPrivConnSTRUCID, buffer, currOffset, SIZEOF_STRUC_ID, cp, tls);
  currOffset += SIZEOF_STRUC_ID;
  // Each integer is byte-swapped when swapBytes is true, so the reader must pass the same swap
  // setting.
  dc.writeI32(version, buffer, currOffset, swapBytes);
  currOffset += SIZEOF_VERSION;
  dc.writeI32(options, buffer, currOffset, swapBytes);
  currOffset += SIZEOF_OPTIONS;
  dc.writeI32(connectionClass, buffer, currOffset, swapBytes);
  currOffset += SIZEOF_CONNECTION_CLASS;
  dc.writeI32(authToken, buffer, currOffset, swapBytes);
  currOffset += SIZEOF_AUTH_TOKEN;

  dc.writeMQField(uuid, buffer, currOffset, SIZEOF_UUID, cp, tls);
  currOffset += SIZEOF_UUID;
  dc.writeMQField(cluster, buffer, currOffset, SIZEOF_CLUSTER, cp, tls);
  currOffset += SIZEOF_CLUSTER;
  // Padding and the pointer slot that follows are cleared rather than filled; no field of this
  // object is stored in pointer slots.
  int hstructFill = com.ibm.mq.jmqi.@internal.JmqiTools.padding(ptrSize, lpiPrivType_UNIDENTIFIED, SIZEOF_QM_OFFSET, lpiPrivType_RUNMQSC);
  dc.clear(buffer, currOffset, hstructFill);
  currOffset += hstructFill;
  dc.clear(buffer, currOffset, ptrSize);
  currOffset += ptrSize;

  dc.writeI32(qmOffset, buffer, currOffset, swapBytes);
  currOffset += SIZEOF_QM_OFFSET;

  hstructFill = com.ibm.mq.jmqi.@internal.JmqiTools.padding(ptrSize, lpiPrivType_UNIDENTIFIED, SIZEOF_QM_OFFSET, lpiPrivType_RUNMQSC);
  dc.clear(buffer, currOffset, hstructFill);
  currOffset += hstructFill;
  dc.clear(buffer, currOffset, ptrSize);
  currOffset += ptrSize;

  // The checks use >= so each later version also contains every earlier version's block, in order.
  if (version >= lpiPrivConnVERSION2)
  {

    dc.clear(buffer, currOffset, ptrSize);
    currOffset += ptrSize;
    dc.clear(buffer, currOffset, ptrSize);
    currOffset += ptrSize;
    dc.clear(buffer, currOffset, ptrSize);
    currOffset += ptrSize;

    dc.writeI32(cmdLevel, buffer, currOffset, swapBytes);
    currOffset += SIZEOF_CMD_LEVEL;

    // Each element is written at a 4-byte step from the same start, then the offset advances once
    // by the full 16 bytes.
    for (int i = 0; i < 4; ++i)
      dc.writeI32(subCmdLevel[i], buffer, currOffset + (4 * i), swapBytes);
    currOffset += SIZEOF_SUB_CMD_LEVEL;

    // Only an exact version 2 gets this trailing padding, matching getSizeV2; in version 3 and
    // later, applType follows directly.
    if (version == lpiPrivConnVERSION2)
    {
      hstructFill = com.ibm.mq.jmqi.@internal.JmqiTools.padding(ptrSize, lpiPrivType_UNIDENTIFIED, SIZEOF_QM_OFFSET, lpiPrivType_RUNMQSC);
      dc.clear(buffer, currOffset, hstructFill);
      currOffset += hstructFill;
    }
  }

  // The version 3 block is applType, padding computed with (ptrSize, 0, 0, 8), then one cleared
  // pointer slot.
  if (version >= lpiPrivConnVERSION3)
  {

    dc.writeI32(applType, buffer, currOffset, swapBytes);
    currOffset += SIZEOF_APPL_TYPE;

    hstructFill = com.ibm.mq.jmqi.@internal.JmqiTools.padding(ptrSize, 0, 0, 8);
    dc.clear(buffer, currOffset, hstructFill);
    currOffset += hstructFill;

    dc.clear(buffer, currOffset, ptrSize);
    currOffset += ptrSize;
  }

  // Version 4 adds only one cleared pointer slot.
  if (version >= lpiPrivConnVERSION4)
  {
    dc.clear(buffer, currOffset, ptrSize);
    currOffset += ptrSize;
  }

  if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
    com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.system.LpiPrivConnStruct", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", Integer.valueOf(currOffset));

  return currOffset;
}

/// <summary>
/// Checks the structure id, then overwrites this object's fields from the buffer, and returns the
/// offset just past the structure.
/// </summary>
public override int readFromBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
{
  bool swapBytes = swap;
  if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
    com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.system.LpiPrivConnStruct", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new object[]{buffer, Integer.valueOf(offset), Integer.valueOf(ptrSize), java.lang.Boolean.valueOf(swapBytes), cp, tls});

  int currOffset = offset;

  com.ibm.mq.jmqi.@internal.JmqiDC dc = ((JmqiSystemEnvironment) env).getDC();

  // Reads the id through the codepage. A mismatch throws JmqiException reason 6107 before any
  // field of this object is changed.
  string inStrucId = dc.readMQField(buffer, currOffset, SIZEOF_STRUC_ID, cp, tls);
  if (!(inStrucId.Equals(lpiPrivConnSTRUCID)))
  {
    JmqiException x = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.MQConstants.MQCC_FAILED, 6107, null);
    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
      com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jmqi.system.LpiPrivConnStruct", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", x);
    throw x;
  }
  currOffset += SIZEOF_STRUC_ID;

  // The version read here, not the version previously set, decides which later blocks are parsed.
  version = dc.readI32(buffer, currOffset, swapBytes);
  currOffset += SIZEOF_VERSION;
  options = dc.readI32(buffer, currOffset, swapBytes);
  currOffset += SIZEOF_OPTIONS;
  connectionClass = dc.readI32(buffer, currOffset, swapBytes);
  currOffset += SIZEOF_CONNECTION_CLASS;
  authToken = dc.readI32(buffer, currOffset, swapBytes);
  currOffset += SIZEOF_AUTH_TOKEN;

  uuid = dc.readMQField(buffer, currOffset, SIZEOF_UUID, cp, tls);
  currOffset += SIZEOF_UUID;
  cluster = dc.readMQField(buffer, currOffset, SIZEOF_CLUSTER, cp, tls);
  currOffset += SIZEOF_CLUSTER;
  // Padding and pointer slots are skipped without reading, so their contents in the buffer have no
  // effect.
  int hstructFill = com.ibm.mq.jmqi.@internal.JmqiTools.padding(ptrSize, lpiPrivType_UNIDENTIFIED, SIZEOF_QM_OFFSET, lpiPrivType_RUNMQSC);
  currOffset += hstructFill;
  currOffset += ptrSize;

  qmOffset = dc.readI32(buffer, currOffset, swapBytes);
  currOffset += SIZEOF_QM_OFFSET;

  hstructFill = com.ibm.mq.jmqi.@internal.JmqiTools.padding(ptrSize, lpiPrivType_UNIDENTIFIED, SIZEOF_QM_OFFSET, lpiPrivType_RUNMQSC);
  currOffset += hstructFill;
  currOffset += ptrSize;

  if (version >= lpiPrivConnVERSION2)
  {

    currOffset += ptrSize;
    currOffset += ptrSize;
    currOffset += ptrSize;

    cmdLevel = dc.readI32(buffer, currOffset, swapBytes);
    currOffset += SIZEOF_CMD_LEVEL;

    // Reads into the existing subCmdLevel array in place, so an array supplied through
    // setSubCmdLevel is filled by this call.
    for (int i = 0; i < 4; ++i)
      subCmdLevel[i] = dc.readI32(buffer, currOffset + (4 * i), swapBytes);
    currOffset += SIZEOF_SUB_CMD_LEVEL;

    // Skipping this padding only for an exact version 2 keeps the offsets matched with
    // writeToBuffer.
    if (version == lpiPrivConnVERSION2)
    {
      hstructFill = com.ibm.mq.jmqi.@internal.JmqiTools.padding(ptrSize, lpiPrivType_UNIDENTIFIED, SIZEOF_QM_OFFSET, lpiPrivType_RUNMQSC);
      currOffset += hstructFill;
    }
  }

  if (version >= lpiPrivConnVERSION3)
  {

    applType = dc.readI32(buffer, currOffset, swapBytes);
    currOffset += SIZEOF_APPL_TYPE;

    hstructFill = com.ibm.mq.jmqi.@internal.JmqiTools.padding(ptrSize, 0, 0, 8);
    currOffset += hstructFill;

    currOffset += ptrSize;
  }

  if (version >= lpiPrivConnVERSION4)
  {
    currOffset += ptrSize;
  }

  if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
    com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.system.LpiPrivConnStruct", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", Integer.valueOf(currOffset));

  return currOffset;
}

/// <summary>
/// Stores the mask as given; no flag combination is checked.
/// </summary>
public virtual void setOptions(int options)
{
  if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
  {
    string optionsInString = decodeOptions(options, "lpiPrivOpt_");
    com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.system.LpiPrivConnStruct", "setOptions(int)", "setter", java.lang.String.format("%d (0x%x) - %s", new object[]{Integer.valueOf(options), Integer.valueOf(options), optionsInString}));
  }

  this.options = options;
}

public virtual int getQmOffset()
{
  if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
    com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.system.LpiPrivConnStruct", "getQmOffset()", "getter", Integer.valueOf(qmOffset));

  return qmOffset;
}

public virtual void setQmOffset(int qmOffset)
{
  if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
    com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.system.LpiPrivConnStruct", "setQmOffset(int)", "setter", Integer.valueOf(qmOffset));

  this.qmOffset = qmOffset;
}

/// <summary>
/// Returns the latest version this class supports, regardless of the instance's own version.
/// </summary>
public override int getCurrentVersion()
{
  if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
    com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.system.LpiPrivConnStruct", "getCurrentVersion()", "getter", Integer.valueOf(lpiPrivConnVERSION));

  return lpiPrivConnVERSION;
}

/// <summary>
/// Uses the instance's current version, so it throws for the same out-of-range versions that the
/// static getSize does.
/// </summary>
public override int getSize(int ptrSize)
{
  if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
    com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.system.LpiPrivConnStruct", "getSize(int)", new object[]{Integer.valueOf(ptrSize)});

  int size = getSize(env, version, ptrSize);

  if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
    com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.system.LpiPrivConnStruct", "getSize(int)", Integer.valueOf(size));

  return size;
}

public override int getVersion()
{
  if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
    com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.system.LpiPrivConnStruct", "getVersion()", "getter", Integer.valueOf(version));

  return version;
}

public virtual int getConnectionClass()
{
  if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
    com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.system.LpiPrivConnStruct", "getConnectionClass()", "getter", Integer.valueOf(connectionClass));

  return connectionClass;
}

public virtual void setConnectionClass(int connectionClass)
{
  if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
    com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.system.LpiPrivConnStruct", "setConnectionClass(int)", "setter", Integer.valueOf(connectionClass));

  this.connectionClass = connectionClass;
}

public virtual int getAuthToken()
{
  if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
    com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.system.LpiPrivConnStruct", "getAuthToken()", "getter", Integer.valueOf(authToken));

  return authToken;
}

public virtual void setAuthToken(int authToken)
{
  if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
    com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.system.LpiPrivConnStruct", "setAuthToken(int)", "setter", Integer.valueOf(authToken));

  this.authToken = authToken;
}

public virtual string getUuid()
{
  if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
    com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.system.LpiPrivConnStruct", "getUuid()", "getter", uuid);

  return uuid;
}

public virtual void setUuid(string uuid)
{
  if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
    com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.system.LpiPrivConnStruct", "setUuid(String)", "setter", uuid);

  this.uuid = uuid;
}

public virtual string getCluster()
{
  if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
    com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.system.LpiPrivConnStruct", "getCluster()", "getter", cluster);

  return cluster;
}

public virtual void setCluster(string cluster)
{
  if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
    com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.system.LpiPrivConnStruct", "setCluster(String)", "setter", cluster);

  this.cluster = cluster;
}

public virtual int getCmdLevel()
{
  if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
    com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.system.LpiPrivConnStruct", "getCmdLevel()", "getter", Integer.valueOf(cmdLevel));

  return cmdLevel;
}

public virtual void setCmdLevel(int cmdLevel)
{
  if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
    com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.system.LpiPrivConnStruct", "setCmdLevel(int)", "setter", Integer.valueOf(cmdLevel));

  this.cmdLevel = cmdLevel;
}

/// <summary>
/// Returns the stored array itself, so changes a caller makes to it alter what writeToBuffer
/// writes.
/// </summary>
public virtual int[] getSubCmdLevel()
{
  if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
    com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.system.LpiPrivConnStruct", "getSubCmdLevel()", "getter", subCmdLevel);

  return subCmdLevel;
}

/// <summary>
/// Stores the caller's array reference, which must hold at least four elements for both
/// serialization methods.
/// </summary>
public virtual void setSubCmdLevel(int[] subCmdLevel)
{
  if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
    com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.system.LpiPrivConnStruct", "setSubCmdLevel(int [ ])", "setter", subCmdLevel);

  this.subCmdLevel = subCmdLevel;
}

public virtual int getApplType()
{
  if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
    com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.system.LpiPrivConnStruct", "getApplType()", "getter", Integer.valueOf(applType));

  return applType;
}

public virtual void setApplType(int applType)
{
  if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
    com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.system.LpiPrivConnStruct", "setApplType(int)", "setter", Integer.valueOf(applType));

  this.applType = applType;
}

/// <summary>
/// Lists every serialized field except the structure id, and gives options both as a number and as
/// decoded flag names.
/// </summary>
public override void addFieldsToFormatter(com.ibm.mq.jmqi.@internal.JmqiStructureFormatter fmt)
{
  fmt.add("version", version);
  fmt.add("options", options);
  string optionsInString = decodeOptions(options, "lpiPrivOpt_");
  fmt.add("option flags", optionsInString);
  fmt.add("connectionClass", connectionClass);
  fmt.add("authToken", authToken);
  fmt.add("uuid", uuid);
  fmt.add("cluster", cluster);
  fmt.add("qmOffset", qmOffset);
  fmt.add("cmdLevel", cmdLevel);
  fmt.add("subCmdLevel", subCmdLevel);
  fmt.add("applType", applType);
}

/// <summary>
/// Delegates to getQmOffset, so with tracing on the value is recorded twice.
/// </summary>
[Obsolete]
public virtual int getQMOffset()
{
  int offset = getQmOffset();
  if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
    com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.system.LpiPrivConnStruct", "getQMOffset()", "getter", Integer.valueOf(offset));

  return offset;
}

/// <summary>
/// Delegates to setQmOffset, so with tracing on the value is recorded twice.
/// </summary>
[Obsolete]
public virtual void setQMOffset(int offset)
{
  if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
    com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.system.LpiPrivConnStruct", "setQMOffset(int)", "setter", Integer.valueOf(offset));

  setQmOffset(offset);
}
	}
}
