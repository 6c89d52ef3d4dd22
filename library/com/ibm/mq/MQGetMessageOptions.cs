namespace com.ibm.mq
{
	using System.Runtime.CompilerServices;

	/// <summary>
	/// Get-message options: the option flags and the match options (by default match on message id
	/// and correlation id). getJMQIStructure copies them into the JMQI structure before a get,
	/// updateFromJMQIStructure copies them back after it unless made with noReadBack.
	/// </summary>
	public class MQGetMessageOptions : com.ibm.mq.jmqi.JmqiObject
	{
		private com.ibm.mq.jmqi.MQGMO jmqiStructure;

		private bool noReadBack;

		public int options;

		public int matchOptions;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MQGetMessageOptions()
			: base(MQSESSION.getJmqiEnv())
		{
			jmqiStructure = MQSESSION.getJmqiEnv().newMQGMO();
			noReadBack = false;
			options = 0;
			matchOptions = 3;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQGetMessageOptions", "<init>()");
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQGetMessageOptions", "<init>()");
			}
		}

		/// <summary>
		/// With true, updateFromJMQIStructure leaves the fields unchanged after a get.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MQGetMessageOptions(bool noReadBack)
			: this()
		{
			this.noReadBack = noReadBack;
		}

		/// <summary>
		/// Version 4 against a queue manager at command level 700 or above (message properties in a
		/// handle), else version 2 (match options).
		/// </summary>
		protected internal virtual void calcVersion(MQManagedConnectionJ11 mqManCon)
		{
			int version = (mqManCon != null && mqManCon.getCmdLevel() >= 700) ? 4 : 2;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQGetMessageOptions", "calcVersion(MQManagedConnectionJ11)", "version", java.lang.Integer.valueOf(version));
			}
			jmqiStructure.setVersion(version);
		}

		protected internal virtual com.ibm.mq.jmqi.MQGMO getJMQIStructure()
		{
			jmqiStructure.setOptions(options);
			jmqiStructure.setMatchOptions(matchOptions);
			return jmqiStructure;
		}

		protected internal virtual void updateFromJMQIStructure()
		{
			if (!noReadBack)
			{
				options = jmqiStructure.getOptions();
				matchOptions = jmqiStructure.getMatchOptions();
			}
		}
	}
}
