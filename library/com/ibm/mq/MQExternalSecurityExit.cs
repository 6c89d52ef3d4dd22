namespace com.ibm.mq
{
	/// <summary>
	/// The MQExternalSecurityExit passes a security exit call on an MQI channel
	/// to a routine held in an external library.
	/// <p>
	/// The names of the library, the entry point and the optional user data are
	/// given when the exit is constructed.
	/// </p>
	/// <p>
	/// This class implements the MQSecurityExit interface.
	/// </p>
	/// </summary>
	public class MQExternalSecurityExit : MQExternalUserExit, MQSecurityExit 
	{
	  /// <summary>
	  /// Traces the source identifier once per type, when tracing is already on at class load.
	  /// </summary>
	  static MQExternalSecurityExit()
	  {
		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		  com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.MQExternalSecurityExit", "static", "SCCS id", sccsid);
	  }

	  /// <summary>
	  /// Hides the base constant so the static trace above reports this class's identifier.
	  /// </summary>
	  internal new const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/MQExternalSecurityExit.java";
	  internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

	/// <summary>
	/// Default constructor.
	/// </summary>
	public MQExternalSecurityExit() : base()
	  {
		// Tracing is checked at each call, so it can be switched on or off while the exit is in
		// use.
		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		  com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQExternalSecurityExit", "<init>()");
	if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
	  com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQExternalSecurityExit", "<init>()");
	  }

		/// <summary>
		/// Contructor taking a dll library, the name of the entry point to call, and an optional string. </summary>
		/// <param name="libraryName"> the library to link to. </param>
		/// <param name="entryPointName"> the entry name that will be called in the library. </param>
		/// <param name="userData"> passed on the the entry to allow extra options to be passed to it.
		///  </param>
	public MQExternalSecurityExit(string libraryName, string entryPointName, string userData) : base(libraryName, entryPointName, userData)
	  {
		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		  com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQExternalSecurityExit", "<init>(String,String,String)", new object[]{libraryName, entryPointName, userData});
		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		  com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQExternalSecurityExit", "<init>(String,String,String)");
		  }

	/// <summary>
	/// The <code>securityExit</code> method of the MQSecurityExit interface.
	/// <p>
	/// This delegates off to the super.userExit(..) method.
	/// </summary>
	/// <param name="exitParms"> the MQ channel exit Definition = MQChannelExit </param>
	/// <param name="channelParms"> The MQChannelDefinition containing
	/// information about the channel </param>
	/// <param name="data"> the user data passed to the DLL </param>
	/// <returns> Result from the external system. </returns>
	public virtual byte[] securityExit(MQChannelExit exitParms, MQChannelDefinition channelParms, byte[] data)
	  {
		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		  com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQExternalSecurityExit", "securityExit(MQChannelExit,MQChannelDefinition,byte [ ])", new object[]{exitParms, channelParms, data});

		// All handling of the library, entry point and user data is in the base userExit; this
		// wrapper only adds entry and exit tracing.
		byte[] userExitRetData = userExit(exitParms, channelParms, data);

		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		  com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQExternalSecurityExit", "securityExit(MQChannelExit,MQChannelDefinition,byte [ ])", userExitRetData);

		// The base call's result goes back to the channel unchanged, including a null result.
		return userExitRetData;
	  }
	}
}
