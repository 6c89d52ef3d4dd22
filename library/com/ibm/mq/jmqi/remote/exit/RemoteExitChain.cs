using System;
using com.ibm.mq.exits;
using com.ibm.mq.jmqi.remote.impl;
using com.ibm.mq.jmqi.remote.rfp;
using com.ibm.mq.jmqi.system;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jmqi.remote.exit
{
	/// <summary>
	/// The channel exits of one kind on a connection (exitType 11 security, 13 send, 14 receive),
	/// called in order. An exit is given as an exit object or as class names (comma separated),
	/// with its user data. The chain drives the exits through initialisation, each segment sent
	/// or received, and termination; an exit's answer of "close channel" breaks the connection.
	/// </summary>
	public class RemoteExitChain : JmqiObject
	{
		private const int MQXR_INIT = 11; // Value assigned here
		private const int MQXR_TERM = 12; // Value assigned here
		private const int MQXR_XMIT = 14; // Value assigned here
		private const int MQXR_INIT_SEC = 16; // Value assigned here
		private const int MQXR_SEC_PARMS = 29; // Value assigned here
		private const int MQXCC_OK = 0; // Value assigned here
		private const int MQXCC_CLOSE_CHANNEL = -6; // Value assigned here

		internal int exitType;
		internal int sendExitsUserSpace;
		private readonly java.util.ArrayList exitDefinitions;
		private MQCXP mqcxp;
		private int exitFapLevel;

		public RemoteExitChain(JmqiEnvironment env, int exitType)
			: base(env)
		{
			this.exitType = exitType;
			exitDefinitions = new java.util.ArrayList();
		}

		/// <summary>The text cut or blank-padded to length characters.</summary>
		public static string padToLength(string text, int length)
		{
			string value = text ?? "";
			return value.Length >= length ? value.Substring(0, length) : value.PadRight(length);
		}

		internal virtual void addExitDefinition(ExitDefinition exitDefinition)
		{
			exitDefinition.setExitNumber(exitDefinitions.size() + 1);
			exitDefinitions.add(exitDefinition);
			if (exitType == 13)
			{
				sendExitsUserSpace += exitDefinition.getExitSpace();
			}
		}

		internal virtual int getExitFapLevel()
		{
			return exitFapLevel;
		}

		/// <summary>Builds the chain's definitions from the exit object or the comma-separated class names.</summary>
		internal virtual void loadExits(MQCD mqcd, object exits, RemoteConnection conn, string userData, string exitClassPath)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.exit.RemoteExitChain", "loadExits(MQCD,Object,RemoteConnection,String,String)", new object[] { mqcd, exits, conn, userData, exitClassPath });
			}
			java.util.ArrayList objects = new java.util.ArrayList();
			if (exits is string)
			{
				foreach (string name in java.lang.String.instancehelper_split((string) exits, ","))
				{
					string className = java.lang.String.instancehelper_trim(name);
					if (className.Length > 0)
					{
						objects.add(instantiate(className));
					}
				}
			}
			else if (exits == null && exitType == 11 && mqcd.getSecurityExit() != null && java.lang.String.instancehelper_trim(mqcd.getSecurityExit()).Length > 0)
			{
				objects.add(instantiate(java.lang.String.instancehelper_trim(mqcd.getSecurityExit())));
			}
			else if (exits != null)
			{
				objects.add(exits);
			}
			for (int i = 0; i < objects.size(); i++)
			{
				object exit = objects.get(i);
				if (V7ExitDefinition.isLoadable(exit))
				{
					V7ExitDefinition.load(env, this, exit, userData, conn, exitType == 13);
				}
				else if (V6ExitDefinition.isLoadable(exit))
				{
					V6ExitDefinition.load(env, this, exit, userData, conn, 0, exitType == 13);
				}
				else
				{
					JmqiException ex = new JmqiException(env, JmqiException.AMQ9535, new string[] { java.lang.Object.instancehelper_getClass(exit).getName() }, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2406, null);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.jmqi.remote.exit.RemoteExitChain", "loadExits(MQCD,Object,RemoteConnection,String,String)", ex);
					}
					throw ex;
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.exit.RemoteExitChain", "loadExits(MQCD,Object,RemoteConnection,String,String)");
			}
		}

		private object instantiate(string className)
		{
			try
			{
				return com.ibm.mq.jmqi.@internal.JmqiTools.dynamicLoadClass(env, className, java.lang.Object.instancehelper_getClass(this)).newInstance();
			}
			catch (Exception e)
			{
				throw new JmqiException(env, JmqiException.AMQ9535, new string[] { className }, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2406, e);
			}
		}

		private MQCXP getMqcxp(int fapLevel)
		{
			if (mqcxp == null)
			{
				mqcxp = new MQCXP(env);
				mqcxp.setExitId(exitType);
			}
			mqcxp.setFapLevel(fapLevel);
			return mqcxp;
		}

		/// <summary>Calls every exit with one reason; returns the data the last exit gave back (null when none).</summary>
		private object callExits(JmqiTls tls, RfpTSH tsh, MQCD mqcd, int fapLevel, int reason)
		{
			object result = null;
			MQCXP cxp = getMqcxp(fapLevel);
			for (int i = 0; i < exitDefinitions.size(); i++)
			{
				ExitDefinition exitDefinition = (ExitDefinition) exitDefinitions.get(i);
				cxp.setExitReason(reason);
				cxp.setExitResponse(MQXCC_OK);
				cxp.setExitNumber(exitDefinition.getExitNumber());
				exitDefinition.loadMqcxpUserArea(cxp);
				result = exitDefinition.invoke(tls, tsh, mqcd, cxp, null, true);
				exitDefinition.unLoadMqcxpUserArea(cxp);
				if (cxp.getExitResponse() == MQXCC_CLOSE_CHANNEL)
				{
					throw new JmqiException(env, JmqiException.AMQ9535, new string[] { exitDefinition.getExitName() }, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2009, null);
				}
				if (reason == MQXR_INIT && cxp.getFapLevel() != 0)
				{
					exitFapLevel = exitFapLevel == 0 ? cxp.getFapLevel() : Math.Min(exitFapLevel, cxp.getFapLevel());
				}
			}
			return result;
		}

		private JmqiTls currentTls()
		{
			return ((JmqiSystemEnvironment) env).getJmqiTls(null);
		}

		internal virtual void initExits(MQCD mqcd, int fapLevel, bool initialise)
		{
			if (initialise && exitDefinitions.size() > 0)
			{
				callExits(currentTls(), null, mqcd, fapLevel, MQXR_INIT);
			}
		}

		internal virtual void termExits(MQCD mqcd, int fapLevel)
		{
			if (exitDefinitions.size() > 0)
			{
				callExits(currentTls(), null, mqcd, fapLevel, MQXR_TERM);
			}
		}

		/// <summary>Gives a segment to the send exits before it is sent; an exit that returns data replaces the segment's data after the header.</summary>
		internal virtual RfpTSH callSendExit(RemoteTls tls, RemoteConnection conn, RemoteSession session, RfpTSH tsh)
		{
			return callDataExits(conn, tsh);
		}

		/// <summary>Gives a received segment to the receive exits before it is processed.</summary>
		internal virtual RfpTSH callRcvExit(RemoteTls tls, RemoteConnection conn, RemoteSession session, RfpTSH tsh)
		{
			return callDataExits(conn, tsh);
		}

		private RfpTSH callDataExits(RemoteConnection conn, RfpTSH tsh)
		{
			if (exitDefinitions.size() == 0)
			{
				return tsh;
			}
			java.nio.ByteBuffer data = callExits(currentTls(), tsh, conn.getNegotiatedChannel(), conn.getFapLevel(), MQXR_XMIT) as java.nio.ByteBuffer;
			if (data != null)
			{
				int headerSize = tsh.tshHdrSize();
				int length = data.position();
				byte[] buffer = tsh.getRfpBuffer();
				if (tsh.getRfpOffset() + headerSize + length > buffer.Length)
				{
					byte[] larger = new byte[tsh.getRfpOffset() + headerSize + length];
					Array.Copy(buffer, 0, larger, 0, tsh.getRfpOffset() + headerSize);
					buffer = larger;
					tsh.setRfpBuffer(buffer);
				}
				for (int i = 0; i < length; i++)
				{
					buffer[tsh.getRfpOffset() + headerSize + i] = data.get(i);
				}
				tsh.setTransLength(headerSize + length);
			}
			return tsh;
		}

		/// <summary>Lets the security exit take part in starting the conversation (it may refuse by closing the channel).</summary>
		internal virtual void sendSecurityFlows(RemoteTls tls, MQCD mqcd, RemoteConnection conn)
		{
			if (exitDefinitions.size() > 0)
			{
				callExits(currentTls(), null, mqcd, conn.getFapLevel(), MQXR_INIT_SEC);
			}
		}

		/// <summary>Lets the security exit see and replace the security parameters of the connection.</summary>
		internal virtual MQCSP callScyExitSecParms(RemoteTls tls, MQCSP csp, MQCD mqcd, RemoteConnection conn, RemoteSession session)
		{
			if (exitDefinitions.size() == 0)
			{
				return csp;
			}
			MQCXP cxp = getMqcxp(conn.getFapLevel());
			cxp.setSecurityParms(csp);
			callExits(currentTls(), null, mqcd, conn.getFapLevel(), MQXR_SEC_PARMS);
			return cxp.getSecurityParms();
		}
	}
}
