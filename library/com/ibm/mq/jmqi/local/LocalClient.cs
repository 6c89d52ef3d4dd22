/*
 * Returns fixed native library names, a component name and an id by overriding LocalMQ members,
 * with one name for each platform and 31- or 64-bit variant, while construction and shared setup
 * stay in the base class. The static constructor runs LocalMQ.InitialiseStatics before the first
 * instance is created or static method called. Every trace call is guarded by Trace.isOn, so
 * tracing costs nothing when it is off.
 */
using com.ibm.mq.jmqi;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jmqi.local
{
	public class LocalClient : LocalMQ
	{
		public const string sccsid2 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.local/src/com/ibm/mq/jmqi/local/LocalClient.java";
		/// <summary>
		/// Also returned by getWindowsLibraryName. The z/OS bootstrap constant holds the same text
		/// but is separate, so changing this one leaves the bootstrap name as it is.
		/// </summary>
		private const string LIBRARYNAME = "mqjbndc";
		private const string ISERIES_LIBRARYNAME = "/QSYS.LIB/QMQM.LIB/MQJBNDC.SRVPGM";
		private const string ZOS_BOOTSTRAP_LIBRARYNAME = "mqjbndc";
		private const string ZOS_BATCH_LIBRARYNAME = "mqjbatchc";
		private const string ZOS_BATCH_LIBRARYNAME_64 = "mqjbatch64c";
		private const string ZOS_CICS_LIBRARYNAME = "mqjcicsc";
		private const string ZOS_CICS_LIBRARYNAME_64 = "mqjcics64c";
		private const string ZOS_RRS_LIBRARYNAME = "mqjrrsc";
		private const string ZOS_RRS_LIBRARYNAME_64 = "mqjrrs64c";
		private const string ZOS_WMB_LIBRARYNAME = "mqjwmbc";
		private const string ZOS_WMB_LIBRARYNAME_64 = "mqjwmb64c";
		private const string ZOS_EXTERNAL_RRS_LIBRARYNAME = "mqjexrrsc";
		private const string ZOS_EXTERNAL_RRS_LIBRARYNAME_64 = "mqjexrrs64c";
		private const string ZOS_INTERNAL_RRS_LIBRARYNAME = "mqjinrrsc";
		private const string ZOS_INTERNAL_RRS_LIBRARYNAME_64 = "mqjinrrs64c";
		private const string WINDOWS_LIBRARYNAME_64 = "mqjbnd64c";

		static LocalClient()
		{
			LocalMQ.InitialiseStatics();
			// Records the sccsid2 constant once, when the type is first initialised, and only if
			// tracing is already on at that moment.
			if (Trace.isOn)
				Trace.data("com.ibm.mq.jmqi.local.LocalClient", "static", "SCCS id", sccsid2);
		}

		/// <summary>
		/// Has an empty body, but calling it still makes the static constructor, and so
		/// LocalMQ.InitialiseStatics, run first if it has not run yet.
		/// </summary>
		public static void DoNothing()
		{
		}
		
		#region Library names
		public override string getLibraryName()
		{
			return LIBRARYNAME;
		}

		public override string getISeriesLibraryName()
		{
			return ISERIES_LIBRARYNAME;
		}

		protected internal override string getZosBootstrapLibraryName()
		{
			return ZOS_BOOTSTRAP_LIBRARYNAME;
		}

		public override string getZosBatchLibraryName()
		{
			return ZOS_BATCH_LIBRARYNAME;
		}

		public override string getZosBatchLibraryName64()
		{
			return ZOS_BATCH_LIBRARYNAME_64;
		}

		public override string getZosCicsLibraryName()
		{
			return ZOS_CICS_LIBRARYNAME;
		}

		public override string getZosCicsLibraryName64()
		{
			return ZOS_CICS_LIBRARYNAME_64;
		}

		/// <summary>
		/// Both WAS getters return the RRS constants; there is no separate WAS library name.
		/// </summary>
		public override string getZosWASLibraryName()
		{
			return ZOS_RRS_LIBRARYNAME;
		}

		public override string getZosWASLibraryName64()
		{
			return ZOS_RRS_LIBRARYNAME_64;
		}

		public override string getZosWMBLibraryName()
		{
			return ZOS_WMB_LIBRARYNAME;
		}

		public override string getZosWMBLibraryName64()
		{
			return ZOS_WMB_LIBRARYNAME_64;
		}


		public override string getZosExternalRRSLibraryName()
		{
			return ZOS_EXTERNAL_RRS_LIBRARYNAME;
		}

		public override string getZosExternalRRSLibraryName64()
		{
			return ZOS_EXTERNAL_RRS_LIBRARYNAME_64;
		}

		public override string getZosInternalRRSLibraryName()
		{
			return ZOS_INTERNAL_RRS_LIBRARYNAME;
		}

		public override string getZosInternalRRSLibraryName64()
		{
			return ZOS_INTERNAL_RRS_LIBRARYNAME_64;
		}

		public override string getWindowsLibraryName64()
		{
			return WINDOWS_LIBRARYNAME_64;
		}

		/// <summary>
		/// Same value as getLibraryName; of the two Windows getters, only the 64-bit one returns a
		/// different name.
		/// </summary>
		public override string getWindowsLibraryName()
		{
			return LIBRARYNAME;
		}
		#endregion

		/// <summary>
		/// The LocalMQ constructor does all the setup; this body only traces entry, with options
		/// boxed as a java.lang.Integer, and exit.
		/// </summary>
		public LocalClient(JmqiEnvironment env, int options) : base(env, options)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.local.LocalClient", "<init>(JmqiEnvironment,int)", new object[] { env, java.lang.Integer.valueOf(options) });

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.local.LocalClient", "<init>(JmqiEnvironment,int)");
        }

		#region Identity

		public override string getJmqiComponentName()
		{
			// The literal is written both here and in the return, so the two must be changed
			// together.
			if (Trace.isOn) Trace.data(this, "com.ibm.mq.jmqi.local.LocalClient", "getJmqiComponentName()", "getter", "jmqi.local.client");

			return "jmqi.local.client";
		}

		public override int getMqiId()
		{
			// The constant 1 appears in both the trace record and the return, so a change to the
			// id must update both.
			if (Trace.isOn) Trace.data(this, "com.ibm.mq.jmqi.local.LocalClient", "getMqiId()", "getter", java.lang.Integer.valueOf(1));

			return 1;
		}
		#endregion
	}
}
