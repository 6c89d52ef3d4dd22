namespace com.ibm.mq
{
	using System.Runtime.CompilerServices;

	/// <summary>
	/// Base of the exits held in external (native) libraries: the library names, entry points
	/// and user data of the exits run together (cloneAdd adds one), the cipher spec in use and the
	/// reason code of the last run.
	/// </summary>
	public class MQExternalUserExit : com.ibm.mq.jmqi.JmqiObject
	{
		/// <summary>
		/// Reason code reported when an exit routine cannot be loaded.
		/// </summary>
		private const int MQRC_CLIENT_EXIT_LOAD_ERROR = 2406; // Value assigned here

		/// <summary>
		/// Exit response that ends the channel.
		/// </summary>
		private const int MQXCC_CLOSE_CHANNEL = -6; // Value assigned here

		protected internal string sslCipherSpec;

		protected internal string[] exitLibraries;

		protected internal string[] exitEntries;

		protected internal string[] dataStrings;

		protected internal byte[][] dllHandles;

		protected internal byte[][] fnPointers;

		public int reasonCode;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MQExternalUserExit()
			: base(MQSESSION.getJmqiEnv())
		{
			exitLibraries = new string[0];
			exitEntries = new string[0];
			dataStrings = new string[0];
			reasonCode = com.ibm.mq.MQException.MQRC_NONE;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MQExternalUserExit(string libraryName, string entryPointName, string userData)
			: this()
		{
			exitLibraries = new string[] { libraryName };
			exitEntries = new string[] { entryPointName };
			dataStrings = new string[] { userData };
		}

		[SpecialName]
		public static void bx()
		{
		}

		public virtual string getLibraryName()
		{
			return exitLibraries.Length > 0 ? exitLibraries[0] : null;
		}

		public virtual string getEntryPointName()
		{
			return exitEntries.Length > 0 ? exitEntries[0] : null;
		}

		public virtual string getUserData()
		{
			return dataStrings.Length > 0 ? dataStrings[0] : null;
		}

		/// <summary>
		/// A copy of the array with the value added at the end.
		/// </summary>
		protected internal static string[] augment(string[] array, string value)
		{
			string[] result = new string[array.Length + 1];
			global::System.Array.Copy(array, result, array.Length);
			result[array.Length] = value;
			return result;
		}

		/// <summary>
		/// Runs the exit routines on the data. Routines of native libraries cannot be loaded into
		/// this runtime, so with any exit defined the call ends the channel with
		/// MQRC_CLIENT_EXIT_LOAD_ERROR and the data is handed back unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual byte[] userExit(MQChannelExit exitParms, MQChannelDefinition channelParms, byte[] data)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQExternalUserExit", "userExit(MQChannelExit,MQChannelDefinition,byte [ ])", new object[] { exitParms, channelParms, data });
			}
			if (exitLibraries.Length > 0)
			{
				reasonCode = MQRC_CLIENT_EXIT_LOAD_ERROR;
				exitParms.exitResponse = MQXCC_CLOSE_CHANNEL;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQExternalUserExit", "userExit(MQChannelExit,MQChannelDefinition,byte [ ])", data);
			}
			return data;
		}
	}
}
