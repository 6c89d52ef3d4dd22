/*
 * Connects to a queue manager and opens a queue. It then reads standard input line by line and
 * puts each non-empty line as one message, stopping at the first empty line or at end of input.
 * Finally it closes the queue and disconnects. Queue names and options come from the inherited
 * SampleFramework, with the open-option default set before argument parsing so a third argument
 * can replace it. Completion and reason codes are shared across all calls, and a flag limits the
 * disconnect to one call on either path.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
#pragma warning disable 108, 109, 169, 219, 436, 437, 1591

namespace com.ibm.mq.jmqi.samples
{
	/// <summary>
	/// Adds no state to SampleFramework; unlike the get and browse samples, it also reads the
	/// target queue manager and dynamic queue name.
	/// </summary>
	public class JmqiPut : com.ibm.mq.jmqi.samples.SampleFramework
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		new public const string sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/samples/JmqiPut.java";
		
		[LineNumberTable(93)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public JmqiPut() : base()
		{
		}
		
		[Throws(new string[] { "java.lang.Exception" })]
		[LineNumberTable(new byte[]
			{
				88, 107, 105, 230, 69, 102, 102, 136, 136, 105, 
				233, 69, 104, 104, 105, 112, 105, 159, 12, 233, 
				70, 104, 109, 109, 109, 104, 104, 114, 105, 159, 
				12, 233, 70, 104, 140, 136, 108, 169, 146, 105, 
				105, 101, 118, 105, 144, 229, 69, 104, 112, 105, 
				byte.MaxValue, 14, 71, 108, 105, 159, 12, 227, 60, 108, 
				105, 191, 12
			})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void  perform(string[] args)
		{
			// Default open options, replaced by a third command-line argument if one is given.
			setOpenOptions(8208);
			// Allows up to six arguments, adding a target queue manager name and a dynamic queue
			// name.
			parseCommandLineArgs(args, 1, 6);
			// Must come before getMQInstance and getConnectOptions, which decide client or local
			// mode from the MQSERVER parts it stores.
			parseSystemProperties();
			com.ibm.mq.jmqi.samples.SampleThreadPoolFactory threadPoolFactory = new com.ibm.mq.jmqi.samples.SampleThreadPoolFactory();
			com.ibm.mq.jmqi.samples.SamplePropertyHandler propertyHandler = new com.ibm.mq.jmqi.samples.SamplePropertyHandler();
			com.ibm.mq.jmqi.JmqiEnvironment jmqiEnv = com.ibm.mq.jmqi.JmqiFactory.getInstance(threadPoolFactory, propertyHandler);
			com.ibm.mq.jmqi.JmqiMQ mqo = getMQInstance(jmqiEnv);
			// Shared by every call below and overwritten by each; only the reason code is checked.
			com.ibm.mq.jmqi.handles.Pint compCode = jmqiEnv.newPint(0);
			com.ibm.mq.jmqi.handles.Pint reasonCode = jmqiEnv.newPint(0);
			com.ibm.mq.jmqi.handles.Phconn phConn = jmqiEnv.newPhconn();
			string mgrName = getQueueManagerName();
			com.ibm.mq.jmqi.MQCNO connOpts = getConnectOptions(jmqiEnv);
			// If the connect fails, the method throws before the try block, so no disconnect
			// follows.
			mqo.MQCONNX(mgrName, connOpts, phConn, compCode, reasonCode);
			if (reasonCode.x != com.ibm.mq.constants.CMQC.MQRC_NONE)
			{
				string text = new java.lang.StringBuilder().append("MQCONN ended with reason code ").append(reasonCode.x).toString();
				throw new java.lang.Exception(text);
			}
			com.ibm.mq.jmqi.handles.Hconn hconn = phConn.getHconn();
			// Becomes true only after a successful close, which lets the finally block skip its
			// disconnect on the normal path.
			bool completed = false;
			try
			{
				com.ibm.mq.jmqi.MQOD objDesc = jmqiEnv.newMQOD();
				objDesc.setObjectName(getQueueName());
				// Both default to empty strings in SampleFramework when not given on the command
				// line.
				objDesc.setObjectQMgrName(getTargetQueueManagerName());
				objDesc.setDynamicQName(getDynamicQueueName());
				int options = getOpenOptions();
				com.ibm.mq.jmqi.handles.Phobj phObj = jmqiEnv.newPhobj();
				mqo.MQOPEN(hconn, objDesc, options, phObj, compCode, reasonCode);
				if (reasonCode.x != com.ibm.mq.constants.CMQC.MQRC_NONE)
				{
					string text2 = new java.lang.StringBuilder().append("MQOPEN ended with reason code ").append(reasonCode.x).toString();
					throw new java.lang.Exception(text2);
				}
				// Used for each put; phObj is what MQCLOSE receives.
				com.ibm.mq.jmqi.handles.Hobj hObj = phObj.getHobj();
				com.ibm.mq.jmqi.MQMD md = jmqiEnv.newMQMD();
				md.setFormat("MQSTR   ");
				com.ibm.mq.jmqi.MQPMO pmo = jmqiEnv.newMQPMO();
				// Each line read from standard input becomes one message.
				java.io.InputStreamReader i_stream = new java.io.InputStreamReader(java.lang.System.@in);
				// readLine blocks until a full line or end of input is available, so on an
				// interactive console the sample waits for typing.
				java.io.BufferedReader br = new java.io.BufferedReader(i_stream);
				string data;
				// Stops at end of input or at the first empty line, so an empty message can never
				// be put.
				while ((data = br.readLine()) != null && data.Length > 0)
				{
					// Uses the platform default charset, so the bytes depend on where the sample
					// runs.
					byte[] toPut = java.lang.String.instancehelper_getBytes(data);
					// The length comes from the encoded bytes, not from the string, and the two
					// can differ for multi-byte characters.
					java.nio.ByteBuffer sendBuff = java.nio.ByteBuffer.wrap(toPut);
					int buffLen = toPut.Length;
					// md and pmo are reused for every put.
					mqo.MQPUT(hconn, hObj, md, pmo, buffLen, sendBuff, compCode, reasonCode);
					// The reason code is not included in this message.
					if (reasonCode.x != com.ibm.mq.constants.CMQC.MQRC_NONE)
					{
						string text3 = "Could not put the message to the Queue";
						throw new java.lang.Exception(text3);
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
				// Disconnects only when the body threw; otherwise the disconnect below runs
				// instead.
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
			// Normal-path disconnect; any exception in the body skips it and is rethrown after the
			// finally block.
			mqo.MQDISC(phConn, compCode, reasonCode);
			if (reasonCode.x != com.ibm.mq.constants.CMQC.MQRC_NONE)
			{
				string text6 = new java.lang.StringBuilder().append("MQDISC ended with reason code ").append(reasonCode.x).toString();
				throw new java.lang.Exception(text6);
			}
		}
		
		/// <summary>
		/// Runs perform once between start and end markers, printing a stack trace instead of
		/// propagating a Java exception.
		/// </summary>
		[LineNumberTable(new byte[] { 64, 175, 102, 222, 2, 97, 166, 111 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void main(string[] args)
		{
			java.lang.System.@out.println("JmqiPut Start");
			try
			{
				com.ibm.mq.jmqi.samples.JmqiPut samplePut = new com.ibm.mq.jmqi.samples.JmqiPut();
				samplePut.perform(args);
			}
			catch (global::System.Exception ex)
			{
				// A null result means the caught exception is not a Java exception, so it is
				// rethrown unchanged.
				global::java.lang.Exception se = ByteCodeHelper.MapException<global::java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
				if (se == null)
				{
					throw;
				}
				global::java.lang.Throwable.instancehelper_printStackTrace(se);
			}
			java.lang.System.@out.println("JmqiPut End");
		}
	}
}
