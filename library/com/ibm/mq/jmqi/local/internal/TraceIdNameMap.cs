/*
 * Builds the fixed table that turns a numeric native function id into the name written in trace
 * output. TraceNames holds one instance in a static field. Its getName looks an id up and appends
 * "()", and for an id with no entry it builds an unrecognisedTracepoint_ name instead.
 * NativeTraceHandler passes every funcID it gets from the native layer through that lookup, so
 * each entry, exit, data and ffst record is labelled from this table. The map is filled only by
 * the constructor, and TraceNames only reads from it.
 */
using System;
using System.Runtime.Serialization;

namespace com.ibm.mq.jmqi.local.@internal
{
	using java.lang;

	/// <summary>
	/// Lookup table from native function id to native entry-point name, filled once at
	/// construction.
	/// </summary>
	[Serializable]
	internal sealed class TraceIdNameMap : java.util.HashMap
	{
		/// <summary>
		/// Fixed serial version id that goes with the Serializable marking. Lookups never read it,
		/// so it matters only when the map is serialised.
		/// </summary>
		private const long serialVersionUID = -2006874936947931042L;

		/// <summary>
		/// Keys are boxed with Integer.valueOf, the same form TraceNames.getName builds for its
		/// lookup. A key added as another numeric type would not equal that Integer and would never
		/// be found.
		/// </summary>
		internal TraceIdNameMap()
		{
			// Id 0 maps to a placeholder name rather than a native call.
			put(Integer.valueOf(0), "jmtDUMMY");
			// Ids 1 to 33 run without gaps. For example, funcID 5 is traced as
			// Java_com_ibm_mq_jmqi_local_internal_base_Native_MQGET() once getName appends the
			// brackets.
			put(Integer.valueOf(1), "Java_com_ibm_mq_jmqi_local_internal_base_Native_MQBACK");
			put(Integer.valueOf(2), "Java_com_ibm_mq_jmqi_local_internal_base_Native_MQCLOSE");
			put(Integer.valueOf(3), "Java_com_ibm_mq_jmqi_local_internal_base_Native_MQCMIT");
			put(Integer.valueOf(4), "Java_com_ibm_mq_jmqi_local_internal_base_Native_MQDISC");
			put(Integer.valueOf(5), "Java_com_ibm_mq_jmqi_local_internal_base_Native_MQGET");
			put(Integer.valueOf(6), "Java_com_ibm_mq_jmqi_local_internal_base_Native_MQINQ");
			put(Integer.valueOf(7), "Java_com_ibm_mq_jmqi_local_internal_base_Native_MQOPEN");
			put(Integer.valueOf(8), "Java_com_ibm_mq_jmqi_local_internal_base_Native_MQPUT");
			put(Integer.valueOf(9), "Java_com_ibm_mq_jmqi_local_internal_base_Native_MQPUT1");
			put(Integer.valueOf(10), "Java_com_ibm_mq_jmqi_local_internal_base_Native_MQSET");
			put(Integer.valueOf(11), "Java_com_ibm_mq_jmqi_local_internal_base_Native_MQCONNX");
			put(Integer.valueOf(12), "Java_com_ibm_mq_jmqi_local_internal_base_Native_MQBEGIN");
			put(Integer.valueOf(13), "Java_com_ibm_mq_jmqi_local_internal_base_Native_MQCONN");
			put(Integer.valueOf(14), "Java_com_ibm_mq_jmqi_local_internal_base_Native_spiConnect");
			put(Integer.valueOf(15), "Java_com_ibm_mq_jmqi_local_internal_base_Native_spiGet");
			put(Integer.valueOf(16), "Java_com_ibm_mq_jmqi_local_internal_base_Native_spiPut");
			put(Integer.valueOf(17), "Java_com_ibm_mq_jmqi_local_internal_base_Native_spiSyncPoint");
			// The _1 in this name and in zstXAOpen_1tm follows JNI name mangling, where it stands
			// for an underscore in the Java method name.
			put(Integer.valueOf(18), "Java_com_ibm_mq_jmqi_local_internal_base_Native_init_1conversion");
			put(Integer.valueOf(19), "Java_com_ibm_mq_jmqi_local_internal_base_Native_zstAXReg");
			put(Integer.valueOf(20), "Java_com_ibm_mq_jmqi_local_internal_base_Native_zstAXUnreg");
			put(Integer.valueOf(21), "Java_com_ibm_mq_jmqi_local_internal_base_Native_zstXAClose");
			put(Integer.valueOf(22), "Java_com_ibm_mq_jmqi_local_internal_base_Native_zstXACommit");
			put(Integer.valueOf(23), "Java_com_ibm_mq_jmqi_local_internal_base_Native_zstXAComplete");
			put(Integer.valueOf(24), "Java_com_ibm_mq_jmqi_local_internal_base_Native_zstXAEnd");
			put(Integer.valueOf(25), "Java_com_ibm_mq_jmqi_local_internal_base_Native_zstXAForget");
			put(Integer.valueOf(26), "Java_com_ibm_mq_jmqi_local_internal_base_Native_zstXAOpen");
			put(Integer.valueOf(27), "Java_com_ibm_mq_jmqi_local_internal_base_Native_zstXAOpen_1tm");
			put(Integer.valueOf(28), "Java_com_ibm_mq_jmqi_local_internal_base_Native_zstXAPrepare");
			put(Integer.valueOf(29), "Java_com_ibm_mq_jmqi_local_internal_base_Native_zstXARecover");
			put(Integer.valueOf(30), "Java_com_ibm_mq_jmqi_local_internal_base_Native_zstXARollback");
			put(Integer.valueOf(31), "Java_com_ibm_mq_jmqi_local_internal_base_Native_zstXAStart");
			put(Integer.valueOf(32), "Java_com_ibm_mq_jmqi_local_internal_base_Native_MQSTAT");
			put(Integer.valueOf(33), "Java_com_ibm_mq_jmqi_local_internal_base_Native_spiActivateMessage");
			// Ids 34 to 37 have no entry, so TraceNames reports them as unrecognised tracepoints.
			put(Integer.valueOf(38), "Java_com_ibm_mq_jmqi_local_internal_base_Native_MQSUB");
			put(Integer.valueOf(39), "Java_com_ibm_mq_jmqi_local_internal_base_Native_MQCTL");
			put(Integer.valueOf(40), "Java_com_ibm_mq_jmqi_local_internal_base_Native_MQCB");
			// Ids 41 to 43 and 46 to 47 are not mapped.
			put(Integer.valueOf(44), "Java_com_ibm_mq_jmqi_local_internal_base_Native_jmqiPut");
			// Ids 44 and 45 are the only entries with the jmqi prefix.
			put(Integer.valueOf(45), "Java_com_ibm_mq_jmqi_local_internal_base_Native_jmqiPut1");
			// Ids 48 to 51 name subscription calls. The first two carry an lpi prefix and the last
			// two use spi.
			put(Integer.valueOf(48), "Java_com_ibm_mq_jmqi_local_internal_base_Native_lpiSpiSubscribe");
			put(Integer.valueOf(49), "Java_com_ibm_mq_jmqi_local_internal_base_Native_lpiSpiUnsubscribe");
			put(Integer.valueOf(50), "Java_com_ibm_mq_jmqi_local_internal_base_Native_spiLocateSubscriber");
			put(Integer.valueOf(51), "Java_com_ibm_mq_jmqi_local_internal_base_Native_spiInquireSubscriptionList");
			// Ids jump from 51 to 515; anything in between reaches the unrecognised fallback.
			put(Integer.valueOf(515), "Java_com_ibm_mq_jmqi_local_internal_base_Native_spiNotify");
			// Ids 515 to 518 are contiguous, and 517 names the native authenticate entry point.
			put(Integer.valueOf(516), "Java_com_ibm_mq_jmqi_local_internal_base_Native_vpiConvertData");
			put(Integer.valueOf(517), "Java_com_ibm_mq_jmqi_local_internal_base_Native_authenticate");
			put(Integer.valueOf(518), "Java_com_ibm_mq_jmqi_local_internal_base_Native_getMetaData");
			// Ids 519 and 520 carry plain names without the native method prefix.
			put(Integer.valueOf(519), "SetMqStructure");
			put(Integer.valueOf(520), "SetMqStructureSizes");
			// Id 686 stands alone, so its neighbours 685 and 687 fall through to the unrecognised
			// fallback.
			put(Integer.valueOf(686), "Java_com_ibm_mq_jmqi_local_internal_base_Native_spiOpen");

			// Ids must stay unique; a second put for an existing id silently replaces the earlier
			// name.
			put(Integer.valueOf(744), "Java_com_ibm_mq_jmqi_local_internal_base_Native_MQSUBRQ");

			// Ids 816 to 822 form one contiguous block. For example, 820 resolves to the MQDLTMP
			// name, while 823 becomes unrecognisedTracepoint_823().
			put(Integer.valueOf(816), "Java_com_ibm_mq_jmqi_local_internal_base_Native_MQCRTMH");
			put(Integer.valueOf(817), "Java_com_ibm_mq_jmqi_local_internal_base_Native_MQDLTMH");
			put(Integer.valueOf(818), "Java_com_ibm_mq_jmqi_local_internal_base_Native_MQSETMP");
			put(Integer.valueOf(819), "Java_com_ibm_mq_jmqi_local_internal_base_Native_MQINQMP");
			put(Integer.valueOf(820), "Java_com_ibm_mq_jmqi_local_internal_base_Native_MQDLTMP");
			put(Integer.valueOf(821), "Java_com_ibm_mq_jmqi_local_internal_base_Native_MQMHBUF");
			put(Integer.valueOf(822), "Java_com_ibm_mq_jmqi_local_internal_base_Native_MQBUFMH");
		}

		/// <summary>
		/// Deserialisation constructor; it restores entries from the stream and does not repeat the
		/// puts.
		/// </summary>
		protected TraceIdNameMap(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
