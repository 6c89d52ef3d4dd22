/*
 * Holds six identity values of a queue manager, all set once by the constructor and returned
 * unchanged by the getters. Nothing is checked or converted on the way in, so whatever the caller
 * passes, including null strings, is what the getters and toString give back.
 */
using System;

namespace com.ibm.mq.jmqi.@internal
{
	/// <summary>The identity of a connected queue manager, as JmqiTools.getQueueManagerInfo inquires it.</summary>
	public class QueueManagerInfo : java.lang.Object
	{
		private readonly string name;
		private readonly string uid;
		private readonly int commandLevel;
		private readonly int platform;
		private readonly int ccsid;
		private readonly string qsgName;

		public QueueManagerInfo(string name, string uid, int commandLevel, int platform, int ccsid, string qsgName)
		{
			this.name = name;
			this.uid = uid;
			this.commandLevel = commandLevel;
			this.platform = platform;
			this.ccsid = ccsid;
			this.qsgName = qsgName;
		}

		public virtual string getName()
		{
			return name;
		}

		public virtual string getUid()
		{
			return uid;
		}

		public virtual int getCommandLevel()
		{
			return commandLevel;
		}

		public virtual int getPlatform()
		{
			return platform;
		}

		public virtual int getCcsid()
		{
			return ccsid;
		}

		public virtual string getQsgName()
		{
			return qsgName;
		}

		public override string toString()
		{
			// Example: name QM1, command level 900 and platform 3 give "name=QM1,uid=" followed by
			// the uid, then ",cmdLevel=900,platform=3", the ccsid and the group name, in field
			// order.
			return "name=" + name + ",uid=" + uid + ",cmdLevel=" + commandLevel + ",platform=" + platform + ",ccsid=" + ccsid + ",qsg=" + qsgName;
		}
	}
}
