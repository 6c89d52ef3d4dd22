/*
 * Holds the settings a sample program needs and turns them into connection objects. Command-line
 * arguments set the queue, the queue manager and the options. The MQSERVER value sets a client
 * channel, its transport and its connection name. parseCommandLineArgs and parseSystemProperties
 * must run before getMQInstance and getConnectOptions, because those two pick a client connection
 * only when MQSERVER gave both a channel and a connection name. Otherwise they use the plain
 * settings.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
#pragma warning disable 108, 109, 114, 219, 436, 437, 465, 1591

namespace com.ibm.mq.jmqi.samples
{
	public class SampleFramework
	{
		
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		new public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/samples/SampleFramework.java";
		
		
		/// <summary>
		/// Each of the next fields starts as the constructor sets it. channelName, transport and
		/// connectionName stay null until MQSERVER supplies them, and openOptions stays 0 until it
		/// is set.
		/// </summary>
		private string queueManagerName;
		
		
		private string queueName;
		
		
		private string channelName;
		
		
		private string transport;
		
  
		private string connectionName;
		
		
		private int openOptions;
		
		
		private int closeOptions;
		
		
		private string targetQueueManager;
		
		
		private string dynamicQueue;
		
		
		[LineNumberTable(new byte[]
			{
				159, 173, 232, 78, 107, 235, 70, 103, 107
			})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SampleFramework() : base()
		{
			queueManagerName = "";
			// Used as the queue when no argument names one.
			queueName = "SYSTEM.DEFAULT.LOCAL.QUEUE";
			closeOptions = 0;
			targetQueueManager = "";
			dynamicQueue = "";
		}
		
		
		[Throws(new string[] { "java.lang.Exception" })]
		[LineNumberTable(new byte[]
			{
				16, 101, 144, 101, 176, 101, 137, 101, 137, 101, 
				142, 101, 142, 101, 137, 101, 137
			})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void  parseCommandLineArgs(string[] args, int min, int max)
		{
			// min and max bound the argument count. Each position after that fills one field in
			// order, so two arguments set only the queue and the queue manager names.
			if (args.Length < min)
			{
				string text = "Not enough arguments";
				throw new java.lang.Exception(text);
			}
			if (args.Length > max)
			{
				string text2 = "Too many arguments";
				throw new java.lang.Exception(text2);
			}
			if (args.Length >= 1)
			{
				queueName = args[0];
			}
			if (args.Length >= 2)
			{
				queueManagerName = args[1];
			}
			if (args.Length >= 3)
			{
				// Integer.parseInt throws NumberFormatException for text that is not a number,
				// such as "abc".
				openOptions = java.lang.Integer.parseInt(args[2]);
			}
			if (args.Length >= 4)
			{
				closeOptions = java.lang.Integer.parseInt(args[3]);
			}
			if (args.Length >= 5)
			{
				targetQueueManager = args[4];
			}
			if (args.Length >= 6)
			{
				dynamicQueue = args[5];
			}
		}
		
		[Throws(new string[] { "java.lang.Exception" })]
		[LineNumberTable(new byte[]
			{
				53, 226, 71, 252, 69, 226, 61, 225, 71, 99, 
				203, 131, 140, 101, 105, 105, 137, 119, 208, 176
			})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void  parseSystemProperties()
		{
			string value = null;
			try
			{
				// The environment variable wins. If reading it throws, the exception is discarded
				// and the Java system property of the same name is tried.
				value = java.lang.System.getenv("MQSERVER");
			}
			catch (global::System.Exception exception)
			{
				ByteCodeHelper.MapException<global::System.Exception>(exception, ByteCodeHelper.MapFlags.Unused);
			}
			if (value == null)
			{
				value = java.lang.System.getProperty("MQSERVER");
			}
			if (value != null)
			{
				// Needs exactly three parts: "CHAN1/TCP/host(1414)" gives channel CHAN1, transport
				// TCP and connection host(1414). Java's split drops trailing empty parts, so
				// "CHAN1/tcp/" gives two parts and is rejected.
				string[] values = java.lang.String.instancehelper_split(value, "/");
				if (values.Length == 3)
				{
					channelName = values[0];
					transport = values[1];
					connectionName = values[2];
					// The check ignores case, so "TCP" and "tcp" both pass.
					if (!"tcp".Equals(java.lang.String.instancehelper_toLowerCase(transport)))
					{
						string text = "transport is not valid";
						throw new java.lang.Exception(text);
					}
				}
				else
				{
					string text2 = "\"MQSERVER\" is not valid";
					throw new java.lang.Exception(text2);
				}
			}
		}
		
		
		[Throws(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		[LineNumberTable(new byte[]
			{
				102, 98, 112, 162, 98, 105
			})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual com.ibm.mq.jmqi.JmqiMQ getMQInstance(global::com.ibm.mq.jmqi.JmqiEnvironment env)
		{
			// Chooses transport type 2 only when both channel and connection name are set, and 0
			// otherwise. Major version 0 is passed unchanged to getMQI.
			int transportType = 0;
			if (channelName != null && connectionName != null)
			{
				transportType = 2;
			}
			int jmqiMajorVersion = 0;
			return env.getMQI(transportType, jmqiMajorVersion);
		}
		
		
		public virtual string getQueueManagerName()
		{
			return queueManagerName;
		}
		
		
		public virtual string getQueueName()
		{
			return queueName;
		}
		
		
		public virtual void  setOpenOptions(int openOptions)
		{
			this.openOptions = openOptions;
		}
		
		
		public virtual int getOpenOptions()
		{
			return openOptions;
		}
		
		
		public virtual int getCloseOptions()
		{
			return closeOptions;
		}
		
		
		public virtual void  setCloseOptions(int closeOptions)
		{
			this.closeOptions = closeOptions;
		}
		
		
		public virtual string getTargetQueueManagerName()
		{
			return targetQueueManager;
		}
		
		
		public virtual string getDynamicQueueName()
		{
			return dynamicQueue;
		}
		
		
		[LineNumberTable(new byte[]
			{
				160, 112, 103, 112, 103, 103, 108, 140
			})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::com.ibm.mq.jmqi.MQCNO getConnectOptions(global::com.ibm.mq.jmqi.JmqiEnvironment env)
		{
			global::com.ibm.mq.jmqi.MQCNO connOpts = env.newMQCNO();
			// Uses the same condition as getMQInstance. A channel definition carrying the MQSERVER
			// connection and channel names is attached only when both are set, and otherwise the
			// connect options are returned as newMQCNO built them.
			if (connectionName != null && channelName != null)
			{
				com.ibm.mq.exits.MQCD mqcd = env.newMQCD();
				connOpts.setClientConn(mqcd);
				mqcd.setConnectionName(connectionName);
				mqcd.setChannelName(channelName);
			}
			return connOpts;
		}
	}
}
