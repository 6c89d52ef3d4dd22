/*
 * Carries a set of values, as one object, for invoking a JNI exit library: long user ids, SSL peer
 * and issuer names, two byte buffers, name and data lengths, a count and two byte arrays for each
 * of the message, send and receive exit kinds, and two further byte arrays. It has no logic of its
 * own; the constructor only starts every field at null or zero, and the static constructor writes
 * the version string to trace when tracing is on.
 */
using System;
using java.nio;

using logger = com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jmqi.remote.exit
{
	using IKVM.Attributes;
	using System.Diagnostics;
	using System.Runtime.CompilerServices;
	using System.ComponentModel;

	/// <summary>
	/// State is held only in internal fields with no accessors, so code in the same assembly sets
	/// and reads them directly.
	/// </summary>
	public class JniParameters : java.lang.Object
	{

		/// <summary>
		/// Include copyright in class file </summary>
		/// 
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		/// <summary>
		/// Include version in class file. </summary>
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/exit/JniParameters.java";

		private const string CLASS_NAME = "com.ibm.mq.jmqi.remote.exit.JniParameters";

		internal string longMCAUserId;

		internal string longRemoteUserId;
		internal string sslPeerName;
		internal string sslRemCertIssName;

		internal ByteBuffer exitBuffer;  
		internal ByteBuffer mqcsp;

		internal int exitNameLength;
		internal int exitDataLength;

		/// <summary>
		/// Message, send and receive exits share one shape: a defined count starting at zero and
		/// two byte arrays starting null.
		/// </summary>
		internal int msgExitsDefined;
		internal byte[] msgExitPtr;
		internal byte[] msgUserDataPtr;

		internal int sendExitsDefined;
		internal byte[] sendExitPtr;
		internal byte[] sendUserDataPtr;

		internal int receiveExitsDefined;
		internal byte[] receiveExitPtr;
		internal byte[] receiveUserDataPtr;

		internal int exitBufferLength;
		internal int dataLength;

		internal byte[] dllHandle;
		internal byte[] fnPointer;

		//----------------------------------------------------------------------------
		//  Method: 			JniParameters
		//
		//  Function:			Constructor for the JniParameters model object
		//  Description:		Object is used when invoking a JNI exit library
		//----------------------------------------------------------------------------      
		public JniParameters()
		{

			// These assignments equal the C# field defaults; exitBufferLength and dataLength are
			// not listed but still start at 0.
			longMCAUserId = null;
			longRemoteUserId = null;
			sslPeerName = null;
			sslRemCertIssName = null;
			exitBuffer = null;
			mqcsp = null;
			exitNameLength = 0;
			exitDataLength = 0;
			msgExitsDefined = 0;
			msgExitPtr = null;
			msgUserDataPtr = null;
			sendExitsDefined = 0;
			sendExitPtr = null;
			sendUserDataPtr = null;
			receiveExitsDefined = 0;
			receiveExitPtr = null;
			receiveUserDataPtr = null;
			dllHandle = null;
			fnPointer = null;

		}

		//---------------------------------------------------------------------------
		//  Version identifier for the source used to build this class.
		//---------------------------------------------------------------------------
		static JniParameters()
		{
			// Runs once when the type is first used, so the version string is traced at most once
			// per load.
			if (logger.Trace.isOn)
			{
				logger.Trace.data(CLASS_NAME, "static", "SCCS id", sccsid);
			}
		}
	}
}
