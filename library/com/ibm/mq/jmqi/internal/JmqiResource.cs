using System;

namespace com.ibm.mq.jmqi.@internal
{
	/// <summary>
	/// The text of the interface's own messages (MQJEnnn). No message catalogue is shipped with
	/// the library, so a message is its identifier followed by its inserts.
	/// </summary>
	public sealed class JmqiResource : java.lang.Object
	{
		private JmqiResource()
		{
		}

		public static string getString(string key, string[] inserts)
		{
			System.Text.StringBuilder text = new System.Text.StringBuilder(key);
			if (inserts != null && inserts.Length > 0)
			{
				text.Append(':');
				foreach (string insert in inserts)
				{
					text.Append(' ').Append(insert);
				}
			}
			return text.ToString();
		}
	}
}
