using System;
using com.ibm.mq.exits;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jmqi.system.@internal
{
	/// <summary>
	/// A client channel definition table: the client-connection channels read from the table at
	/// a URL. The table holds channel definitions one after another in the byte form that MQCD
	/// writes and reads (big-endian, in CCSID 819), each preceded by its 4-byte length.
	/// </summary>
	public class CCDT : JmqiObject
	{
		private readonly java.net.URL url;
		private readonly java.util.Set channels;

		public CCDT(JmqiEnvironment env, java.net.URL url)
			: base(env)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.system.internal.CCDT", "<init>(JmqiEnvironment,URL)", new object[] { env, url });
			}
			this.url = url;
			channels = new java.util.HashSet();
			if (url != null)
			{
				read();
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.system.internal.CCDT", "<init>(JmqiEnvironment,URL)");
			}
		}

		internal static java.util.Set accessChannels(CCDT ccdt)
		{
			return ccdt.channels;
		}

		private void read()
		{
			java.io.InputStream input = url.openStream();
			java.io.ByteArrayOutputStream bytes = new java.io.ByteArrayOutputStream();
			try
			{
				byte[] chunk = new byte[4096];
				int count;
				while ((count = input.read(chunk, 0, chunk.Length)) > 0)
				{
					bytes.write(chunk, 0, count);
				}
			}
			finally
			{
				input.close();
			}
			byte[] table = bytes.toByteArray();
			JmqiSystemEnvironment sysenv = (JmqiSystemEnvironment) env;
			JmqiCodepage cp = JmqiCodepage.getJmqiCodepage(env, 819);
			JmqiTls tls = sysenv.getJmqiTls(null);
			int pos = 0;
			while (pos + 4 <= table.Length)
			{
				int length = sysenv.getDC().readI32(table, pos, false);
				pos += 4;
				if (length <= 0 || pos + length > table.Length)
				{
					break;
				}
				MQCD mqcd = new MQCD(env);
				mqcd.readFromBuffer(table, pos, 4, false, cp, tls);
				channels.add(new MQCDWrapper(mqcd));
				pos += length;
			}
		}
	}

	/// <summary>A channel definition as the table holds it.</summary>
	internal sealed class MQCDWrapper : java.lang.Object
	{
		internal readonly MQCD mqcd;

		internal MQCDWrapper(MQCD mqcd)
		{
			this.mqcd = mqcd;
		}
	}
}
