/*
 * Connects to a queue manager, opens one queue, reads every message on it one by one and prints
 * each message's descriptor and a hex dump of its body, then closes the queue and disconnects. The
 * queue and queue manager names and the open and close option values come from the command line
 * through SampleFramework. A client channel can come from MQSERVER through SampleFramework. The
 * steps must run in order: connect, open, the get loop, close, disconnect. The connection handle,
 * the queue handle and the shared completion and reason code holders pass from step to step.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
#pragma warning disable 108, 109, 169, 219, 436, 437, 1591

namespace com.ibm.mq.jmqi.samples
{
	public class JmqiBrowse : com.ibm.mq.jmqi.samples.SampleFramework
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		new public const string sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/samples/JmqiBrowse.java";
		
		[LineNumberTable(77)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public JmqiBrowse() : base()
		{
		}
		
		/// <summary>
		/// Any nonzero reason code from connect, open, get, close or disconnect becomes a
		/// java.lang.Exception whose text names the failing call and the code.
		/// </summary>
		[Throws(new string[] { "java.lang.Exception" })]
		[LineNumberTable(new byte[]
			{
				72, 103, 105, 230, 69, 102, 102, 136, 136, 105, 
				137, 108, 105, 101, 233, 69, 104, 104, 105, 112, 
				105, 159, 12, 233, 71, 104, 109, 104, 104, 114, 
				105, 159, 12, 233, 70, 104, 140, 104, 104, 104, 
				137, 99, 99, 103, 120, 159, 3, 111, 127, 12, 
				111, 113, 111, 103, 114, 113, 130, 111, 99, 130, 
				159, 12, 229, 69, 104, 112, 105, byte.MaxValue, 14, 71, 
				108, 105, 159, 12, 227, 60, 108, 105, 191, 12
			})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void  perform(string[] args)
		{
			// Set before the command line is parsed, so a third argument replaces this value of 8
			// and a missing one keeps it.
			setOpenOptions(8);
			// Accepts one to four arguments: queue name, then queue manager name, open options and
			// close options.
			parseCommandLineArgs(args, 1, 4);
			parseSystemProperties();
			com.ibm.mq.jmqi.samples.SampleThreadPoolFactory threadPoolFactory = new com.ibm.mq.jmqi.samples.SampleThreadPoolFactory();
			com.ibm.mq.jmqi.samples.SamplePropertyHandler propertyHandler = new com.ibm.mq.jmqi.samples.SamplePropertyHandler();
			com.ibm.mq.jmqi.JmqiEnvironment jmqiEnv = com.ibm.mq.jmqi.JmqiFactory.getInstance(threadPoolFactory, propertyHandler);
			com.ibm.mq.jmqi.JmqiMQ mqo = getMQInstance(jmqiEnv);
			com.ibm.mq.jmqi.handles.Pint compCode = jmqiEnv.newPint(0);
			com.ibm.mq.jmqi.handles.Pint reasonCode = jmqiEnv.newPint(0);
			// One 4096-byte array backs recv_buf and is reused for every get, so each message
			// overwrites the last; returnLength says how many bytes of it are valid.
			byte[] buffer = new byte[4096];
			java.nio.ByteBuffer recv_buf = java.nio.ByteBuffer.wrap(buffer);
			int buffer_length = buffer.Length;
			com.ibm.mq.jmqi.handles.Pint returnLength = jmqiEnv.newPint(0);
			com.ibm.mq.jmqi.handles.Phconn phConn = jmqiEnv.newPhconn();
			string mgrName = getQueueManagerName();
			com.ibm.mq.jmqi.MQCNO connOpts = getConnectOptions(jmqiEnv);
			// compCode and reasonCode are shared holders that every call below overwrites, and
			// only reasonCode is checked after each one.
			mqo.MQCONNX(mgrName, connOpts, phConn, compCode, reasonCode);
			if (reasonCode.x != com.ibm.mq.constants.CMQC.MQRC_NONE)
			{
				string text = new java.lang.StringBuilder().append("MQCONN ended with reason code ").append(reasonCode.x).toString();
				throw new java.lang.Exception(text);
			}
			com.ibm.mq.jmqi.handles.Hconn hconn = phConn.getHconn();
			// Stays false if anything in the try throws, which makes the finally block disconnect
			// before the exception leaves the method.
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
				com.ibm.mq.jmqi.handles.Hobj hObj = phObj.getHobj();
				com.ibm.mq.jmqi.MQMD md = jmqiEnv.newMQMD();
				// The same descriptor and get-options objects are passed to every MQGET in the
				// loop.
				md.setFormat("MQSTR   ");
				com.ibm.mq.jmqi.MQGMO gmo = jmqiEnv.newMQGMO();
				gmo.setVersion(2);
				gmo.setMatchOptions(0);
				gmo.setOptions(32);
				// ctr is the number printed for the next message, so the first message is reported
				// as 1.
				int ctr = 1;
				int more_messages = 1;
				// Runs until MQRC_NO_MSG_AVAILABLE clears more_messages. Any other reason code
				// than MQRC_NONE throws and ends the loop early.
				while (more_messages != 0)
				{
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
							java.lang.System.@out.println("");
							java.io.PrintStream @out = java.lang.System.@out;
							java.lang.StringBuilder stringBuilder = new java.lang.StringBuilder().append("MQGET of message number ");
							// Post-increment: the current value is printed and then advanced, so
							// the second message prints 2 and leaves ctr at 3.
							int messageNumber = ctr;
							ctr++;
							@out.println(stringBuilder.append(messageNumber).toString());
							java.lang.System.@out.println("****Message descriptor****");
							java.lang.System.@out.println(md.toStringMultiLine());
							java.lang.System.@out.println("****   Message      ****");
							java.lang.StringBuffer sbuff = new java.lang.StringBuffer();
							// Dumps only the first returnLength.x bytes of the buffer, so bytes
							// left over from a longer earlier message are not shown.
							com.ibm.mq.jmqi.JmqiUtils.hexDump(null, recv_buf, 0, returnLength.x, sbuff);
							java.lang.System.@out.println(sbuff.toString());
							break;
						}
					case com.ibm.mq.constants.CMQC.MQRC_NO_MSG_AVAILABLE:
						{
							java.lang.System.@out.println("no more messages");
							more_messages = 0;
							break;
						}
					}
				}
				// The close options are 0 unless a fourth argument replaced them.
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
				// When completed is true this block does nothing and the disconnect after the try
				// runs, so the connection is disconnected once on either path.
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
			mqo.MQDISC(phConn, compCode, reasonCode);
			if (reasonCode.x != com.ibm.mq.constants.CMQC.MQRC_NONE)
			{
				string text6 = new java.lang.StringBuilder().append("MQDISC ended with reason code ").append(reasonCode.x).toString();
				throw new java.lang.Exception(text6);
			}
		}
		
		[LineNumberTable(new byte[] { 48, 175, 102, 222, 2, 97, 166, 111 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void main(string[] args)
		{
			// Any exception from perform that maps to java.lang.Exception is printed as a stack
			// trace and the End line still prints. Any other exception is rethrown.
			java.lang.System.@out.println("JmqiBrowse Start");
			try
			{
				com.ibm.mq.jmqi.samples.JmqiBrowse sampleBrowse = new com.ibm.mq.jmqi.samples.JmqiBrowse();
				sampleBrowse.perform(args);
			}
			catch (global::System.Exception ex)
			{
				// The mapping returns null when the caught exception does not correspond to
				// java.lang.Exception, and that case is rethrown unchanged.
				global::java.lang.Exception se = ByteCodeHelper.MapException<global::java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
				if (se == null)
				{
					throw;
				}
				global::java.lang.Throwable.instancehelper_printStackTrace(se);
			}
			java.lang.System.@out.println("JmqiBrowse End");
		}
	}
}
