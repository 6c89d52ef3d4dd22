/*
 * Maps the v6 messaging verbs onto one JMQI object, which serves as the plain MQI, the system SPI
 * and the XA interface. getSession builds a session from a managed connection's properties,
 * choosing bind type 0 or 2, and stores the connection in mqManCon, which the XA verbs, getMQCD
 * and getConnectionCCSID read later. Most instance verbs trace their entry, turn a null wrapper
 * argument into completion and reason codes without calling JMQI, and fill JMQI structures from
 * the wrappers. They then make the call, refresh the wrappers from the structures and hand the
 * codes to errorOccured, which disconnects on reason 2162. The static initialiser sets up
 * process-wide state once: the JMQI environments, the platform flags behind the default CCSID,
 * product prefix and backout rule, and a shared array of spaces used by setStringToLength.
 * Capability answers read from JMQI metadata are cached statically the first time they are asked
 * for.
 */
using ikvm.runtime;
using java.io;
using java.lang;
using java.util;
using javax.transaction.xa;
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;

namespace com.ibm.msg.client.wmq.v6.@base.@internal
{
	/// <summary>
	/// Wraps a JMQI connection for the v6 layer. Most verbs check their parameters, call JMQI, copy
	/// structures back, and then pass the result through errorOccured.
	/// </summary>
	[Implements(new string[] { "com.ibm.msg.client.wmq.v6.base.internal.MQXAVerbs" })]
	public sealed class MQSESSION : java.lang.Object, MQXAVerbs
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		// When tracing is on, the static initialiser writes this to trace, labelled SCCS id, as
		// its first step.
		public const string sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/base/internal/MQSESSION.java";

		// Set once in the constructor. jSPI and jXA refer to the same object.
		protected internal com.ibm.mq.jmqi.JmqiMQ jMQI;

		// The bind type given to the constructor and passed straight to getMQI. getSession only
		// ever chooses 0 or 2, although resolveV2Support also has a branch for 1. It is written
		// once in the constructor and read by resolveV2Support and getJmqiBindType, so a session
		// never changes bind type.
		private int jmqiBindType;

		// Filled with 100 spaces by the static initialiser. It is shared and read-only afterwards.
		private static char[] charInitArray = null;

		// The size of charInitArray and the largest slice appended per loop pass in
		// setStringToLength. The array and the padding loops both use this constant, so a padding
		// step never asks for more characters than the array holds.
		private const int CHARINITARRAYSIZE = 100;

		// The session's JMQI object seen through the system SPI interface. It carries the calls
		// that are not plain MQI verbs here: connect with options, the command-level check, SPI
		// put, get, activation and sync point, RRS handling and the metadata query.
		private com.ibm.mq.jmqi.system.JmqiSP jSPI;

		// The same JMQI object seen as the XA interface. Only the XA verbs use it, and each passes
		// the handle read from mqManCon at the time of the call, so XA work follows whatever
		// handle the managed connection holds then.
		protected internal com.ibm.mq.jmqi.JmqiXA jXA;

		// The trace label used only when setStringToLength reports an index error. Every other
		// trace call in the class spells out the full class name.
		private const string clsName = "MQSESSION";

		// Assigned by getSession after construction. The XA verbs, getConnectionCCSID and getMQCD
		// need it.
		protected internal MQManagedConnectionJ11 mqManCon;

		// Starts false in the constructor. Within this class, resolveV2Support only ever sets it
		// to true, never back to false, and getSupportsQAT2 reports it.
		protected internal bool supportsQAT2;

		// Set once by the static initialiser when the OS name is OS/400 or OS400, and false
		// otherwise. It is never true together with zSeries.
		protected internal static bool iSeries;

		// Set once by the static initialiser when the OS name is OS/390 or z/OS. getDefaultCCSID,
		// getProductPrefix and backoutOnImplicitDisc all branch on it, so it fixes their answers
		// for the life of the process.
		protected internal static bool zSeries;

		// Starts true. resolveV2Support recomputes it for bind types 1 and 2.
		private bool v2StructuresSupported;

		// The process-wide JMQI environment, created once by the static initialiser and null if
		// that creation threw. Sessions use it to get their MQI object, the Pint and Phconn
		// holders, and the Java charset for a CCSID. getJmqiEnv exposes it.
		private static com.ibm.mq.jmqi.JmqiEnvironment jmqiEnv;

		// The same object as jmqiEnv, cast to the system environment interface. It creates the SPI
		// option objects, activation requests and metadata objects that the SPI verbs fill in
		// before calling jSPI.
		private static com.ibm.mq.jmqi.system.JmqiSystemEnvironment jmqiSysEnv;

		public static int jmsv6CompId;

		// Built from jmqiSysEnv inside the static initialiser's try block. If creating the
		// environment threw, this assignment is skipped and the field stays null.
		private static JmsV6TlsComponent jmsV6TlsComponent;

		// Holds the JmqiException caught by the static initialiser, or null when initialisation
		// worked. Nothing resets it, so after a failed initialisation every later construction
		// fails the same way for the life of the process.
		private static java.lang.Exception staticInitialiserException = null;

		// Null means not yet asked. Once set, the value is fixed for the process.
		private static java.lang.Boolean supportsDeferred;

		// The same three-state cache as supportsDeferred. spiSupportsInherited fills it on first
		// use, and every session shares it afterwards.
		private static java.lang.Boolean supportsInherited;

