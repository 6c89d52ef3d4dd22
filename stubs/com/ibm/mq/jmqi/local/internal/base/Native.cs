// Stand-in for the local queue manager's native library (com.ibm.mq.jmqi.local.internal.base.Native): members as the converted code calls them.
// No local queue manager is available here: every call fails as a missing native library does, with java.lang.UnsatisfiedLinkError,
// which the local transport's callers catch and turn into their failure codes.
namespace com.ibm.mq.jmqi.local.@internal.@base
{
	public static class Native
	{
		private static java.lang.UnsatisfiedLinkError unavailable(string call)
		{
			return new java.lang.UnsatisfiedLinkError("No local queue manager library is available for " + call);
		}

		public static void MQBACK(params object[] args)
		{
			throw unavailable("MQBACK");
		}

		public static void MQBEGIN(params object[] args)
		{
			throw unavailable("MQBEGIN");
		}

		public static void MQBUFMH(params object[] args)
		{
			throw unavailable("MQBUFMH");
		}

		public static void MQCB(params object[] args)
		{
			throw unavailable("MQCB");
		}

		public static void MQCLOSE(params object[] args)
		{
			throw unavailable("MQCLOSE");
		}

		public static void MQCMIT(params object[] args)
		{
			throw unavailable("MQCMIT");
		}

		public static void MQCONN(params object[] args)
		{
			throw unavailable("MQCONN");
		}

		public static void MQCONNX(params object[] args)
		{
			throw unavailable("MQCONNX");
		}

		public static void MQCRTMH(params object[] args)
		{
			throw unavailable("MQCRTMH");
		}

		public static void MQCTL(params object[] args)
		{
			throw unavailable("MQCTL");
		}

		public static void MQDISC(params object[] args)
		{
			throw unavailable("MQDISC");
		}

		public static void MQDLTMH(params object[] args)
		{
			throw unavailable("MQDLTMH");
		}

		public static void MQDLTMP(params object[] args)
		{
			throw unavailable("MQDLTMP");
		}

		public static void MQGET(params object[] args)
		{
			throw unavailable("MQGET");
		}

		public static void MQINQ(params object[] args)
		{
			throw unavailable("MQINQ");
		}

		public static void MQINQMP(params object[] args)
		{
			throw unavailable("MQINQMP");
		}

		public static void MQMHBUF(params object[] args)
		{
			throw unavailable("MQMHBUF");
		}

		public static void MQOPEN(params object[] args)
		{
			throw unavailable("MQOPEN");
		}

		public static void MQPUT(params object[] args)
		{
			throw unavailable("MQPUT");
		}

		public static void MQPUT1(params object[] args)
		{
			throw unavailable("MQPUT1");
		}

		public static void MQSET(params object[] args)
		{
			throw unavailable("MQSET");
		}

		public static void MQSETMP(params object[] args)
		{
			throw unavailable("MQSETMP");
		}

		public static void MQSTAT(params object[] args)
		{
			throw unavailable("MQSTAT");
		}

		public static void MQSUB(params object[] args)
		{
			throw unavailable("MQSUB");
		}

		public static void MQSUBRQ(params object[] args)
		{
			throw unavailable("MQSUBRQ");
		}

		public static string adapter_detect(params object[] args)
		{
			throw unavailable("adapter_detect");
		}

		public static void authenticate(params object[] args)
		{
			throw unavailable("authenticate");
		}

		public static void getMetaData(params object[] args)
		{
			throw unavailable("getMetaData");
		}

		public static bool init_conversion(params object[] args)
		{
			throw unavailable("init_conversion");
		}

		public static void jmqiDisc(params object[] args)
		{
			throw unavailable("jmqiDisc");
		}

		public static void jmqiPut(params object[] args)
		{
			throw unavailable("jmqiPut");
		}

		public static void jmqiPut1(params object[] args)
		{
			throw unavailable("jmqiPut1");
		}

		public static void lpiSPIInquireNamedSubscribers(params object[] args)
		{
			throw unavailable("lpiSPIInquireNamedSubscribers");
		}

		public static void lpiSPISubscriptionRequest(params object[] args)
		{
			throw unavailable("lpiSPISubscriptionRequest");
		}

		public static void lpiSpiSubscribe(params object[] args)
		{
			throw unavailable("lpiSpiSubscribe");
		}

		public static void lpiSpiUnsubscribe(params object[] args)
		{
			throw unavailable("lpiSpiUnsubscribe");
		}

		public static void spiActivateMessage(params object[] args)
		{
			throw unavailable("spiActivateMessage");
		}

		public static void spiConnect(params object[] args)
		{
			throw unavailable("spiConnect");
		}

		public static void spiDefine(params object[] args)
		{
			throw unavailable("spiDefine");
		}

		public static void spiDelete(params object[] args)
		{
			throw unavailable("spiDelete");
		}

		public static void spiGet(params object[] args)
		{
			throw unavailable("spiGet");
		}

		public static void spiInquire(params object[] args)
		{
			throw unavailable("spiInquire");
		}

		public static void spiNotify(params object[] args)
		{
			throw unavailable("spiNotify");
		}

		public static void spiOpen(params object[] args)
		{
			throw unavailable("spiOpen");
		}

		public static void spiPut(params object[] args)
		{
			throw unavailable("spiPut");
		}

		public static void spiSyncPoint(params object[] args)
		{
			throw unavailable("spiSyncPoint");
		}

		public static void vpiConvertData(params object[] args)
		{
			throw unavailable("vpiConvertData");
		}

		public static int zstXAClose(params object[] args)
		{
			throw unavailable("zstXAClose");
		}

		public static int zstXACommit(params object[] args)
		{
			throw unavailable("zstXACommit");
		}

		public static int zstXAComplete(params object[] args)
		{
			throw unavailable("zstXAComplete");
		}

		public static int zstXAEnd(params object[] args)
		{
			throw unavailable("zstXAEnd");
		}

		public static int zstXAForget(params object[] args)
		{
			throw unavailable("zstXAForget");
		}

		public static int zstXAOpen(params object[] args)
		{
			throw unavailable("zstXAOpen");
		}

		public static int zstXAOpen_tm(params object[] args)
		{
			throw unavailable("zstXAOpen_tm");
		}

		public static int zstXAPrepare(params object[] args)
		{
			throw unavailable("zstXAPrepare");
		}

		public static int zstXARecover(params object[] args)
		{
			throw unavailable("zstXARecover");
		}

		public static int zstXARollback(params object[] args)
		{
			throw unavailable("zstXARollback");
		}

		public static int zstXAStart(params object[] args)
		{
			throw unavailable("zstXAStart");
		}
	}
}
