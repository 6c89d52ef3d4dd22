/*
 * Connects to a queue manager and opens one queue. It then gets messages one at a time and prints
 * each as text, until none arrives within the wait interval. After that it closes the queue and
 * disconnects. Settings come from the inherited SampleFramework: the open-option default must be
 * set before argument parsing, and MQSERVER parsing must come before the connection calls. The
 * completion and reason codes are shared by every call, and a flag ensures the connection is
 * dropped once whether the body succeeds or throws.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
#pragma warning disable 108, 109, 169, 219, 436, 437, 1591

namespace com.ibm.mq.jmqi.samples
{
	/// <summary>
	/// Adds no state to SampleFramework; all queue, queue manager and connection settings are read
	/// through its getters.
	/// </summary>
	public class JmqiGet : com.ibm.mq.jmqi.samples.SampleFramework
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		new public const string sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/samples/JmqiGet.java";
		
		[LineNumberTable(92)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public JmqiGet() : base()
		{
		}
		
		[Throws(new string[] { "java.lang.Exception" })]
		[LineNumberTable(new byte[]
			{
				87, 107, 105, 230, 69, 102, 102, 136, 136, 105, 
				137, 108, 105, 101, 233, 69, 104, 104, 105, 112, 
				105, 159, 12, 233, 71, 104, 109, 104, 104, 114, 
				105, 159, 12, 233, 70, 104, 140, 104, 104, 104, 
				108, 140, 99, 103, 120, 156, 105, 113, 127, 16, 
				130, 111, 99, 130, 159, 12, 229, 69, 104, 112, 
				105, byte.MaxValue, 14, 71, 108, 105, 159, 12, 227, 60, 
				108, 105, 191, 12
			})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void  perform(string[] args)
		{
			// Set before parsing, so a third command-line argument replaces these open options.
			setOpenOptions(8193);
			// Accepts one to four arguments. Any other count throws before a connection is made,
			// and so does a non-numeric third or fourth argument.
			parseCommandLineArgs(args, 1, 4);
			// Fills the channel and connection names that getMQInstance and getConnectOptions use
			// to choose a client or local connection, so it must run before them.
			parseSystemProperties();
			com.ibm.mq.jmqi.samples.SampleThreadPoolFactory threadPoolFactory = new com.ibm.mq.jmqi.samples.SampleThreadPoolFactory();
			com.ibm.mq.jmqi.samples.SamplePropertyHandler propertyHandler = new com.ibm.mq.jmqi.samples.SamplePropertyHandler();
			// Every handle holder and MQ structure below is created from this environment.
			com.ibm.mq.jmqi.JmqiEnvironment jmqiEnv = com.ibm.mq.jmqi.JmqiFactory.getInstance(threadPoolFactory, propertyHandler);
			com.ibm.mq.jmqi.JmqiMQ mqo = getMQInstance(jmqiEnv);
			// Both holders are reused by every call that follows; each call overwrites them, and
			// only the reason code is tested.
			com.ibm.mq.jmqi.handles.Pint compCode = jmqiEnv.newPint(0);
			com.ibm.mq.jmqi.handles.Pint reasonCode = jmqiEnv.newPint(0);
			byte[] buffer = new byte[4096];
			// The ByteBuffer is backed by buffer, so recv_buf.array() later returns the same array
			// that MQGET fills.
			java.nio.ByteBuffer recv_buf = java.nio.ByteBuffer.wrap(buffer);
			int buffer_length = buffer.Length;
			com.ibm.mq.jmqi.handles.Pint returnLength = jmqiEnv.newPint(0);
			com.ibm.mq.jmqi.handles.Phconn phConn = jmqiEnv.newPhconn();
			// Empty unless a second argument was given, since the framework defaults it to an
			// empty string.
			string mgrName = getQueueManagerName();
			com.ibm.mq.jmqi.MQCNO connOpts = getConnectOptions(jmqiEnv);
			// A failed connect throws before the try block, so no disconnect is attempted for it.
			mqo.MQCONNX(mgrName, connOpts, phConn, compCode, reasonCode);
			if (reasonCode.x != com.ibm.mq.constants.CMQC.MQRC_NONE)
			{
				string text = new java.lang.StringBuilder().append("MQCONN ended with reason code ").append(reasonCode.x).toString();
				throw new java.lang.Exception(text);
			}
			com.ibm.mq.jmqi.handles.Hconn hconn = phConn.getHconn();
			// Set only after a successful close; the finally block uses it to tell the failure
			// path from the normal one.
			bool completed = false;
			try
			{
				com.ibm.mq.jmqi.MQOD objDesc = jmqiEnv.newMQOD();
				objDesc.setObjectName(getQueueName());
				int options = getOpenOptions();
				com.ibm.mq.jmqi.handles.Phobj phObj = jmqiEnv.newPhobj();
				mqo.MQOPEN(hconn, objDesc, options, phObj, compCode, reasonCode);
				if (reasonCode.x != com.ibm.mq.constants.CMQC.MQRC_NONE)
				{
					string text2 = new java.lang.StringBuilder().append("MQOPEN ended with reason code ").append(reasonCode.x).toString();
					throw new java.lang.Exception(text2);
				}
				// The handle is used for the gets, while phObj itself is what MQCLOSE receives.
				com.ibm.mq.jmqi.handles.Hobj hObj = phObj.getHobj();
				com.ibm.mq.jmqi.MQMD md = jmqiEnv.newMQMD();
				md.setFormat("MQSTR   ");
				com.ibm.mq.jmqi.MQGMO gmo = jmqiEnv.newMQGMO();
				gmo.setVersion(2);
				gmo.setMatchOptions(0);
				// These get options remove each message from the queue, unlike the browse sample.
				gmo.setOptions(16385);
				// In milliseconds: the loop waits up to 15 seconds for a new message before ending
				// with reason 2033.
				gmo.setWaitInterval(15000);
				// Cleared only by the no-message case; every other outcome either continues the
				// loop or throws out of it.
				int more_messages = 1;
				while (more_messages != 0)
				{
					// With 4096 bytes of buffer, a longer message gives a non-zero reason and the
					// default case throws.
					mqo.MQGET(hconn, hObj, md, gmo, buffer_length, recv_buf, returnLength, compCode, reasonCode);
					int reason = reasonCode.x;
					switch (reason)
					{
					default:
						{
							string text3 = new java.lang.StringBuilder().append("MQGET ended with reason code ").append(reasonCode.x).toString();
							throw new java.lang.Exception(text3);
						}
					case com.ibm.mq.constants.CMQC.MQRC_NONE:
						{
							byte[] array = recv_buf.array();
							// Decodes only the returned length with the platform default charset;
							// bytes past it from earlier messages are ignored.
							string s = java.lang.String.newhelper(array, 0, returnLength.x);
							java.lang.System.@out.println(new java.lang.StringBuilder().append("message <").append(s).append(">").toString());
							break;
						}
					// Reason 2033 after the wait interval is the normal end of the loop.
					case com.ibm.mq.constants.CMQC.MQRC_NO_MSG_AVAILABLE:
						{
							java.lang.System.@out.println("no more messages");
							more_messages = 0;
							break;
						}
					}
				}
				// Zero unless a fourth argument was given.
				options = getCloseOptions();
				mqo.MQCLOSE(hconn, phObj, options, compCode, reasonCode);
				if (reasonCode.x != com.ibm.mq.constants.CMQC.MQRC_NONE)
				{
					string text4 = new java.lang.StringBuilder().append("MQCLOSE ended with reason code ").append(reasonCode.x).toString();
					throw new java.lang.Exception(text4);
				}
				completed = true;
			}
			finally
			{
				// Disconnects only when the body threw; the normal path disconnects below, so it
				// runs once either way.
				if (!completed)
				{
					mqo.MQDISC(phConn, compCode, reasonCode);
					if (reasonCode.x != com.ibm.mq.constants.CMQC.MQRC_NONE)
					{
						string text5 = new java.lang.StringBuilder().append("MQDISC ended with reason code ").append(reasonCode.x).toString();
						throw new java.lang.Exception(text5);
					}
				}
			}
			// Reached only when completed is true, because any exception in the body propagates
			// after the finally block.
			mqo.MQDISC(phConn, compCode, reasonCode);
			if (reasonCode.x != com.ibm.mq.constants.CMQC.MQRC_NONE)
			{
				string text6 = new java.lang.StringBuilder().append("MQDISC ended with reason code ").append(reasonCode.x).toString();
				throw new java.lang.Exception(text6);
			}
		}
		
		/// <summary>
		/// Prints start and end markers around one perform run, and turns a failed run into a
		/// printed stack trace instead of an exception.
		/// </summary>
		[LineNumberTable(new byte[] { 63, 175, 102, 222, 2, 97, 166, 111 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void main(string[] args)
		{
			java.lang.System.@out.println("JmqiGet Start");
			try
			{
				com.ibm.mq.jmqi.samples.JmqiGet sampleGet = new com.ibm.mq.jmqi.samples.JmqiGet();
				sampleGet.perform(args);
			}
			catch (global::System.Exception ex)
			{
				// Converts the caught exception to a Java exception; a null result means it is not
				// one.
				global::java.lang.Exception se = ByteCodeHelper.MapException<global::java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
				if (se == null)
				{
					throw;
				}
				global::java.lang.Throwable.instancehelper_printStackTrace(se);
			}
			java.lang.System.@out.println("JmqiGet End");
		}
	}
}