		// Creates the JMQI object for one session. The bind type and an options word derived from
		// the thread affinity flag go to getMQI, and the result is stored as jMQI and, through
		// casts, as jSPI and jXA. Failures surface as MQException: reason MQRC_UNEXPECTED_ERROR
		// when the static initialiser failed, and 2298 when getMQI throws, each with the
		// underlying exception as its cause. mqManCon is left null for getSession to fill in.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.ibm.mq.MQException" })]
		[LineNumberTable(new byte[] { 159, 95, 98, 232, 159, 164, 103, 103, 231, 160, 91, 103, 255, 13, 69, 103, 109, 108, 103, 178, 199, 167, 98, 99, 194, 200, 114, 113, 255, 6, 78, 226, 52, 98, 103, 178, 110, 106, 103, 179, 136, 103, 176 })]
		public MQSESSION(int jmqiBindType, bool requestedThreadAffinity, string threadingType)
		{
			int num = (!requestedThreadAffinity ? 0 : 1);
			// These start values matter. mqManCon stays null until getSession assigns it, and
			// supportsQAT2 stays false and v2StructuresSupported stays true until resolveV2Support
			// changes them for this session.
			this.mqManCon = null;
			this.supportsQAT2 = false;
			this.v2StructuresSupported = true;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "<init>(int,boolean,String)", new object[] { java.lang.Integer.valueOf(jmqiBindType), java.lang.Boolean.valueOf(num != 0), threadingType });
			}
			// If the static initialiser failed, every construction fails with reason 2195, with
			// the original exception set as the cause. Without this check, the null jmqiEnv would
			// fail later with a less clear error.
			if (MQSESSION.staticInitialiserException != null)
			{
				com.ibm.mq.MQException ex = new com.ibm.mq.MQException(MQC.MQCC_FAILED, MQC.MQRC_UNEXPECTED_ERROR, this);
				java.lang.Throwable.instancehelper_initCause(ex, MQSESSION.staticInitialiserException);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "<init>(int,boolean,String)", ex, 1);
				}
				throw ex;
			}
			this.jmqiBindType = jmqiBindType;
			int num2 = 0;
			if (num != 0)
			{
				num2 = 1;
			}
			// Bit 1 is set only for requested thread affinity, and 8192 is always added. Example:
			// affinity true gives 8193, false gives 8192.
			num2 |= 8192;
			try
			{
				// If getMQI throws, the constructor ends with an exception, so no caller ever
				// holds an MQSESSION whose jMQI is unset.
				this.jMQI = MQSESSION.jmqiEnv.getMQI(jmqiBindType, num2);
				// The same MQI object is cast to both the SPI and the XA interfaces. getMQI must
				// return an object that implements all three, or these casts throw.
				this.jSPI = (com.ibm.mq.jmqi.system.JmqiSP)this.jMQI;
				this.jXA = (com.ibm.mq.jmqi.JmqiXA)this.jMQI;
			}
			catch (com.ibm.mq.jmqi.JmqiException ex2)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "<init>(int,boolean,String)", ex2);
				}
				// Reason 2298 is reported whatever reason the JmqiException carried. The original
				// completion and reason codes can be reached only through getCause.
				com.ibm.mq.MQException ex = new com.ibm.mq.MQException(MQC.MQCC_FAILED, 2298, this);
				java.lang.Throwable.instancehelper_initCause(ex, ex2);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "<init>(int,boolean,String)", ex, 2);
				}
				throw ex;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "<init>(int,boolean,String)");
			}
		}

		// Pads with spaces, or truncates, so the result has exactly length characters. A null s
		// gives length spaces. A string already of that length is returned unchanged, as the same
		// instance.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 161, 137, 103, 223, 3, 226, 71, 99, 105, 103, 177, 226, 69, 166, 101, 109, 133, 103, 102, 101, 108, 130, 238, 59, 231, 72, 135, 165, 140, 255, 1, 75, 229, 55, 98, 103, 177, 103, 208, 162, 103, 103, 109, 101, 108, 130, 238, 59, 231, 72, 199, 103, 177 })]
		public static string setStringToLength(string s, int length)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "setStringToLength(String,int)", new object[] { s, java.lang.Integer.valueOf(length) });
			}
			// text stays null only when substring throws below, because that catch records the
			// error without assigning a value, and the method then returns null. Example: s "ABC"
			// with length -1 takes the truncation branch, and substring(0, -1) throws.
			string text = null;
			// A null s never takes this shortcut, even for length 0. It goes to the padding
			// branch, where length 0 copies nothing and the result is an empty string.
			if (s != null && java.lang.String.instancehelper_length(s) == length)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "setStringToLength(String,int)", s, 1);
				}
				return s;
			}
			if (s == null)
			{
				// Padding is copied from the shared 100-space array in chunks of at most 100.
				// Example: length 250 appends 100, 100 and then 50 spaces.
				if (length <= CHARINITARRAYSIZE)
				{
					// The String constructor copies the slice, so the shared array is never handed
					// to the caller and stays all spaces for later calls.
					text = java.lang.String.newhelper(MQSESSION.charInitArray, 0, length);
				}
				else
				{
					// The buffer is sized to the final length at the start, so the appends in the
					// loop never need to grow it.
					java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer(length);
					for (int remaining = length; remaining > 0; remaining -= CHARINITARRAYSIZE)
					{
						if (remaining > CHARINITARRAYSIZE)
						{
							// A whole-array append adds exactly CHARINITARRAYSIZE spaces, which
							// matches the step the loop counter takes.
							stringBuffer.append(MQSESSION.charInitArray);
						}
						else
						{
							stringBuffer.append(MQSESSION.charInitArray, 0, remaining);
						}
					}
					text = stringBuffer.toString();
				}
			}
			else if (java.lang.String.instancehelper_length(s) > length)
			{
				try
				{
					// Keeps the first length characters and drops the rest. Example: "QUEUE.NAME"
					// with length 5 gives "QUEUE".
					text = java.lang.String.instancehelper_substring(s, 0, length);
				}
				catch (java.lang.StringIndexOutOfBoundsException ex)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.catchBlock("com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "setStringToLength(String,int)", ex);
					}
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.traceData(clsName, "setStringToLength - index error", null);
					}
				}
			}
			else
			{
				// Reaching here means s is non-null and shorter than length. Its characters stay
				// at the front and spaces follow, and ensureCapacity avoids regrowth while
				// padding.
				java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer(s);
				stringBuffer.ensureCapacity(length);
				// Only the missing tail is padded. Example: s of 3 characters with length 8 gets 5
				// spaces.
				for (int remaining = length - java.lang.String.instancehelper_length(s); remaining > 0; remaining -= CHARINITARRAYSIZE)
				{
					if (remaining > CHARINITARRAYSIZE)
					{
						stringBuffer.append(MQSESSION.charInitArray);
					}
					else
					{
						stringBuffer.append(MQSESSION.charInitArray, 0, remaining);
					}
				}
				text = stringBuffer.toString();
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "setStringToLength(String,int)", text, 2);
			}
			return text;
		}

		// Creates the session for a managed connection from four of its properties, then links the
		// session back to that connection through mqManCon. The Thread affinity and Thread access
		// values go to the constructor, while transport and hostname only choose the bind type.
		// Any MQException from the constructor reaches the caller unchanged.
		[LineNumberTable(new byte[] { 161, 81, 103, 217, 98, 113, 98, 107, 162, 108, 109, 178, 191, 11, 169, 199, 163, 169, 199, 195, 114, 103, 177, 136, 103, 176 })]
		[Throws(new string[] { "com.ibm.mq.MQException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static MQSESSION getSession(MQManagedConnectionJ11 mqManCon)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "getSession(MQManagedConnectionJ11)", new object[] { mqManCon });
			}
			MQSESSION mqsession = null;
			// Thread affinity is true only when the property is present and true. A missing
			// property means no affinity.
			java.lang.Boolean boolean = (java.lang.Boolean)mqManCon.getProperty("Thread affinity");
			// num holds the affinity flag as 0 or 1. Example: a property holding false gives 0,
			// exactly as a missing property does.
			int num = 0;
			if (boolean != null && boolean.booleanValue())
			{
				num = 1;
			}
			// Thread access is read as a string, possibly null, and handed to the constructor as
			// threadingType.
			string stringProperty = mqManCon.getStringProperty("Thread access");
			string stringProperty2 = mqManCon.getStringProperty("transport");
			string stringProperty3 = mqManCon.getStringProperty("hostname", "");
			// Bindings mode (bind type 0) is used for the "MQSeries Bindings" transport, or for
			// "MQSeries" with an empty hostname. The hostname defaults to "" when it is unset.
			// Every other combination creates a bind type 2 session.
			if (java.lang.String.instancehelper_equals(stringProperty2, "MQSeries Bindings") || (java.lang.String.instancehelper_equals(stringProperty2, "MQSeries") && java.lang.String.instancehelper_equals(stringProperty3, "")))
			{
				// The session is linked to mqManCon straight after construction, because
				// getConnectionCCSID, getMQCD and every XA verb read the connection through that
				// field.
				mqsession = new MQSESSION(0, num != 0, stringProperty);
				mqsession.mqManCon = mqManCon;
			}
			// mqsession is still null only when the bindings test failed, so this branch builds
			// the bind type 2 session for every other combination of transport and hostname.
			if (mqsession == null)
			{
				mqsession = new MQSESSION(2, num != 0, stringProperty);
				mqsession.mqManCon = mqManCon;
			}
			if (mqsession == null)
			{
				com.ibm.mq.MQException ex = new com.ibm.mq.MQException(MQC.MQCC_FAILED, 2298, "static method in MQSESSION");
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "getSession(MQManagedConnectionJ11)", ex);
				}
				throw ex;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "getSession(MQManagedConnectionJ11)", mqsession);
			}
			return mqsession;
		}

		// Connects through the SPI and then checks the queue manager's command level before the
		// connection is reported as usable. pName, jmqiCno and pHconn go to jmqiConnect as given,
		// and only the MQCNO inside mqcno is altered, and only for the call. The final codes may
		// come from the level check rather than the connect. They go to errorOccured with the same
		// Phconn, so reason 2162 disconnects the new handle.
		[LineNumberTable(new byte[] { 162, 169, 103, byte.MaxValue, 18, 69, 99, 104, 108, 103, 177, 193, 103, 103, 101, 167, 181, 150, 104, byte.MaxValue, 1, 74, 226, 56, 98, 103, 178, 113, 110, 238, 69, 135, 150, 103, 177 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void MQCONNX_j(string pName, com.ibm.mq.jmqi.system.JmqiConnectOptions jmqiCno, MQConnectionOptions mqcno, com.ibm.mq.jmqi.handles.Phconn pHconn, com.ibm.mq.jmqi.handles.Pint pCompCode, com.ibm.mq.jmqi.handles.Pint pReason)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "MQCONNX_j(String,JmqiConnectOptions,MQConnectionOptions,Phconn,Pint,Pint)", new object[] { pName, jmqiCno, mqcno, pHconn, pCompCode, pReason });
			}
			// A null connection-options object is reported as completion 2, reason 2139, without
			// calling JMQI. The connect is never attempted.
			if (mqcno == null)
			{
				pCompCode.x = MQC.MQCC_FAILED;
				pReason.x = 2139;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "MQCONNX_j(String,JmqiConnectOptions,MQConnectionOptions,Phconn,Pint,Pint)", 1);
				}
				return;
			}
			com.ibm.mq.jmqi.MQCNO jmqistructure = mqcno.getJMQIStructure();
			int options = jmqistructure.getOptions();
			// The connect options are ORed with 64 only for the duration of jmqiConnect. The
			// original value is saved in options and restored below, whatever the outcome. The
			// caller's MQConnectionOptions therefore never keeps the added bit.
			int num = options | 64;
			jmqistructure.setOptions(num);
			// Example: caller options 64 already carry the bit and go out unchanged as 64, while
			// options 0 go out as 64.
			this.jSPI.jmqiConnect(pName, jmqiCno, jmqistructure, null, pHconn, pCompCode, pReason);
			// The command level is checked only when the connect completed with 0 or 1. If the
			// check throws, the new connection is disconnected first. Then the exception's codes
			// overwrite the connect result, so the caller sees the check failure, not the connect
			// warning.
			if (pCompCode.x == MQC.MQCC_WARNING || pCompCode.x == MQC.MQCC_OK)
			{
				try
				{
					com.ibm.mq.jmqi.handles.Hconn hconn = pHconn.getHconn();
					// checkCmdLevel reports an unacceptable level by throwing JmqiException rather
					// than through codes, which is why the handling below is a catch block.
					this.jSPI.checkCmdLevel(hconn);
				}
				catch (com.ibm.mq.jmqi.JmqiException ex)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "MQCONNX_j(String,JmqiConnectOptions,MQConnectionOptions,Phconn,Pint,Pint)", ex);
					}
					// MQDISC writes its own codes into pCompCode and pReason. They are overwritten
					// on the next two lines, so the reported result is always the level-check
					// failure.
					this.jMQI.MQDISC(pHconn, pCompCode, pReason);
					pCompCode.x = ex.getCompCode();
					pReason.x = ex.getReason();
				}
			}
			// Restore runs on success and failure alike, so the shared MQCNO structure looks
			// unchanged to the caller. Example: caller options 2 go to the queue manager as 66 and
			// read back as 2.
			jmqistructure.setOptions(options);
			// errorOccured receives the Phconn rather than a bare handle, so a 2162 result
			// disconnects through the very holder the caller passed in.
			this.errorOccured(pHconn, pCompCode.x, pReason.x);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "MQCONNX_j(String,JmqiConnectOptions,MQConnectionOptions,Phconn,Pint,Pint)", 2);
			}
		}

		// Authenticates userId and password on an existing connection through JMQI. The detail
		// stays in pCompCode and pReason. errorOccured is not called, so a reason of 2162 here
		// does not disconnect.
		[LineNumberTable(new byte[] { 161, 225, 103, byte.MaxValue, 23, 70, 146, 105, 98, 130, 162, 103, 182 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal bool authenticate(com.ibm.mq.jmqi.handles.Hconn hconn, string userId, string password, com.ibm.mq.jmqi.handles.Pint pCompCode, com.ibm.mq.jmqi.handles.Pint pReason)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				// The password is masked in the trace, and a null password stays null, so traces
				// show whether one was supplied without revealing it.
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "authenticate(Hconn,String,String,Pint,Pint)", new object[] { hconn, userId, (password == null) ? null : "********", pCompCode, pReason });
			}
			this.jMQI.authenticate(hconn, userId, password, pCompCode, pReason);
			// The return value reflects only completion code 0. A warning (1) counts as failure
			// even though a reason is set.
			int num = ((pCompCode.x == MQC.MQCC_OK) ? 1 : 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "authenticate(Hconn,String,String,Pint,Pint)", java.lang.Boolean.valueOf(num != 0));
			}
			return num != 0;
		}

		// Disconnects the handle held in pHconn and then passes the outcome to errorOccured with
		// the same Phconn. If the disconnect itself returns reason 2162, errorOccured issues a
		// second MQDISC on that holder with its own throwaway codes, so the caller still sees the
		// first result.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 162, 233, 103, 191, 3, 142, 147, 103, 178 })]
		protected internal void MQDISC(com.ibm.mq.jmqi.handles.Phconn pHconn, com.ibm.mq.jmqi.handles.Pint pCompCode, com.ibm.mq.jmqi.handles.Pint pReason)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "MQDISC(Phconn,Pint,Pint)", new object[] { pHconn, pCompCode, pReason });
			}
			this.jMQI.MQDISC(pHconn, pCompCode, pReason);
			this.errorOccured(pHconn, pCompCode.x, pReason.x);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "MQDISC(Phconn,Pint,Pint)");
			}
		}

		// Closes the object in pHobj and passes Options through unchanged. The result goes to
		// errorOccured with hconn, which is wrapped in a fresh Phconn before any disconnect.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 162, 129, 103, 223, 18, 146, 149, 103, 178 })]
		protected internal void MQCLOSE(com.ibm.mq.jmqi.handles.Hconn hconn, com.ibm.mq.jmqi.handles.Phobj pHobj, int Options, com.ibm.mq.jmqi.handles.Pint pCompCode, com.ibm.mq.jmqi.handles.Pint pReason)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "MQCLOSE(Hconn,Phobj,int,Pint,Pint)", new object[] { hconn, pHobj, java.lang.Integer.valueOf(Options), pCompCode, pReason });
			}
			this.jMQI.MQCLOSE(hconn, pHobj, Options, pCompCode, pReason);
			this.errorOccured(hconn, pCompCode.x, pReason.x);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "MQCLOSE(Hconn,Phobj,int,Pint,Pint)");
			}
		}

		// Inquires one character attribute and returns it as a string. One selector is sent, no
		// integer attributes are requested, and AttrLength bytes are allocated for the answer.
		// Decoding runs whatever the completion code, so after a failed inquiry the string
		// reflects the buffer as JMQI left it. When the CCSID or charset cannot be resolved, the
		// method returns null and records an FFST, and pCompCode and pReason keep the inquiry's
		// own outcome.
		[LineNumberTable(new byte[] { 163, 145, 103, byte.MaxValue, 28, 69, 98, 107, 136, 152, 98, 99, 163, 103, 173, byte.MaxValue, 16, 88, 229, 42, 98, 103, 179, 103, 121, 115, 111, 111, 243, 76, 229, 54, 98, 103, 179, 103, 115, 124, 111, 179, 149, 103, 178 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal string MQINQ(com.ibm.mq.jmqi.handles.Hconn hconn, com.ibm.mq.jmqi.handles.Hobj hobj, int Selector, int AttrLength, com.ibm.mq.jmqi.handles.Pint pCompCode, com.ibm.mq.jmqi.handles.Pint pReason)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "MQINQ(Hconn,Hobj,int,int,Pint,Pint)", new object[]
				{
					hconn,
					hobj,
					java.lang.Integer.valueOf(Selector),
					java.lang.Integer.valueOf(AttrLength),
					pCompCode,
					pReason
				});
			}
			int selectorCount = 1;
			int[] pSelectors = new int[] { Selector };
			// The character buffer holds AttrLength bytes. It is decoded with the Java charset
			// mapped from the connection's CCSID, so the returned string spans the whole buffer,
			// including any padding.
			byte[] pCharAttrs = new byte[AttrLength];
			this.jMQI.MQINQ(hconn, hobj, selectorCount, pSelectors, 0, null, AttrLength, pCharAttrs, pCompCode, pReason);
			// num and text start as 0 and null, so the FFST data below shows how far the lookup
			// got before it threw.
			int num = 0;
			string text = null;
			string text2 = null;
			try
			{
				num = hconn.getCcsid();
				text = MQSESSION.jmqiEnv.getJavaCharacterSet(num);
				text2 = java.lang.String.newhelper(pCharAttrs, text);
			}
			catch (com.ibm.mq.jmqi.JmqiException ex)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "MQINQ(Hconn,Hobj,int,int,Pint,Pint)", ex, 1);
				}
				java.util.HashMap hashMap = new java.util.HashMap();
				hashMap.put("reason", java.lang.Integer.toString(ex.getReason()));
				hashMap.put("ccsid", java.lang.Integer.toString(num));
				hashMap.put("charset", text);
				hashMap.put("exception", ex);
				// Each catch passes its own probe identifier to Trace.ffst, so the two kinds of
				// conversion failure can be told apart in the record. No exception reaches the
				// caller.
				com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "MQINQ", "XO004005", hashMap, null);
			}
			catch (java.io.UnsupportedEncodingException ex2)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "MQINQ(Hconn,Hobj,int,int,Pint,Pint)", ex2, 2);
				}
				java.util.HashMap hashMap = new java.util.HashMap();
				hashMap.put("ccsid", java.lang.Integer.toString(num));
				// For an unsupported encoding, the FFST records the native charset rather than the
				// one that was tried.
				hashMap.put("charset", MQSESSION.getJmqiEnv().getNativeCharSet().charsetId);
				hashMap.put("exception", ex2);
				com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "MQINQ", "XO004006", hashMap, null);
			}
			// errorOccured runs after decoding, so a 2162 from the inquiry disconnects the
			// connection even though the string has already been built.
			this.errorOccured(hconn, pCompCode.x, pReason.x);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "MQINQ(Hconn,Hobj,int,int,Pint,Pint)", text2);
			}
			return text2;
		}

		// Passes the caller's selector, integer and character arrays straight to JMQI with no
		// checks or encoding, so JMQI works on pIntAttrs and pCharAttrs in place. Callers decode
		// the character bytes themselves; the single-selector overload decodes with the
		// connection's CCSID.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 163, 122, 103, byte.MaxValue, 55, 70, 156, 149, 103, 178 })]
		protected internal void MQINQ(com.ibm.mq.jmqi.handles.Hconn hconn, com.ibm.mq.jmqi.handles.Hobj hobj, int SelectorCount, int[] pSelectors, int IntAttrCount, int[] pIntAttrs, int CharAttrLength, byte[] pCharAttrs, com.ibm.mq.jmqi.handles.Pint pCompCode, com.ibm.mq.jmqi.handles.Pint pReason)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "MQINQ(Hconn,Hobj,int,int [ ],int,int [ ],int,byte [ ],Pint,Pint)", new object[]
				{
					hconn,
					hobj,
					java.lang.Integer.valueOf(SelectorCount),
					pSelectors,
					java.lang.Integer.valueOf(IntAttrCount),
					pIntAttrs,
					java.lang.Integer.valueOf(CharAttrLength),
					pCharAttrs,
					pCompCode,
					pReason
				});
			}
			this.jMQI.MQINQ(hconn, hobj, SelectorCount, pSelectors, IntAttrCount, pIntAttrs, CharAttrLength, pCharAttrs, pCompCode, pReason);
			this.errorOccured(hconn, pCompCode.x, pReason.x);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "MQINQ(Hconn,Hobj,int,int [ ],int,int [ ],int,byte [ ],Pint,Pint)");
			}
		}

		// Sets attributes from arrays the caller has already prepared. Counts, lengths and arrays
		// reach JMQI exactly as given, with no null checks or encoding, and the result goes to
		// errorOccured.
		[LineNumberTable(new byte[] { 165, 15, 103, byte.MaxValue, 55, 71, 156, 149, 103, 178 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void MQSET(com.ibm.mq.jmqi.handles.Hconn hconn, com.ibm.mq.jmqi.handles.Hobj hobj, int SelectorCount, int[] pSelectors, int IntAttrCount, int[] pIntAttrs, int CharAttrLength, byte[] pCharAttrs, com.ibm.mq.jmqi.handles.Pint pCompCode, com.ibm.mq.jmqi.handles.Pint pReason)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "MQSET(Hconn,Hobj,int,int [ ],int,int [ ],int,byte [ ],Pint,Pint)", new object[]
				{
					hconn,
					hobj,
					java.lang.Integer.valueOf(SelectorCount),
					pSelectors,
					java.lang.Integer.valueOf(IntAttrCount),
					pIntAttrs,
					java.lang.Integer.valueOf(CharAttrLength),
					pCharAttrs,
					pCompCode,
					pReason
				});
			}
			this.jMQI.MQSET(hconn, hobj, SelectorCount, pSelectors, IntAttrCount, pIntAttrs, CharAttrLength, pCharAttrs, pCompCode, pReason);
			this.errorOccured(hconn, pCompCode.x, pReason.x);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "MQSET(Hconn,Hobj,int,int [ ],int,int [ ],int,byte [ ],Pint,Pint)");
			}
		}

		// Sets one character attribute from a Java string, sending one selector and no integer
		// attributes. Conversion problems are recorded as FFSTs and never thrown, so the caller
		// learns the outcome only from pCompCode and pReason after the set.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 165, 39, 103, byte.MaxValue, 33, 69, 98, 107, 130, 98, 163, 103, 173, byte.MaxValue, 16, 88, 229, 42, 98, 103, 179, 103, 121, 115, 111, 111, 243, 76, 229, 54, 98, 103, 179, 103, 115, 111, 111, 179, 152, 149, 103, 176 })]
		protected internal void MQSET(com.ibm.mq.jmqi.handles.Hconn hconn, com.ibm.mq.jmqi.handles.Hobj hobj, int Selector, string Attr, int AttrLength, com.ibm.mq.jmqi.handles.Pint pCompCode, com.ibm.mq.jmqi.handles.Pint pReason)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "MQSET(Hconn,Hobj,int,String,int,Pint,Pint)", new object[]
				{
					hconn,
					hobj,
					java.lang.Integer.valueOf(Selector),
					Attr,
					java.lang.Integer.valueOf(AttrLength),
					pCompCode,
					pReason
				});
			}
			// The attribute string is encoded with the charset mapped from the connection's CCSID
			// before the set. AttrLength is passed as given, not the encoded byte count.
			int selectorCount = 1;
			int[] pSelectors = new int[] { Selector };
			byte[] pCharAttrs = null;
			int num = 0;
			string text = null;
			try
			{
				num = hconn.getCcsid();
				text = MQSESSION.jmqiEnv.getJavaCharacterSet(num);
				// getBytes takes the charset by its Java name. An unknown name raises
				// UnsupportedEncodingException, which the second catch below handles.
				pCharAttrs = java.lang.String.instancehelper_getBytes(Attr, text);
			}
			catch (com.ibm.mq.jmqi.JmqiException ex)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "MQSET(Hconn,Hobj,int,String,int,Pint,Pint)", ex, 1);
				}
				java.util.HashMap hashMap = new java.util.HashMap();
				hashMap.put("reason", java.lang.Integer.toString(ex.getReason()));
				hashMap.put("ccsid", java.lang.Integer.toString(num));
				hashMap.put("charset", text);
				hashMap.put("exception", ex);
				// An encoding failure is recorded as an FFST, and pCharAttrs stays null for the
				// following MQSET call.
				com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "MQSET", "XO004007", hashMap, null);
			}
			catch (java.io.UnsupportedEncodingException ex2)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "MQSET(Hconn,Hobj,int,String,int,Pint,Pint)", ex2, 2);
				}
				java.util.HashMap hashMap = new java.util.HashMap();
				hashMap.put("ccsid", java.lang.Integer.toString(num));
				hashMap.put("charset", text);
				hashMap.put("exception", ex2);
				com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "MQSET", "XO004008", hashMap, null);
			}
			// The set runs whether or not encoding worked, and only its codes reach the caller and
			// errorOccured.
			this.jMQI.MQSET(hconn, hobj, selectorCount, pSelectors, 0, null, AttrLength, pCharAttrs, pCompCode, pReason);
			this.errorOccured(hconn, pCompCode.x, pReason.x);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "MQSET(Hconn,Hobj,int,String,int,Pint,Pint)");
			}
		}

		// Maps a transport name to a new managed connection factory of the matching kind, giving
		// its constructor tcc and the caller's own configuration map. The copy made for tracing is
		// never passed on.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 161, 13, 103, 109, 103, 113, 127, 2, 130, 223, 2, 109, 104, 103, 145, 130, 109, 104, 103, 145, 194, 113, 103, 144 })]
		[Throws(new string[] { "com.ibm.mq.MQException" })]
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static MQManagedConnectionFactory getMQManagedConnectionFactory(string transport, string tcc, java.util.Map connFactoryConfig)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				// The configuration map is copied before the password is masked, so the caller's
				// map is never changed by tracing.
				if (connFactoryConfig.containsKey("password"))
				{
					java.util.HashMap hashMap = new java.util.HashMap(connFactoryConfig);
					((java.util.Map)hashMap).put("password", "********");
					com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "getMQManagedConnectionFactory(String,String,Map)", new object[] { transport, tcc, hashMap });
				}
				else
				{
					com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "getMQManagedConnectionFactory(String,String,Map)", new object[] { transport, tcc, connFactoryConfig });
				}
			}
			// Only "MQSeries Bindings" and "MQSeries Client" are accepted. Any other transport,
			// including null, throws an MQException with reason 2012.
			if (java.lang.String.instancehelper_equals(transport, "MQSeries Bindings"))
			{
				MQBindingsManagedConnectionFactoryJ11 mqbindingsManagedConnectionFactoryJ = new MQBindingsManagedConnectionFactoryJ11(tcc, connFactoryConfig);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "getMQManagedConnectionFactory(String,String,Hashtable)", mqbindingsManagedConnectionFactoryJ, 1);
				}
				return mqbindingsManagedConnectionFactoryJ;
			}
			if (java.lang.String.instancehelper_equals(transport, "MQSeries Client"))
			{
				MQClientManagedConnectionFactoryJ11 mqclientManagedConnectionFactoryJ = new MQClientManagedConnectionFactoryJ11(tcc, connFactoryConfig);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "getMQManagedConnectionFactory(String,String,Hashtable)", mqclientManagedConnectionFactoryJ, 2);
				}
				return mqclientManagedConnectionFactoryJ;
			}
			// The exception carries a descriptive string as its source because a static method has
			// no instance to pass, unlike the constructor, which passes this.
			com.ibm.mq.MQException ex = new com.ibm.mq.MQException(MQC.MQCC_FAILED, 2012, "static method in MQSESSION");
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "getMQManagedConnectionFactory(String,String,Hashtable)", ex);
			}
			throw ex;
		}

		// Creates connection request info for the bindings or client transport from map h. The
		// caller's map itself, not the masked copy made for tracing, goes to the request info
		// constructor.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 71, 130, 106, 109, 103, 113, 159, 7, 130, 223, 7, 109, 103, 103, 145, 162, 109, 104, 103, 145, 194, 114, 103, 145 })]
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		[Throws(new string[] { "com.ibm.mq.MQException" })]
		internal static MQConnectionRequestInfo getConnectionRequestInfo(string transport, java.util.Map h, bool b)
		{
			// b is held as 0 or 1 for tracing and turned back into a boolean for the client
			// constructor.
			int num = (b ? 1 : 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				if (h.containsKey("password"))
				{
					// The copy masks the password for tracing only, so the caller's map keeps its
					// value.
					java.util.Hashtable hashtable = new java.util.Hashtable(h);
					hashtable.put("password", "********");
					com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "getConnectionRequestInfo(String,Hashtable,boolean)", new object[] { transport, hashtable, java.lang.Boolean.valueOf(num != 0) });
				}
				else
				{
					com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "getConnectionRequestInfo(String,Hashtable,boolean)", new object[] { transport, h, java.lang.Boolean.valueOf(num != 0) });
				}
			}
			// The transport strings match those in getMQManagedConnectionFactory. An unknown
			// transport throws with reason 2012. Only the client request info receives the boolean
			// flag.
			if (java.lang.String.instancehelper_equals(transport, "MQSeries Bindings"))
			{
				BindingsConnectionRequestInfo bindingsConnectionRequestInfo = new BindingsConnectionRequestInfo(h);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "getConnectionRequestInfo(String,Hashtable,boolean)", bindingsConnectionRequestInfo, 1);
				}
				return bindingsConnectionRequestInfo;
			}
			if (java.lang.String.instancehelper_equals(transport, "MQSeries Client"))
			{
				ClientConnectionRequestInfo clientConnectionRequestInfo = new ClientConnectionRequestInfo(h, num != 0);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "getConnectionRequestInfo(String,Hashtable,boolean)", clientConnectionRequestInfo, 2);
				}
				return clientConnectionRequestInfo;
			}
			com.ibm.mq.MQException ex = new com.ibm.mq.MQException(MQC.MQCC_FAILED, 2012, "static method in MQSESSION");
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "getConnectionRequestInfo(String,Hashtable,boolean)", ex);
			}
			throw ex;
		}

		// Returns a fixed CCSID that depends only on the platform flag, never on a connection.
		// getConnectionCCSID is the per-connection counterpart.
		[LineNumberTable(new byte[] { 160, 214, 103, 143, 103, 103, 144, 103, 186, 166, 103, 144, 103, 186 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Protected | Modifiers.Static | Modifiers.Final)]
		protected internal static int getDefaultCCSID()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "getDefaultCCSID()");
			}
			// The default CCSID is 500 on z/OS and OS/390 and 819 everywhere else, as decided once
			// by the static initialiser.
			if (MQSESSION.zSeries)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.traceData("getDefaultCCSID", "500", null);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "getDefaultCCSID()", java.lang.Integer.valueOf(500), 1);
				}
				return 500;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.traceData("getDefaultCCSID", "819", null);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "getDefaultCCSID()", java.lang.Integer.valueOf(819), 2);
			}
			return 819;
		}

		// Returns a three-letter prefix chosen only by zSeries, so every call in a process gets
		// the same answer.
		[LineNumberTable(new byte[] { 161, 52, 103, 143, 103, 103, 144, 103, 181, 166, 103, 144, 103, 181 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Protected | Modifiers.Static | Modifiers.Final)]
		protected internal static string getProductPrefix()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "getProductPrefix()");
			}
			// The product prefix is "CSQ" on z/OS and OS/390 and "AMQ" elsewhere.
			if (MQSESSION.zSeries)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.traceData("getProductPrefix", "CSQ", null);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "getProductPrefix()", "CSQ", 1);
				}
				return "CSQ";
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.traceData("getProductPrefix", "AMQ", null);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "getProductPrefix()", "AMQ", 2);
			}
			return "AMQ";
		}

		// Opens the object described by pObjDesc and passes Options unchanged; pHobj receives the
		// new object handle. Only the descriptor is null-checked. The result goes to errorOccured
		// after the descriptor has been refreshed.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 163, 202, 103, byte.MaxValue, 23, 70, 99, 104, 108, 103, 179, 129, 135, 180, 134, 149, 103, 179 })]
		protected internal void MQOPEN(com.ibm.mq.jmqi.handles.Hconn hconn, MQOD pObjDesc, int Options, com.ibm.mq.jmqi.handles.Phobj pHobj, com.ibm.mq.jmqi.handles.Pint pCompCode, com.ibm.mq.jmqi.handles.Pint pReason)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "MQOPEN(Hconn,MQOD,int,Phobj,Pint,Pint)", new object[]
				{
					hconn,
					pObjDesc,
					java.lang.Integer.valueOf(Options),
					pHobj,
					pCompCode,
					pReason
				});
			}
			// A null object descriptor is reported as completion 2, reason 2044, without calling
			// JMQI.
			if (pObjDesc == null)
			{
				pCompCode.x = MQC.MQCC_FAILED;
				pReason.x = 2044;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "MQOPEN(Hconn,MQOD,int,Phobj,Pint,Pint)", 1);
				}
				return;
			}
			// JMQI works on this structure, and updateFromJMQIStructure below refreshes the
			// wrapper from it.
			com.ibm.mq.jmqi.MQOD jmqistructure = pObjDesc.getJMQIStructure();
			this.jMQI.MQOPEN(hconn, jmqistructure, Options, pHobj, pCompCode, pReason);
			// The descriptor is copied back even when the open fails, so the caller sees whatever
			// JMQI left in the structure.
			pObjDesc.updateFromJMQIStructure();
			this.errorOccured(hconn, pCompCode.x, pReason.x);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "MQOPEN(Hconn,MQOD,int,Phobj,Pint,Pint)", 2);
			}
		}

		// Reads the CCSID from the handle the managed connection holds at the time of the call,
		// not from a handle passed in.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 161, 252, 103, 176, 108, 130, 249, 74, 226, 56, 97, 103, 241, 71, 103, 182 })]
		protected internal int getConnectionCCSID()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "getConnectionCCSID()");
			}
			// mqManCon must already be set, as getSession does, or this throws. A CCSID lookup
			// failure is traced and returns 0, so callers must treat 0 as unknown.
			com.ibm.mq.jmqi.handles.Hconn hconn = this.mqManCon.getHconn();
			int num = 0;
			try
			{
				num = hconn.getCcsid();
			}
			catch (com.ibm.mq.jmqi.JmqiException ex)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "getConnectionCCSID()", ex);
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "getConnectionCCSID()", java.lang.Integer.valueOf(num));
			}
			return num;
		}

		// Gets one message into pBuffer using MQMD and get-options wrappers, and pDataLength
		// receives the length JMQI reports. The descriptor structure is built and read back with
		// argument 0, where the put paths pass the put options instead. After the call both
		// wrappers are refreshed, success or not, and then errorOccured runs.
		[LineNumberTable(new byte[] { 162, 249, 103, byte.MaxValue, 39, 71, 100, 104, 108, 103, 179, 225, 70, 100, 104, 108, 103, 179, 129, 169, 103, 105, 233, 69, 99, 104, 108, 103, 179, 129, 168, 217, 103, 135, 149, 103, 179 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void MQGET(com.ibm.mq.jmqi.handles.Hconn hconn, com.ibm.mq.jmqi.handles.Hobj hobj, MQMD pMsgDesc, MQGetMessageOptions pGetMsgOpts, int BufferLength, java.nio.ByteBuffer pBuffer, com.ibm.mq.jmqi.handles.Pint pDataLength, com.ibm.mq.jmqi.handles.Pint pCompCode, com.ibm.mq.jmqi.handles.Pint pReason)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "MQGET(Hconn,Hobj,MQMD,MQGetMessageOptions,int,ByteBuffer,Pint,Pint,Pint)", new object[]
				{
					hconn,
					hobj,
					pMsgDesc,
					pGetMsgOpts,
					java.lang.Integer.valueOf(BufferLength),
					pBuffer,
					pDataLength,
					pCompCode,
					pReason
				});
			}
			// Parameter checks run in a fixed order: buffer (2004), then get options (2186), then
			// descriptor (2026). The first null found decides the reported reason.
			if (pBuffer == null)
			{
				pCompCode.x = MQC.MQCC_FAILED;
				pReason.x = 2004;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "MQGET(Hconn,Hobj,MQMD,MQGetMessageOptions,int,ByteBuffer,Pint,Pint,Pint)", 1);
				}
				return;
			}
			// The get options are defaulted before the descriptor check. On a null descriptor, the
			// default bit is already set in the JMQI structure, while the caller's object is not
			// updated.
			if (pGetMsgOpts == null)
			{
				pCompCode.x = MQC.MQCC_FAILED;
				pReason.x = 2186;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "MQGET(Hconn,Hobj,MQMD,MQGetMessageOptions,int,ByteBuffer,Pint,Pint,Pint)", 2);
				}
				return;
			}
			// The get-options structure is built for this hconn, and its options are saved in
			// options before the default bit is considered.
			com.ibm.mq.jmqi.MQGMO jmqistructure = pGetMsgOpts.getJMQIStructure(hconn);
			int options = jmqistructure.getOptions();
			// When none of the bits in 4102 are set in the get options, 4 is ORed in. Any explicit
			// choice among those bits by the caller is left alone. Example: options 0 become 4,
			// while options 2 stay 2.
			if ((options & 4102) == 0)
			{
				jmqistructure.setOptions(options | 4);
			}
			if (pMsgDesc == null)
			{
				pCompCode.x = MQC.MQCC_FAILED;
				pReason.x = MQC.MQRC_MD_ERROR;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "MQGET(Hconn,Hobj,MQMD,MQGetMessageOptions,int,ByteBuffer,Pint,Pint,Pint)", 3);
				}
				return;
			}
			// This overload never restores the get options after the call, unlike the MQMsg2
			// overload. The value ORed with 4 above stays in the JMQI structure when
			// updateFromJMQIStructure copies it back.
			com.ibm.mq.jmqi.MQMD jmqistructure2 = pMsgDesc.getJMQIStructure(0);
			this.jMQI.MQGET(hconn, hobj, jmqistructure2, jmqistructure, BufferLength, pBuffer, pDataLength, pCompCode, pReason);
			// The wrappers are refreshed before errorOccured, so even when a 2162 leads to a
			// disconnect, the caller still sees what JMQI returned in the descriptor and options.
			pGetMsgOpts.updateFromJMQIStructure();
			pMsgDesc.updateFromJMQIStructure(0);
			this.errorOccured(hconn, pCompCode.x, pReason.x);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "MQGET(Hconn,Hobj,MQMD,MQGetMessageOptions,int,ByteBuffer,Pint,Pint,Pint)", 4);
			}
		}

		// Gets a message whose descriptor is an MQMsg2 structure passed directly to JMQI, so
		// nothing is copied back into pMsg2 here. The buffer and get-options checks and the
		// default bit match the MQMD overload, but there is no descriptor check. spiBatchedGet
		// delegates to this overload.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 163, 65, 103, byte.MaxValue, 39, 71, 100, 104, 108, 103, 179, 193, 100, 104, 108, 103, 179, 129, 169, 103, 105, 201, 190, 199, 135, 149, 103, 179 })]
		protected internal void MQGET(com.ibm.mq.jmqi.handles.Hconn hconn, com.ibm.mq.jmqi.handles.Hobj hobj, MQMsg2 pMsg2, MQGetMessageOptions pGetMsgOpts, int BufferLength, java.nio.ByteBuffer pBuffer, com.ibm.mq.jmqi.handles.Pint pDataLength, com.ibm.mq.jmqi.handles.Pint pCompCode, com.ibm.mq.jmqi.handles.Pint pReason)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "MQGET(Hconn,Hobj,MQMsg2,MQGetMessageOptions,int,ByteBuffer,Pint,Pint,Pint)", new object[]
				{
					hconn,
					hobj,
					pMsg2,
					pGetMsgOpts,
					java.lang.Integer.valueOf(BufferLength),
					pBuffer,
					pDataLength,
					pCompCode,
					pReason
				});
			}
			if (pBuffer == null)
			{
				pCompCode.x = MQC.MQCC_FAILED;
				pReason.x = 2004;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "MQGET(Hconn,Hobj,MQMsg2,MQGetMessageOptions,int,ByteBuffer,Pint,Pint,Pint)", 1);
				}
				return;
			}
			if (pGetMsgOpts == null)
			{
				pCompCode.x = MQC.MQCC_FAILED;
				pReason.x = 2186;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "MQGET(Hconn,Hobj,MQMsg2,MQGetMessageOptions,int,ByteBuffer,Pint,Pint,Pint)", 2);
				}
				return;
			}
			com.ibm.mq.jmqi.MQGMO jmqistructure = pGetMsgOpts.getJMQIStructure(hconn);
			int options = jmqistructure.getOptions();
			// Example: options 4096 already contain a bit of 4102 and stay as they are, while
			// options 8 contain none and go out as 12.
			if ((options & 4102) == 0)
			{
				jmqistructure.setOptions(options | 4);
			}
			// The MQMsg2 structure is fetched inline, so a null pMsg2 throws here instead of
			// producing a reason code.
			this.jMQI.MQGET(hconn, hobj, pMsg2.getJMQIStructure(), jmqistructure, BufferLength, pBuffer, pDataLength, pCompCode, pReason);
			// The original get options are restored before copying back, so the caller's
			// MQGetMessageOptions does not gain the defaulted bit.
			jmqistructure.setOptions(options);
			pGetMsgOpts.updateFromJMQIStructure();
			this.errorOccured(hconn, pCompCode.x, pReason.x);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "MQGET(Hconn,Hobj,MQMsg2,MQGetMessageOptions,int,ByteBuffer,Pint,Pint,Pint)", 3);
			}
		}

		// Puts pBuffer to an open object using MQMD and put-options wrappers. Checks run buffer
		// (2004), then put options (MQRC_PMO_ERROR), then descriptor (MQRC_MD_ERROR). The default
		// put bit is applied before the descriptor check, so a null descriptor returns with the
		// bit still set in the JMQI structure. After the put, the descriptor is refreshed, the
		// options are restored and the put-options wrapper is refreshed, in that order.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 163, 235, 103, byte.MaxValue, 33, 70, 100, 104, 108, 103, 179, 193, 100, 104, 108, 103, 179, 161, 104, 167, 101, 201, 99, 104, 108, 103, 179, 129, 168, 247, 69, 167, 167, 135, 149, 103, 179 })]
		protected internal void MQPUT(com.ibm.mq.jmqi.handles.Hconn hconn, com.ibm.mq.jmqi.handles.Hobj hobj, MQMD pMsgDesc, MQPutMessageOptions pPutMsgOpts, int BufferLength, java.nio.ByteBuffer pBuffer, com.ibm.mq.jmqi.handles.Pint pCompCode, com.ibm.mq.jmqi.handles.Pint pReason)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "MQPUT(Hconn,Hobj,MQMD,MQPutMessageOptions,int,ByteBuffer,Pint,Pint)", new object[]
				{
					hconn,
					hobj,
					pMsgDesc,
					pPutMsgOpts,
					java.lang.Integer.valueOf(BufferLength),
					pBuffer,
					pCompCode,
					pReason
				});
			}
			if (pBuffer == null)
			{
				pCompCode.x = MQC.MQCC_FAILED;
				pReason.x = 2004;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "MQPUT(Hconn,Hobj,MQMD,MQPutMessageOptions,int,ByteBuffer,Pint,Pint)", 1);
				}
				return;
			}
			if (pPutMsgOpts == null)
			{
				pCompCode.x = MQC.MQCC_FAILED;
				pReason.x = com.ibm.mq.MQException.MQRC_PMO_ERROR;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "MQPUT(Hconn,Hobj,MQMD,MQPutMessageOptions,int,ByteBuffer,Pint,Pint)", 2);
				}
				return;
			}
			com.ibm.mq.jmqi.MQPMO jmqistructure = pPutMsgOpts.getJMQIStructure();
			int options = jmqistructure.getOptions();
			// When neither bit of 6 is set in the put options, 4 is ORed in for the call. The same
			// rule appears in every put path in this class, so all puts behave alike.
			if ((options & 6) == 0)
			{
				// Example: options 0 go out as 4, options 2 stay 2, and options 8 go out as 12.
				jmqistructure.setOptions(options | 4);
			}
			if (pMsgDesc == null)
			{
				pCompCode.x = MQC.MQCC_FAILED;
				pReason.x = MQC.MQRC_MD_ERROR;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "MQPUT(Hconn,Hobj,MQMD,MQPutMessageOptions,int,ByteBuffer,Pint,Pint)", 3);
				}
				return;
			}
			// The message descriptor is built and read back using the caller's original options,
			// not the defaulted ones. The value passed is options, read before the OR with 4.
			com.ibm.mq.jmqi.MQMD jmqistructure2 = pMsgDesc.getJMQIStructure(options);
			this.jMQI.MQPUT(hconn, hobj, jmqistructure2, jmqistructure, BufferLength, pBuffer, pCompCode, pReason);
			// The descriptor is updated before the put options are restored. Both use the saved
			// options value, so the order does not change what the descriptor sees.
			pMsgDesc.updateFromJMQIStructure(options);
			// Restoring before the put-options wrapper is refreshed means the wrapper reads back
			// the caller's options rather than the defaulted ones.
			jmqistructure.setOptions(options);
			pPutMsgOpts.updateFromJMQIStructure();
			this.errorOccured(hconn, pCompCode.x, pReason.x);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "MQPUT(Hconn,Hobj,MQMD,MQPutMessageOptions,int,ByteBuffer,Pint,Pint)", 4);
			}
		}

		// The same flow as the MQMD overload, except that the message structure comes straight
		// from pMsg2, there is no descriptor check, and nothing is copied back into pMsg2 here.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 164, 54, 103, byte.MaxValue, 33, 71, 100, 104, 108, 103, 179, 193, 100, 104, 108, 103, 179, 129, 104, 167, 101, 201, 188, 167, 135, 149, 103, 179 })]
		protected internal void MQPUT(com.ibm.mq.jmqi.handles.Hconn hconn, com.ibm.mq.jmqi.handles.Hobj hobj, MQMsg2 pMsg2, MQPutMessageOptions pPutMsgOpts, int BufferLength, java.nio.ByteBuffer pBuffer, com.ibm.mq.jmqi.handles.Pint pCompCode, com.ibm.mq.jmqi.handles.Pint pReason)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "MQPUT(Hconn,Hobj,MQMsg2,MQPutMessageOptions,int,ByteBuffer,Pint,Pint)", new object[]
				{
					hconn,
					hobj,
					pMsg2,
					pPutMsgOpts,
					java.lang.Integer.valueOf(BufferLength),
					pBuffer,
					pCompCode,
					pReason
				});
			}
			if (pBuffer == null)
			{
				pCompCode.x = MQC.MQCC_FAILED;
				pReason.x = 2004;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "MQPUT(Hconn,Hobj,MQMsg2,MQPutMessageOptions,int,ByteBuffer,Pint,Pint)", 1);
				}
				return;
			}
			if (pPutMsgOpts == null)
			{
				pCompCode.x = MQC.MQCC_FAILED;
				pReason.x = com.ibm.mq.MQException.MQRC_PMO_ERROR;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "MQPUT(Hconn,Hobj,MQMsg2,MQPutMessageOptions,int,ByteBuffer,Pint,Pint)", 2);
				}
				return;
			}
			com.ibm.mq.jmqi.MQPMO jmqistructure = pPutMsgOpts.getJMQIStructure();
			int options = jmqistructure.getOptions();
			if ((options & 6) == 0)
			{
				jmqistructure.setOptions(options | 4);
			}
			this.jMQI.MQPUT(hconn, hobj, pMsg2.getJMQIStructure(), jmqistructure, BufferLength, pBuffer, pCompCode, pReason);
			jmqistructure.setOptions(options);
			pPutMsgOpts.updateFromJMQIStructure();
			this.errorOccured(hconn, pCompCode.x, pReason.x);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "MQPUT(Hconn,Hobj,MQMsg2,MQPutMessageOptions,int,ByteBuffer,Pint,Pint)", 3);
			}
		}

		// Hands the whole get to the MQMsg2 MQGET overload, including its null checks, default get
		// bit and option restore, and then runs the error handling again.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.ibm.mq.MQException" })]
		[LineNumberTable(new byte[] { 165, 184, 103, byte.MaxValue, 39, 70, 149, 149, 103, 178 })]
		protected internal void spiBatchedGet(com.ibm.mq.jmqi.handles.Hconn hconn, com.ibm.mq.jmqi.handles.Hobj hobj, MQMsg2 pMsg2Desc, MQGetMessageOptions pGetMsgOpts, int BufferLength, java.nio.ByteBuffer pBuffer, com.ibm.mq.jmqi.handles.Pint pDataLength, com.ibm.mq.jmqi.handles.Pint pCompCode, com.ibm.mq.jmqi.handles.Pint pReason)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "spiBatchedGet(Hconn,Hobj,MQMsg2,MQGetMessageOptions,int,ByteBuffer,Pint,Pint,Pint)", new object[]
				{
					hconn,
					hobj,
					pMsg2Desc,
					pGetMsgOpts,
					java.lang.Integer.valueOf(BufferLength),
					pBuffer,
					pDataLength,
					pCompCode,
					pReason
				});
			}
			// MQGET already calls errorOccured. This second call repeats it with the same codes,
			// so on 2162 a disconnect is attempted twice.
			this.MQGET(hconn, hobj, pMsg2Desc, pGetMsgOpts, BufferLength, pBuffer, pDataLength, pCompCode, pReason);
			this.errorOccured(hconn, pCompCode.x, pReason.x);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "spiBatchedGet(Hconn,Hobj,MQMsg2,MQGetMessageOptions,int,ByteBuffer,Pint,Pint,Pint)");
			}
		}

		// Always 0, with no check against the connection.
		[LineNumberTable(new byte[] { 162, 45, 103, 187 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal int getMaxMessageSizeForBatch()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "getMaxMessageSizeForBatch()", "getter", java.lang.Integer.valueOf(0));
			}
			return 0;
		}

		// Puts through the SPI rather than MQPUT, with the null checks, default put bit and option
		// restore of MQPUT's MQMsg2 overload. Each call creates a new SPI put options object from
		// jmqiSysEnv.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 165, byte.MaxValue, 103, byte.MaxValue, 33, 71, 100, 104, 108, 103, 179, 193, 100, 104, 108, 103, 179, 129, 104, 167, 101, 169, 107, 167, 189, 167, 135, 149, 103, 179 })]
		protected internal void spiDefPut(com.ibm.mq.jmqi.handles.Hconn hconn, com.ibm.mq.jmqi.handles.Hobj hobj, MQMsg2 pMsg2, MQPutMessageOptions pPutMsgOpts, int BufferLength, java.nio.ByteBuffer pBuffer, com.ibm.mq.jmqi.handles.Pint pCompCode, com.ibm.mq.jmqi.handles.Pint pReason)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "spiDefPut(Hconn,Hobj,MQMsg2,MQPutMessageOptions,int,ByteBuffer,Pint,Pint)", new object[]
				{
					hconn,
					hobj,
					pMsg2,
					pPutMsgOpts,
					java.lang.Integer.valueOf(BufferLength),
					pBuffer,
					pCompCode,
					pReason
				});
			}
			if (pBuffer == null)
			{
				pCompCode.x = MQC.MQCC_FAILED;
				pReason.x = 2004;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "spiDefPut(Hconn,Hobj,MQMsg2,MQPutMessageOptions,int,ByteBuffer,Pint,Pint)", 1);
				}
				return;
			}
			if (pPutMsgOpts == null)
			{
				pCompCode.x = MQC.MQCC_FAILED;
				pReason.x = com.ibm.mq.MQException.MQRC_PMO_ERROR;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "spiDefPut(Hconn,Hobj,MQMsg2,MQPutMessageOptions,int,ByteBuffer,Pint,Pint)", 2);
				}
				return;
			}
			com.ibm.mq.jmqi.MQPMO jmqistructure = pPutMsgOpts.getJMQIStructure();
			int options = jmqistructure.getOptions();
			if ((options & 6) == 0)
			{
				jmqistructure.setOptions(options | 4);
			}
			com.ibm.mq.jmqi.system.SpiPutOptions spiPutOptions = MQSESSION.jmqiSysEnv.newSpiPutOptions();
			// A deferred put is a plain SPI put with its SPI option fixed at 4. spiPut passes the
			// caller's spiOptions instead.
			spiPutOptions.setOptions(4);
			// The put options go out with the default bit added when needed and are restored
			// straight after, whatever the result.
			this.jSPI.spiPut(hconn, hobj, pMsg2.getJMQIStructure(), jmqistructure, spiPutOptions, BufferLength, pBuffer, pCompCode, pReason);
			jmqistructure.setOptions(options);
			pPutMsgOpts.updateFromJMQIStructure();
			this.errorOccured(hconn, pCompCode.x, pReason.x);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "spiDefPut(Hconn,Hobj,MQMsg2,MQPutMessageOptions,int,ByteBuffer,Pint,Pint)", 3);
			}
		}

		// Gets a message through the SPI with caller-chosen SPI options. The buffer and
		// get-options checks and the default get bit follow MQGET. A new SPI options object is
		// then filled with spiOpts and the platform test before the call. When the platform read
		// succeeds, the get options are restored and the wrapper refreshed, as in MQGET's MQMsg2
		// overload.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.ibm.mq.MQException" })]
		[LineNumberTable(new byte[] { 166, 75, 103, byte.MaxValue, 50, 71, 100, 104, 108, 103, 177, 193, 100, 104, 108, 103, 177, 129, 169, 103, 105, 169, 107, 103, 232, 69, 106, 251, 78, 226, 52, 98, 103, 178, 104, 108, 103, 177, 193, 191, 0, 199, 135, 149, 103, 177 })]
		protected internal void spiGet(com.ibm.mq.jmqi.handles.Hconn hconn, com.ibm.mq.jmqi.handles.Hobj hobj, MQMsg2 pMsg2, MQGetMessageOptions pGetMsgOpts, int spiOpts, int BufferLength, java.nio.ByteBuffer pBuffer, com.ibm.mq.jmqi.handles.Pint pDataLength, com.ibm.mq.jmqi.handles.Pint pCompCode, com.ibm.mq.jmqi.handles.Pint pReason)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "spiGet(Hconn,Hobj,MQMsg2,MQGetMessageOptions,int,int,ByteBuffer,Pint,Pint,Pint)", new object[]
				{
					hconn,
					hobj,
					pMsg2,
					pGetMsgOpts,
					java.lang.Integer.valueOf(spiOpts),
					java.lang.Integer.valueOf(BufferLength),
					pBuffer,
					pDataLength,
					pCompCode,
					pReason
				});
			}
			if (pBuffer == null)
			{
				pCompCode.x = MQC.MQCC_FAILED;
				pReason.x = 2004;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "spiGet(Hconn,Hobj,MQMsg2,MQGetMessageOptions,int,int,ByteBuffer,Pint,Pint,Pint)", 1);
				}
				return;
			}
			if (pGetMsgOpts == null)
			{
				pCompCode.x = MQC.MQCC_FAILED;
				pReason.x = 2186;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "spiGet(Hconn,Hobj,MQMsg2,MQGetMessageOptions,int,int,ByteBuffer,Pint,Pint,Pint)", 2);
				}
				return;
			}
			com.ibm.mq.jmqi.MQGMO jmqistructure = pGetMsgOpts.getJMQIStructure(hconn);
			int options = jmqistructure.getOptions();
			if ((options & 4102) == 0)
			{
				jmqistructure.setOptions(options | 4);
			}
			com.ibm.mq.jmqi.system.SpiGetOptions spiGetOptions = MQSESSION.jmqiSysEnv.newSpiGetOptions();
			// The SPI get options use version 2, and the z/OS flag follows from platform 1.
			spiGetOptions.setVersion(2);
			spiGetOptions.setOptions(spiOpts);
			try
			{
				int platform = hconn.getPlatform();
				// setZOS gets true only for platform 1, the same value resolveV2Support tests for.
				spiGetOptions.setZOS(platform == 1);
			}
			catch (com.ibm.mq.jmqi.JmqiException ex)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "spiGet(Hconn,Hobj,MQMsg2,MQGetMessageOptions,int,int,ByteBuffer,Pint,Pint,Pint)", ex);
				}
				// If the platform cannot be read, the get is not attempted: MQRC_UNEXPECTED_ERROR
				// is returned and errorOccured is not called. The default get bit, if it was
				// added, stays in the JMQI structure because the restore below is not reached.
				pCompCode.x = MQC.MQCC_FAILED;
				pReason.x = MQC.MQRC_UNEXPECTED_ERROR;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "spiGet(Hconn,Hobj,MQMsg2,MQGetMessageOptions,int,int,ByteBuffer,Pint,Pint,Pint)", 3);
				}
				return;
			}
			this.jSPI.spiGet(hconn, hobj, pMsg2.getJMQIStructure(), jmqistructure, spiGetOptions, BufferLength, pBuffer, pDataLength, pCompCode, pReason);
			jmqistructure.setOptions(options);
			pGetMsgOpts.updateFromJMQIStructure();
			this.errorOccured(hconn, pCompCode.x, pReason.x);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "spiGet(Hconn,Hobj,MQMsg2,MQGetMessageOptions,int,int,ByteBuffer,Pint,Pint,Pint)", 4);
			}
		}

		// Puts through the SPI with caller-supplied SPI options. The null checks, default put bit
		// and restore match the other MQMsg2 put paths, and only the SPI options value differs
		// from spiDefPut.
		[LineNumberTable(new byte[] { 166, 155, 103, byte.MaxValue, 44, 71, 100, 104, 108, 103, 179, 193, 100, 104, 108, 103, 179, 129, 104, 167, 101, 169, 107, 168, 189, 167, 135, 149, 103, 179 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void spiPut(com.ibm.mq.jmqi.handles.Hconn hconn, com.ibm.mq.jmqi.handles.Hobj hobj, MQMsg2 pMsg2, MQPutMessageOptions pPutMsgOpts, int spiOptions, int BufferLength, java.nio.ByteBuffer pBuffer, com.ibm.mq.jmqi.handles.Pint pCompCode, com.ibm.mq.jmqi.handles.Pint pReason)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "spiPut(Hconn,Hobj,MQMsg2,MQPutMessageOptions,int,int,ByteBuffer,Pint,Pint)", new object[]
				{
					hconn,
					hobj,
					pMsg2,
					pPutMsgOpts,
					java.lang.Integer.valueOf(spiOptions),
					java.lang.Integer.valueOf(BufferLength),
					pBuffer,
					pCompCode,
					pReason
				});
			}
			if (pBuffer == null)
			{
				pCompCode.x = MQC.MQCC_FAILED;
				pReason.x = 2004;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "spiPut(Hconn,Hobj,MQMsg2,MQPutMessageOptions,int,int,ByteBuffer,Pint,Pint)", 1);
				}
				return;
			}
			if (pPutMsgOpts == null)
			{
				pCompCode.x = MQC.MQCC_FAILED;
				pReason.x = com.ibm.mq.MQException.MQRC_PMO_ERROR;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "spiPut(Hconn,Hobj,MQMsg2,MQPutMessageOptions,int,int,ByteBuffer,Pint,Pint)", 2);
				}
				return;
			}
			com.ibm.mq.jmqi.MQPMO jmqistructure = pPutMsgOpts.getJMQIStructure();
			int options = jmqistructure.getOptions();
			if ((options & 6) == 0)
			{
				jmqistructure.setOptions(options | 4);
			}
			com.ibm.mq.jmqi.system.SpiPutOptions spiPutOptions = MQSESSION.jmqiSysEnv.newSpiPutOptions();
			spiPutOptions.setOptions(spiOptions);
			this.jSPI.spiPut(hconn, hobj, pMsg2.getJMQIStructure(), jmqistructure, spiPutOptions, BufferLength, pBuffer, pCompCode, pReason);
			jmqistructure.setOptions(options);
			pPutMsgOpts.updateFromJMQIStructure();
			this.errorOccured(hconn, pCompCode.x, pReason.x);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "spiPut(Hconn,Hobj,MQMsg2,MQPutMessageOptions,int,int,ByteBuffer,Pint,Pint)", 3);
			}
		}

		// Reads the platform and command level from hconn, updates this session's QAT2 and V2
		// flags, and returns the V2 flag. On success, pCompCode and pReason are left as the caller
		// set them. Example: bind type 2 on a platform other than 1 at level 500 returns true,
		// while at level 420 it returns false and supportsQAT2 is unchanged. For bind type 0 the
		// V2 flag is never altered, so the result stays true.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 165, 108, 103, byte.MaxValue, 8, 69, 103, 135, 153, 100, 103, 226, 69, 100, 104, 135, 104, 103, 130, 104, 249, 76, 226, 57, 97, 103, 177, 108, 141, 103, 187 })]
		protected internal bool resolveV2Support(com.ibm.mq.jmqi.handles.Hconn hconn, com.ibm.mq.jmqi.handles.Hobj hobj, com.ibm.mq.jmqi.handles.Pint pCompCode, com.ibm.mq.jmqi.handles.Pint pReason)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "resolveV2Support(Hconn,Hobj,Pint,Pint)", new object[] { hconn, hobj, pCompCode, pReason });
			}
			try
			{
				int platform = hconn.getPlatform();
				int cmdLevel = hconn.getCmdLevel();
				// Only bind types 0, 1 and 2 change the flags. Any other type leaves supportsQAT2
				// and v2StructuresSupported as they were. Bind type 0 sets QAT2 on platform 1 and
				// never touches the V2 flag.
				switch (this.jmqiBindType)
				{
				// Example for bind type 0: platform 1 sets QAT2 whatever the command level, even
				// below 600.
				case 0:
					if (platform == 1)
					{
						this.supportsQAT2 = true;
					}
					break;
				case 1:
				case 2:
					// On platform 1, command level 600 or higher enables QAT2 and level 530 or
					// higher enables V2 structures. Example: level 550 gives V2 but not QAT2. On
					// other platforms the V2 threshold is 500.
					this.v2StructuresSupported = false;
					// The flag was cleared just above on every call, so a repeat call reflects
					// only the current level and never keeps an earlier true.
					if (platform == 1)
					{
						if (cmdLevel >= 600)
						{
							this.supportsQAT2 = true;
						}
						if (cmdLevel >= 530)
						{
							this.v2StructuresSupported = true;
						}
					}
					else if (cmdLevel >= 500)
					{
						this.v2StructuresSupported = true;
					}
					break;
				}
			}
			catch (com.ibm.mq.jmqi.JmqiException ex)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "resolveV2Support(Hconn,Hobj,Pint,Pint)", ex);
				}
				// A failure to read the platform or command level leaves both flags unchanged. The
				// exception's codes go back to the caller instead.
				pCompCode.x = ex.getCompCode();
				pReason.x = ex.getReason();
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "resolveV2Support(Hconn,Hobj,Pint,Pint)", java.lang.Boolean.valueOf(this.v2StructuresSupported));
			}
			// v2StructuresSupported starts true in the constructor. For bind types 1 and 2 it is
			// true only when the command level meets the threshold. A JmqiException is reported
			// through pCompCode and pReason instead of the return value.
			return this.v2StructuresSupported;
		}

		// Commits through JMQI. Example: a warning with any reason other than 2408 is left alone
		// and reaches both the caller and errorOccured as a warning. Only that exact pair is
		// rewritten.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 162, 146, 103, 191, 3, 142, 182, 103, 167, 147, 103, 178 })]
		protected internal void MQCMIT(com.ibm.mq.jmqi.handles.Hconn hconn, com.ibm.mq.jmqi.handles.Pint pCompCode, com.ibm.mq.jmqi.handles.Pint pReason)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "MQCMIT(Hconn,Pint,Pint)", new object[] { hconn, pCompCode, pReason });
			}
			this.jMQI.MQCMIT(hconn, pCompCode, pReason);
			// A commit that ends with completion 1 and reason 2408 is reported as full success (0,
			// 0). Callers and errorOccured never see that warning.
			if (pCompCode.x == MQC.MQCC_WARNING && pReason.x == 2408)
			{
				pCompCode.x = MQC.MQCC_OK;
				pReason.x = MQC.MQRC_NONE;
			}
			this.errorOccured(hconn, pCompCode.x, pReason.x);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "MQCMIT(Hconn,Pint,Pint)");
			}
		}

		[LineNumberTable(new byte[] { 162, 100, 103, 191, 3, 110, 103, 178 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void MQBACK(com.ibm.mq.jmqi.handles.Hconn hconn, com.ibm.mq.jmqi.handles.Pint pCompCode, com.ibm.mq.jmqi.handles.Pint pReason)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "MQBACK(Hconn,Pint,Pint)", new object[] { hconn, pCompCode, pReason });
			}
			// The back-out result goes straight back in pCompCode and pReason. errorOccured is not
			// called here, so reason 2162 from a back-out does not disconnect.
			this.jMQI.MQBACK(hconn, pCompCode, pReason);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "MQBACK(Hconn,Pint,Pint)");
			}
		}

		// Opens the object in pObjDesc, puts the message and closes the object in one JMQI call.
		// Checks run buffer (2004), then object descriptor (2044), then put options
		// (MQRC_PMO_ERROR). The default put bit and its restore match the other put paths.
		[LineNumberTable(new byte[] { 164, 200, 103, byte.MaxValue, 33, 71, 100, 104, 108, 103, 179, 193, 99, 104, 108, 103, 179, 129, 167, 100, 104, 108, 103, 179, 129, 104, 167, 101, 201, 188, 167, 167, 134, 149, 103, 179 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void MQPUT1(com.ibm.mq.jmqi.handles.Hconn hconn, MQOD pObjDesc, MQMsg2 pMsg2, MQPutMessageOptions pPutMsgOpts, int BufferLength, java.nio.ByteBuffer pBuffer, com.ibm.mq.jmqi.handles.Pint pCompCode, com.ibm.mq.jmqi.handles.Pint pReason)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "MQPUT1(Hconn,MQOD,MQMsg2,MQPutMessageOptions,int,ByteBuffer,Pint,Pint)", new object[]
				{
					hconn,
					pObjDesc,
					pMsg2,
					pPutMsgOpts,
					java.lang.Integer.valueOf(BufferLength),
					pBuffer,
					pCompCode,
					pReason
				});
			}
			if (pBuffer == null)
			{
				pCompCode.x = MQC.MQCC_FAILED;
				pReason.x = 2004;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "MQPUT1(Hconn,MQOD,MQMsg2,MQPutMessageOptions,int,ByteBuffer,Pint,Pint)", 1);
				}
				return;
			}
			if (pObjDesc == null)
			{
				pCompCode.x = MQC.MQCC_FAILED;
				pReason.x = 2044;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "MQPUT1(Hconn,MQOD,MQMsg2,MQPutMessageOptions,int,ByteBuffer,Pint,Pint)", 2);
				}
				return;
			}
			// The object descriptor structure is fetched before the put options are checked. A
			// null put-options object returns 2173 without calling JMQI.
			com.ibm.mq.jmqi.MQOD jmqistructure = pObjDesc.getJMQIStructure();
			if (pPutMsgOpts == null)
			{
				pCompCode.x = MQC.MQCC_FAILED;
				pReason.x = com.ibm.mq.MQException.MQRC_PMO_ERROR;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "MQPUT1(Hconn,MQOD,MQMsg2,MQPutMessageOptions,int,ByteBuffer,Pint,Pint)", 3);
				}
				return;
			}
			com.ibm.mq.jmqi.MQPMO jmqistructure2 = pPutMsgOpts.getJMQIStructure();
			int options = jmqistructure2.getOptions();
			if ((options & 6) == 0)
			{
				jmqistructure2.setOptions(options | 4);
			}
			// pMsg2 is not null-checked, so a null message throws here.
			this.jMQI.MQPUT1(hconn, jmqistructure, pMsg2.getJMQIStructure(), jmqistructure2, BufferLength, pBuffer, pCompCode, pReason);
			jmqistructure2.setOptions(options);
			pPutMsgOpts.updateFromJMQIStructure();
			// Both the put options and the object descriptor are copied back after the put,
			// success or not.
			pObjDesc.updateFromJMQIStructure();
			this.errorOccured(hconn, pCompCode.x, pReason.x);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "MQPUT1(Hconn,MQOD,MQMsg2,MQPutMessageOptions,int,ByteBuffer,Pint,Pint)", 4);
			}
		}

		// Forwards to the SPI's honourRRS and leaves its codes untouched. errorOccured is not
		// called.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 162, 83, 103, byte.MaxValue, 3, 69, 108, 137, 103, 178 })]
		internal void honourRRS(com.ibm.mq.jmqi.handles.Hconn hconn, com.ibm.mq.jmqi.handles.Pint pCompCode, com.ibm.mq.jmqi.handles.Pint pReason)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "honourRRS(Hconn,Pint,Pint)", new object[] { hconn, pCompCode, pReason });
			}
			// The cast repeats jSPI, which is the same object.
			com.ibm.mq.jmqi.system.JmqiSP jmqiSP = (com.ibm.mq.jmqi.system.JmqiSP)this.jMQI;
			jmqiSP.honourRRS(hconn, pCompCode, pReason);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "honourRRS(Hconn,Pint,Pint)");
			}
		}

		[LineNumberTable(new byte[] { 167, 32, 103, 223, 13, 108, 112, 103, 182 })]
		[Throws(new string[] { "java.lang.Exception" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int XACLOSE(string name, int rmid, int flags)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "XACLOSE(String,int,int)", new object[]
				{
					name,
					java.lang.Integer.valueOf(rmid),
					java.lang.Integer.valueOf(flags)
				});
			}
			// Every XA verb uses the connection handle from mqManCon, not a caller-supplied
			// handle, so mqManCon must be set before any XA call.
			com.ibm.mq.jmqi.handles.Hconn hconn = this.mqManCon.getHconn();
			// XA return codes pass through unchanged. errorOccured is not called for XA verbs.
			int num = this.jXA.xa_close(hconn, name, rmid, flags);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "XACLOSE(String,int,int)", java.lang.Integer.valueOf(num));
			}
			return num;
		}

		// Commits branch xid through the XA interface. rmid and flags pass through unchanged, as
		// in every XA verb here.
		[LineNumberTable(new byte[] { 167, 51, 103, 223, 13, 108, 112, 103, 182 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "java.lang.Exception" })]
		public int XACOMMIT(Xid xid, int rmid, int flags)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "XACOMMIT(Xid,int,int)", new object[]
				{
					xid,
					java.lang.Integer.valueOf(rmid),
					java.lang.Integer.valueOf(flags)
				});
			}
			com.ibm.mq.jmqi.handles.Hconn hconn = this.mqManCon.getHconn();
			int num = this.jXA.xa_commit(hconn, xid, rmid, flags);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "XACOMMIT(Xid,int,int)", java.lang.Integer.valueOf(num));
			}
			return num;
		}

		// Ends work on branch xid using the managed connection's current handle. The XA return
		// code is returned as it is.
		[LineNumberTable(new byte[] { 167, 70, 103, 191, 13, 108, 112, 103, 182 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "java.lang.Exception" })]
		public int XAEND(Xid xid, int rmid, int flags)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "XAEND(Xid,int,int)", new object[]
				{
					xid,
					java.lang.Integer.valueOf(rmid),
					java.lang.Integer.valueOf(flags)
				});
			}
			com.ibm.mq.jmqi.handles.Hconn hconn = this.mqManCon.getHconn();
			int num = this.jXA.xa_end(hconn, xid, rmid, flags);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "XAEND(Xid,int,int)", java.lang.Integer.valueOf(num));
			}
			return num;
		}

		// Forgets branch xid. Like the other XA verbs, it reads the handle from mqManCon, so it
		// needs getSession to have run.
		[LineNumberTable(new byte[] { 167, 88, 103, 223, 13, 108, 112, 103, 182 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "java.lang.Exception" })]
		public int XAFORGET(Xid xid, int rmid, int flags)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "XAFORGET(Xid,int,int)", new object[]
				{
					xid,
					java.lang.Integer.valueOf(rmid),
					java.lang.Integer.valueOf(flags)
				});
			}
			com.ibm.mq.jmqi.handles.Hconn hconn = this.mqManCon.getHconn();
			int num = this.jXA.xa_forget(hconn, xid, rmid, flags);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "XAFORGET(Xid,int,int)", java.lang.Integer.valueOf(num));
			}
			return num;
		}

		[LineNumberTable(new byte[] { 167, 106, 103, 223, 13, 108, 127, 10, 103, 182 })]
		[Throws(new string[] { "java.lang.Exception" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int XAOPEN(string name, int rmid, int flags)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "XAOPEN(String,int,int)", new object[]
				{
					name,
					java.lang.Integer.valueOf(rmid),
					java.lang.Integer.valueOf(flags)
				});
			}
			com.ibm.mq.jmqi.handles.Hconn hconn = this.mqManCon.getHconn();
			// The queue manager name is passed as "qmname=" followed by name. Example: name QM1
			// gives "qmname=QM1", and a null name gives "qmname=null".
			int num = this.jXA.xa_open(hconn, new java.lang.StringBuilder().append("qmname=").append(name).toString(), rmid, flags);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "XAOPEN(String,int,int)", java.lang.Integer.valueOf(num));
			}
			return num;
		}

		// Prepares branch xid. The value returned is the XA result from JMQI, passed back
		// unchanged.
		[LineNumberTable(new byte[] { 167, 125, 103, 223, 13, 108, 112, 103, 182 })]
		[Throws(new string[] { "java.lang.Exception" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int XAPREPARE(Xid xid, int rmid, int flags)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "XAPREPARE(Xid,int,int)", new object[]
				{
					xid,
					java.lang.Integer.valueOf(rmid),
					java.lang.Integer.valueOf(flags)
				});
			}
			com.ibm.mq.jmqi.handles.Hconn hconn = this.mqManCon.getHconn();
			int num = this.jXA.xa_prepare(hconn, xid, rmid, flags);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "XAPREPARE(Xid,int,int)", java.lang.Integer.valueOf(num));
			}
			return num;
		}

		// The caller's xids array goes to xa_recover as given, and its return value comes back
		// unchanged.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 167, 144, 103, 223, 13, 108, 112, 103, 182 })]
		[Throws(new string[] { "java.lang.Exception" })]
		public int XARECOVER(Xid[] xids, int rmid, int flags)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "XARECOVER(Xid [ ],int,int)", new object[]
				{
					xids,
					java.lang.Integer.valueOf(rmid),
					java.lang.Integer.valueOf(flags)
				});
			}
			com.ibm.mq.jmqi.handles.Hconn hconn = this.mqManCon.getHconn();
			int num = this.jXA.xa_recover(hconn, xids, rmid, flags);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "XARECOVER(Xid [ ],int,int)", java.lang.Integer.valueOf(num));
			}
			return num;
		}

		// Rolls back branch xid on the managed connection's current handle and returns the XA
		// result unchanged.
		[LineNumberTable(new byte[] { 167, 163, 103, 223, 13, 108, 112, 103, 182 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "java.lang.Exception" })]
		public int XAROLLBACK(Xid xid, int rmid, int flags)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "XAROLLBACK(Xid,int,int)", new object[]
				{
					xid,
					java.lang.Integer.valueOf(rmid),
					java.lang.Integer.valueOf(flags)
				});
			}
			com.ibm.mq.jmqi.handles.Hconn hconn = this.mqManCon.getHconn();
			int num = this.jXA.xa_rollback(hconn, xid, rmid, flags);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "XAROLLBACK(Xid,int,int)", java.lang.Integer.valueOf(num));
			}
			return num;
		}

		// Starts work on branch xid on the managed connection's current handle and returns the XA
		// result unchanged.
		[LineNumberTable(new byte[] { 167, 182, 103, 191, 13, 108, 112, 103, 182 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "java.lang.Exception" })]
		public int XASTART(Xid xid, int rmid, int flags)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "XASTART(Xid,int,int)", new object[]
				{
					xid,
					java.lang.Integer.valueOf(rmid),
					java.lang.Integer.valueOf(flags)
				});
			}
			com.ibm.mq.jmqi.handles.Hconn hconn = this.mqManCon.getHconn();
			int num = this.jXA.xa_start(hconn, xid, rmid, flags);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "XASTART(Xid,int,int)", java.lang.Integer.valueOf(num));
			}
			return num;
		}

		// Used after nearly every verb so a reason of 2162 closes the connection.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 167, 196, 103, 223, 13, 99, 102, 103, 103, 137, 103, 178 })]
		private void errorOccured(com.ibm.mq.jmqi.handles.Hconn hconn, int compCode, int reason)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "errorOccured(Hconn,int,int)", new object[]
				{
					hconn,
					java.lang.Integer.valueOf(compCode),
					java.lang.Integer.valueOf(reason)
				});
			}
			// A null hconn skips the disconnect handling entirely, so reason 2162 on a null handle
			// does nothing. A non-null handle is wrapped in a fresh Phconn so the Phconn overload
			// can run the shared disconnect logic.
			if (hconn != null)
			{
				com.ibm.mq.jmqi.JmqiEnvironment jmqiEnv = MQSESSION.getJmqiEnv();
				com.ibm.mq.jmqi.handles.Phconn phconn = jmqiEnv.newPhconn();
				phconn.setHconn(hconn);
				this.errorOccured(phconn, compCode, reason);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "errorOccured(Hconn,int,int)");
			}
		}

		// compCode plays no part in the decision. Example: a warning and a failure with reason
		// 2162 both disconnect, while a failure with any other reason does nothing.
		[LineNumberTable(new byte[] { 167, 215, 103, 223, 13, 143, 102, 103, 103, 174, 103, 178 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void errorOccured(com.ibm.mq.jmqi.handles.Phconn pHconn, int compCode, int reason)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "errorOccured(Phconn,int,int)", new object[]
				{
					pHconn,
					java.lang.Integer.valueOf(compCode),
					java.lang.Integer.valueOf(reason)
				});
			}
			// Only reason 2162 triggers any action here: the connection is then disconnected with
			// throwaway completion and reason holders. The caller's pCompCode and pReason keep the
			// values of the call that failed. Every other reason passes through untouched.
			switch (reason)
			{
			case 2162:
			{
				com.ibm.mq.jmqi.JmqiEnvironment jmqiEnv = MQSESSION.getJmqiEnv();
				com.ibm.mq.jmqi.handles.Pint compCode2 = jmqiEnv.newPint();
				com.ibm.mq.jmqi.handles.Pint reason2 = jmqiEnv.newPint();
				// pHconn is the caller's own holder when this is reached from MQCONNX_j or MQDISC,
				// but a fresh holder when it is reached through the Hconn overload. Only in the
				// first case can the caller see any change JMQI makes to it.
				this.jMQI.MQDISC(pHconn, compCode2, reason2);
				break;
			}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "errorOccured(Phconn,int,int)");
			}
		}

		[LineNumberTable(new byte[] { 160, 139, 103, 175, 103, 103, 144, 103, 182, 162, 103, 144, 103, 182 })]
		[Modifiers(Modifiers.Protected | Modifiers.Static | Modifiers.Final)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal static bool backoutOnImplicitDisc()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "backoutOnImplicitDisc()");
			}
			// Backout on implicit disconnect is false only on z/OS and OS/390.
			if (MQSESSION.zSeries)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.traceData("backoutOnImplicitDisc", "false", null);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "backoutOnImplicitDisc()", java.lang.Boolean.valueOf(false), 1);
				}
				return false;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.traceData("backoutOnImplicitDisc", "true", null);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "backoutOnImplicitDisc()", java.lang.Boolean.valueOf(true), 2);
			}
			return true;
		}

		// Returns the shared environment, or null if the static initialiser could not create it.
		// errorOccured uses it to create the Phconn and Pint holders for the 2162 disconnect.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 160, 244, 103, 185 })]
		public static com.ibm.mq.jmqi.JmqiEnvironment getJmqiEnv()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "getJmqiEnv()", "getter", MQSESSION.jmqiEnv);
			}
			return MQSESSION.jmqiEnv;
		}

		// Returns the same object as getJmqiEnv, typed as the system environment, or null after a
		// failed initialisation.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 160, byte.MaxValue, 103, 185 })]
		public static com.ibm.mq.jmqi.system.JmqiSystemEnvironment getJmqiSysEnv()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "getJmqiSysEnv()", "getter", MQSESSION.jmqiSysEnv);
			}
			return MQSESSION.jmqiSysEnv;
		}

		// Returns the bind type fixed at construction. Sessions built by getSession report 0 or 2.
		[LineNumberTable(new byte[] { 162, 25, 103, 191, 1 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int getJmqiBindType()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "getJmqiBindType()", "getter", java.lang.Integer.valueOf(this.jmqiBindType));
			}
			return this.jmqiBindType;
		}

		// Reports supportsQAT2, which stays false until resolveV2Support finds support for this
		// session.
		[LineNumberTable(new byte[] { 162, 58, 103, 191, 1 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool getSupportsQAT2()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "getSupportsQAT2()", "getter", java.lang.Boolean.valueOf(this.supportsQAT2));
			}
			return this.supportsQAT2;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 162, 71, 113, 103, 182 })]
		public MQChannelDefinition getMQCD()
		{
			// This requires mqManCon and its cno to be non-null. The value is read before tracing,
			// so a null throws before anything is traced.
			MQChannelDefinition mqcd = this.mqManCon.cno.getMQCD();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "getMQCD()", "getter", mqcd);
			}
			return mqcd;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 162, 113, 103, 191, 3, 143, 147, 103, 178 })]
		protected internal void MQBEGIN(com.ibm.mq.jmqi.handles.Hconn hconn, com.ibm.mq.jmqi.handles.Pint pCompCode, com.ibm.mq.jmqi.handles.Pint pReason)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "MQBEGIN(Hconn,Pint,Pint)", new object[] { hconn, pCompCode, pReason });
			}
			// The begin is issued with null options.
			this.jMQI.MQBEGIN(hconn, null, pCompCode, pReason);
			this.errorOccured(hconn, pCompCode.x, pReason.x);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "MQBEGIN(Hconn,Pint,Pint)");
			}
		}

		// MQPUT1 with an MQMD descriptor. Checks run buffer, then object descriptor, then put
		// options, then message descriptor. After the put, whatever the outcome, the descriptor is
		// refreshed with the saved options, the put options are restored, and the put-options and
		// object-descriptor wrappers are refreshed.
		[LineNumberTable(new byte[] { 164, 109, 103, byte.MaxValue, 33, 71, 100, 104, 108, 103, 179, 193, 99, 104, 108, 103, 179, 129, 167, 100, 104, 108, 103, 179, 129, 104, 167, 101, 201, 99, 104, 108, 103, 179, 129, 168, 247, 69, 167, 167, 167, 134, 149, 103, 179 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void MQPUT1(com.ibm.mq.jmqi.handles.Hconn hconn, MQOD pObjDesc, MQMD pMsgDesc, MQPutMessageOptions pPutMsgOpts, int BufferLength, java.nio.ByteBuffer pBuffer, com.ibm.mq.jmqi.handles.Pint pCompCode, com.ibm.mq.jmqi.handles.Pint pReason)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "MQPUT1(Hconn,MQOD,MQMD,MQPutMessageOptions,int,ByteBuffer,Pint,Pint)", new object[]
				{
					hconn,
					pObjDesc,
					pMsgDesc,
					pPutMsgOpts,
					java.lang.Integer.valueOf(BufferLength),
					pBuffer,
					pCompCode,
					pReason
				});
			}
			if (pBuffer == null)
			{
				pCompCode.x = MQC.MQCC_FAILED;
				pReason.x = 2004;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "MQPUT1(Hconn,MQOD,MQMD,MQPutMessageOptions,int,ByteBuffer,Pint,Pint)", 1);
				}
				return;
			}
			if (pObjDesc == null)
			{
				pCompCode.x = MQC.MQCC_FAILED;
				pReason.x = 2044;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "MQPUT1(Hconn,MQOD,MQMD,MQPutMessageOptions,int,ByteBuffer,Pint,Pint)", 2);
				}
				return;
			}
			com.ibm.mq.jmqi.MQOD jmqistructure = pObjDesc.getJMQIStructure();
			if (pPutMsgOpts == null)
			{
				pCompCode.x = MQC.MQCC_FAILED;
				pReason.x = com.ibm.mq.MQException.MQRC_PMO_ERROR;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "MQPUT1(Hconn,MQOD,MQMD,MQPutMessageOptions,int,ByteBuffer,Pint,Pint)", 3);
				}
				return;
			}
			com.ibm.mq.jmqi.MQPMO jmqistructure2 = pPutMsgOpts.getJMQIStructure();
			int options = jmqistructure2.getOptions();
			if ((options & 6) == 0)
			{
				jmqistructure2.setOptions(options | 4);
			}
			// The descriptor null check comes after the put options are defaulted. A null
			// descriptor returns 2026 with the default bit left in the JMQI structure.
			if (pMsgDesc == null)
			{
				pCompCode.x = MQC.MQCC_FAILED;
				pReason.x = MQC.MQRC_MD_ERROR;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "MQPUT1(Hconn,MQOD,MQMD,MQPutMessageOptions,int,ByteBuffer,Pint,Pint)", 4);
				}
				return;
			}
			com.ibm.mq.jmqi.MQMD jmqistructure3 = pMsgDesc.getJMQIStructure(options);
			this.jMQI.MQPUT1(hconn, jmqistructure, jmqistructure3, jmqistructure2, BufferLength, pBuffer, pCompCode, pReason);
			// The descriptor uses the saved, unmodified options, as in MQPUT.
			pMsgDesc.updateFromJMQIStructure(options);
			jmqistructure2.setOptions(options);
			pPutMsgOpts.updateFromJMQIStructure();
			pObjDesc.updateFromJMQIStructure();
			this.errorOccured(hconn, pCompCode.x, pReason.x);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "MQPUT1(Hconn,MQOD,MQMD,MQPutMessageOptions,int,ByteBuffer,Pint,Pint)", 5);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 165, 157, 103, 223, 3, 107, 171, 143, 147, 103, 178 })]
		protected internal void spiAsyncCmit(com.ibm.mq.jmqi.handles.Hconn hconn, com.ibm.mq.jmqi.handles.Pint pCompCode, com.ibm.mq.jmqi.handles.Pint pReason)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "spiAsyncCmit(Hconn,Pint,Pint)", new object[] { hconn, pCompCode, pReason });
			}
			com.ibm.mq.jmqi.system.SpiSyncPointOptions spiSyncPointOptions = MQSESSION.jmqiSysEnv.newSpiSyncPointOptions();
			// The async commit passes only the async-commit action, and its result goes through
			// errorOccured like other verbs.
			spiSyncPointOptions.setActions(com.ibm.mq.jmqi.system.SpiSyncPointOptions.lpiSYNCPT_ASYNC_COMMIT);
			this.jSPI.spiSyncPoint(hconn, spiSyncPointOptions, pCompCode, pReason);
			this.errorOccured(hconn, pCompCode.x, pReason.x);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "spiAsyncCmit(Hconn,Pint,Pint)");
			}
		}

		// Builds an activation request naming msgId, sends it through the SPI and passes the
		// result to errorOccured. msgId goes into the request as given, without a null check.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 165, 204, 103, byte.MaxValue, 8, 69, 107, 103, 167, 144, 148, 103, 178 })]
		protected internal void spiDefActivate(com.ibm.mq.jmqi.handles.Hconn hconn, byte[] msgId, com.ibm.mq.jmqi.handles.Pint pCompCode, com.ibm.mq.jmqi.handles.Pint pReason)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "spiDefActivate(Hconn,byte [ ],Pint,Pint)", new object[] { hconn, msgId, pCompCode, pReason });
			}
			com.ibm.mq.jmqi.system.SpiActivate spiActivate = MQSESSION.jmqiSysEnv.newSpiActivate();
			spiActivate.setMsgId(msgId);
			// Activate uses option 1 and cancel uses option 2. Otherwise the two methods are
			// identical.
			spiActivate.setOptions(1);
			this.jSPI.spiActivateMessage(hconn, spiActivate, pCompCode, pReason);
			this.errorOccured(hconn, pCompCode.x, pReason.x);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "spiDefActivate(Hconn,byte [ ],Pint,Pint)");
			}
		}

		[LineNumberTable(new byte[] { 165, 228, 103, 223, 8, 107, 103, 167, 144, 148, 103, 178 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void spiDefCancel(com.ibm.mq.jmqi.handles.Hconn hconn, byte[] msgId, com.ibm.mq.jmqi.handles.Pint pCompCode, com.ibm.mq.jmqi.handles.Pint pReason)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "spiDefCancel(Hconn,byte [ ],Pint,Pint)", new object[] { hconn, msgId, pCompCode, pReason });
			}
			com.ibm.mq.jmqi.system.SpiActivate spiActivate = MQSESSION.jmqiSysEnv.newSpiActivate();
			spiActivate.setMsgId(msgId);
			spiActivate.setOptions(2);
			this.jSPI.spiActivateMessage(hconn, spiActivate, pCompCode, pReason);
			this.errorOccured(hconn, pCompCode.x, pReason.x);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "spiDefCancel(Hconn,byte [ ],Pint,Pint)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 166, 213, 103, 176, 106, 107, 107, 162, 107, 103, 110, 112, 136, 98, 102, 98, 98, 103, 194, 139, 108, 103, 183 })]
		protected internal bool spiSupportsDeferred()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "spiSupportsDeferred()");
			}
			// The deferred-support answer is cached in a static field, so the first session to ask
			// decides it for every session in the process. A failed getMetaData call caches false
			// permanently.
			if (MQSESSION.supportsDeferred == null)
			{
				com.ibm.mq.jmqi.handles.Pint reason = MQSESSION.jmqiEnv.newPint();
				com.ibm.mq.jmqi.handles.Pint compCode = MQSESSION.jmqiEnv.newPint();
				int num = 0;
				// Version 1 metadata is requested. spiSupportsInherited asks the same kind of
				// question but keeps a separate cache, so the metadata can be queried once for
				// each answer.
				com.ibm.mq.jmqi.system.JmqiMetaData jmqiMetaData = MQSESSION.jmqiSysEnv.newJmqiMetaData();
				jmqiMetaData.setVersion(1);
				this.jSPI.getMetaData(jmqiMetaData, compCode, reason);
				// Anything but MQCC_OK with MQRC_NONE leaves num at 0, so a warning also caches
				// false for the rest of the process.
				if (compCode.x == MQC.MQCC_OK && reason.x == MQC.MQRC_NONE)
				{
					int flags = jmqiMetaData.getFlags();
					num = 1;
					// Deferred support needs both flag bits 2 and 16. Example: flags 18 give true,
					// while flags 2 or 16 alone give false.
					if ((flags & 2) == 0)
					{
						num = 0;
					}
					else if ((flags & 16) == 0)
					{
						num = 0;
					}
				}
				// There is no lock around the check and set. Two threads may both query the
				// metadata, but each writes a value computed the same way.
				MQSESSION.supportsDeferred = java.lang.Boolean.valueOf(num != 0);
			}
			int num2 = (MQSESSION.supportsDeferred.booleanValue() ? 1 : 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "spiSupportsDeferred()", java.lang.Boolean.valueOf(num2 != 0));
			}
			return num2 != 0;
		}

		[LineNumberTable(new byte[] { 166, 249, 103, 176, 106, 107, 107, 162, 107, 103, 110, 112, 136, 98, 102, 98, 98, 102, 194, 139, 108, 103, 183 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal bool spiSupportsInherited()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "spiSupportsInherited()");
			}
			// The inherited-support answer is cached statically in the same way as deferred
			// support. It needs both flag bits 8 and 4, so flags 12 give true.
			if (MQSESSION.supportsInherited == null)
			{
				com.ibm.mq.jmqi.handles.Pint reason = MQSESSION.jmqiEnv.newPint();
				com.ibm.mq.jmqi.handles.Pint compCode = MQSESSION.jmqiEnv.newPint();
				int num = 0;
				com.ibm.mq.jmqi.system.JmqiMetaData jmqiMetaData = MQSESSION.jmqiSysEnv.newJmqiMetaData();
				jmqiMetaData.setVersion(1);
				this.jSPI.getMetaData(jmqiMetaData, compCode, reason);
				if (compCode.x == MQC.MQCC_OK && reason.x == MQC.MQRC_NONE)
				{
					int flags = jmqiMetaData.getFlags();
					num = 1;
					// Example: flags 8 alone or 4 alone give false, and flags 14 give true.
					if ((flags & 8) == 0)
					{
						num = 0;
					}
					else if ((flags & 4) == 0)
					{
						num = 0;
					}
				}
				MQSESSION.supportsInherited = java.lang.Boolean.valueOf(num != 0);
			}
			int num2 = (MQSESSION.supportsInherited.booleanValue() ? 1 : 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "spiSupportsInherited()", java.lang.Boolean.valueOf(num2 != 0));
			}
			return num2 != 0;
		}

		// Runs once, when the class is first used. It resets the static fields, sets the platform
		// flags from the OS name, creates the JMQI environment, its system view and the TLS
		// component, and finally fills the padding array. A JmqiException from the environment
		// set-up is kept in staticInitialiserException instead of failing class loading.
		[LineNumberTable(new byte[] { 21, 103, 249, 92, 198, 102, 230, 69, 102, 230, 73, 230, 70, 230, 71, 103, 207, 134, 122, 102, 98, 122, 230, 69, 102, 134, 108, 111, 116, 253, 77, 226, 53, 98, 103, 241, 72, 135, 103, 172, 108, 105, 42, 168, 103, 143 })]
		static MQSESSION()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "static", "SCCS id", sccsid1);
			}
			MQSESSION.charInitArray = null;
			MQSESSION.iSeries = false;
			MQSESSION.zSeries = false;
			MQSESSION.jmqiEnv = null;
			MQSESSION.jmqiSysEnv = null;
			MQSESSION.supportsDeferred = null;
			MQSESSION.supportsInherited = null;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "static()");
			}
			// os_name comes from the shared property store. A name matching none of the four
			// values leaves both flags false, which gives CCSID 819, prefix AMQ and backout on
			// implicit disconnect.
			string os_name = com.ibm.msg.client.commonservices.propertystore.PropertyStore.os_name;
			// Both the OS/390 and z/OS names set zSeries. The OS/400 names set iSeries only when
			// zSeries was not set, so at most one flag is true.
			if (java.lang.String.instancehelper_equals(os_name, "OS/390") || java.lang.String.instancehelper_equals(os_name, "z/OS"))
			{
				MQSESSION.zSeries = true;
			}
			else if (java.lang.String.instancehelper_equals(os_name, "OS/400") || java.lang.String.instancehelper_equals(os_name, "OS400"))
			{
				MQSESSION.iSeries = true;
			}
			try
			{
				com.ibm.msg.client.wmq.common.@internal.WMQThreadPoolFactory wmqthreadPoolFactory = new com.ibm.msg.client.wmq.common.@internal.WMQThreadPoolFactory();
				com.ibm.msg.client.wmq.common.@internal.WMQPropertyHandler wmqpropertyHandler = new com.ibm.msg.client.wmq.common.@internal.WMQPropertyHandler();
				// If getInstance throws, the rest of the block is skipped, so jmqiSysEnv and
				// jmsV6TlsComponent stay null along with jmqiEnv.
				MQSESSION.jmqiEnv = com.ibm.mq.jmqi.JmqiFactory.getInstance(wmqthreadPoolFactory, wmqpropertyHandler);
				// The environment must also implement JmqiSystemEnvironment. A failed cast here is
				// not a JmqiException and is not caught by this block.
				MQSESSION.jmqiSysEnv = (com.ibm.mq.jmqi.system.JmqiSystemEnvironment)MQSESSION.jmqiEnv;
				MQSESSION.jmsV6TlsComponent = new JmsV6TlsComponent(MQSESSION.jmqiSysEnv);
				// The thread pool factory receives the environment only after it exists, because
				// the environment was created from that factory.
				wmqthreadPoolFactory.setEnv(MQSESSION.jmqiEnv);
			}
			catch (com.ibm.mq.jmqi.JmqiException ex)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock("com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "static()", ex);
				}
				// A JmqiException is stored rather than thrown, so class loading succeeds. Each
				// later constructor call then fails, using this exception as the cause.
				MQSESSION.staticInitialiserException = ex;
			}
			// setCaller runs only when the environment was created. After a failure jmqiEnv stays
			// null.
			if (MQSESSION.jmqiEnv != null)
			{
				MQSESSION.jmqiEnv.setCaller('N');
			}
			// The padding array is built after the try block, so setStringToLength works even when
			// the JMQI environment failed. It holds exactly CHARINITARRAYSIZE spaces.
			MQSESSION.charInitArray = new char[CHARINITARRAYSIZE];
			for (int i = 0; i < CHARINITARRAYSIZE; i++)
			{
				MQSESSION.charInitArray[i] = ' ';
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.base.internal.MQSESSION", "static()");
			}
		}
	}
}
