namespace com.ibm.mq
{
	/// <summary>
	/// The MQExternalSendExit passes a send exit call on an MQI channel
	/// to a routine held in an external library.
	/// <p>
	/// The names of the library, the entry point and the optional user data are
	/// given when the exit is constructed. Several send exits can be combined
	/// with cloneAdd().
	/// </p>
	/// <p>
	/// This class implements the MQSendExit interface.
	/// </p>
	/// </summary>
	public class MQExternalSendExit : MQExternalUserExit, MQSendExit 
	{
		static MQExternalSendExit()
		{
		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		  com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.MQExternalSendExit", "static", "SCCS id", sccsid);
		}

	internal new const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/MQExternalSendExit.java";
	internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

	/// <summary>
	/// Constructor taking whole sets of libraries, entry points and user data.
	/// Used by cloneAdd().
	/// </summary>
	/// <param name="libraryName"> The names of the dynamic-link libraries in which the user exits can be found. </param>
	/// <param name="entryPointName"> The entry points to the exits. </param>
	/// <param name="userData"> optional information to be passed to the dynamic-link libraries. </param>
	private MQExternalSendExit(string[] libraryName, string[] entryPointName, string[] userData) : base()
		{
		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		  com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQExternalSendExit", "<init>(String [ ],String [ ],String [ ])", new object[]{libraryName, entryPointName, userData});

		// If the SSL Cipher Spec is set, remember its equivalent bytes representation
		string spec = null;
		if (MQEnvironment.properties != null)
		{
			// A cipher suite set in MQEnvironment.properties takes precedence over
			// MQEnvironment.sslCipherSuite, which is read only when the property is absent or the
			// properties table is null.
			spec = (string)MQEnvironment.properties.get("SSL Cipher Suite");
		}
		if (spec == null)
		{
			spec = MQEnvironment.sslCipherSuite;
		}

		// With neither setting present, sslCipherSpec is left untouched rather than being cleared.
		if (spec != null)
		{
			// The suite name is converted once here, so later changes to MQEnvironment do not
			// reach this exit.
			sslCipherSpec = com.ibm.mq.jmqi.JmqiUtils.toCipherSpec(spec, false);
		}

		// The caller's arrays are kept by reference, so this exit depends on them staying
		// unchanged.
		exitLibraries = libraryName;
		exitEntries = entryPointName;
		dataStrings = userData;

		// Initialise the arrays which will store pointers to DLLs and 
		// Entry Points in the user exit.
		int exitSize = libraryName.Length;
		// Builds a 4 by exitSize grid of null rows, one column per chained exit, so each exit
		// keeps its own handle slots; e.g. three chained exits give four rows of length three.
		dllHandles = (byte[][])IKVM.Runtime.ByteCodeHelper.multianewarray(typeof(byte[][]).TypeHandle, new int[] {4, exitSize});
		fnPointers = (byte[][])IKVM.Runtime.ByteCodeHelper.multianewarray(typeof(byte[][]).TypeHandle, new int[] {4, exitSize});

		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		  com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQExternalSendExit", "<init>(String [ ],String [ ],String [ ])");
		  }

	/// <summary>
	/// Default constructor.
	/// </summary>
	public MQExternalSendExit() : base()
	  {
		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		  com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQExternalSendExit", "<init>()");
	if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
	  com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQExternalSendExit", "<init>()");
	  }

		/// <summary>
		/// Contructor taking a dll library, the name of the entry point to call, and an optional string. </summary>
		/// <param name="libraryName"> the library to link to. </param>
		/// <param name="entryPointName"> the entry name that will be called in the library. </param>
		/// <param name="userData"> passed on the the entry to allow extra options to be passed to it.
		///  </param>
	public MQExternalSendExit(string libraryName, string entryPointName, string userData) : base(libraryName, entryPointName, userData)
	  {
		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		  com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQExternalSendExit", "<init>(String,String,String)", new object[]{libraryName, entryPointName, userData});
		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		  com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQExternalSendExit", "<init>(String,String,String)");
	  }

	/// <summary>
	/// The <code>sendExit</code> method of the MQSendExit interface.
	/// <p>
	/// This delegates off to the super.userExit(..) method.
	/// </summary>
	/// <param name="exitParms"> the MQChannelExit </param>
	/// <param name="channelParms"> The MQChannelDefinition containing
	/// information about the channel </param>
	/// <param name="data"> the user data passed to the DLL </param>
	/// <returns> Result from the external system. </returns>
	public virtual byte[] sendExit(MQChannelExit exitParms, MQChannelDefinition channelParms, byte[] data)
	  {
		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		  com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQExternalSendExit", "sendExit(MQChannelExit,MQChannelDefinition,byte [ ])", new object[]{exitParms, channelParms, data});

		// Chained exits and the cipher setting are applied inside the shared userExit call; this
		// method adds only tracing.
		byte[] userExitRetData = userExit(exitParms, channelParms, data);

		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		  com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQExternalSendExit", "sendExit(MQChannelExit,MQChannelDefinition,byte [ ])", userExitRetData);

		return userExitRetData;
	  }

	/// <summary>
	/// Creates a new send exit whose loadable libraries are the existing
	/// set combined with those of the given exit.
	/// </summary>
	/// <param name="newExit"> send exit containing the libraries to add </param>
	/// <returns> a new send exit containing the new set of libraries </returns>
	internal virtual MQExternalSendExit cloneAdd(MQExternalSendExit newExit)
	  {
		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		  com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQExternalSendExit", "cloneAdd(MQExternalSendExit)", new object[]{newExit});

		// Each list is combined separately, so position i in the library, entry point and user
		// data lists must describe the same exit for the chain to stay aligned.
		string[] libraryName = MQExternalUserExit.augment(exitLibraries, newExit.getLibraryName());
		string[] entryPointName = MQExternalUserExit.augment(exitEntries, newExit.getEntryPointName());
		string[] userData = MQExternalUserExit.augment(dataStrings, newExit.getUserData());

		// A new exit is returned and this exit's fields are not changed, so an exit already in use
		// keeps its original chain.
		MQExternalSendExit result = new MQExternalSendExit(libraryName, entryPointName, userData);

		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		  com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQExternalSendExit", "cloneAdd(MQExternalSendExit)", result);

		return result;
	  }
	}
}
