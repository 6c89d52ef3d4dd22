using com.ibm.msg.client.commonservices.trace;
using IKVM.Attributes;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	/// <summary>
	/// A publish/subscribe broker command or response: named fields (MQPSCommand, MQPSTopic, ...)
	/// with text values, option fields (MQPSRegOpts, ...) whose options are bits that can be set and
	/// tested by number or by name, and the encoding, CCSID and format of the data after the header.
	/// RFH1BrokerMessageImpl and RFH2BrokerMessageImpl read and write the fields in their header.
	/// </summary>
	internal abstract class MQBrokerMessage : java.lang.Object
	{
		public const string MQPS_COMMAND = "MQPSCommand";
		public const string MQPS_COMP_CODE = "MQPSCompCode";
		public const string MQPS_REASON = "MQPSReason";
		public const string MQPS_REASON_TEXT = "MQPSReasonText";
		public const string MQPS_STREAM_NAME = "MQPSStreamName";
		public const string MQPS_REGISTRATION_OPTIONS = "MQPSRegOpts";
		public const string MQPS_PUBLICATION_OPTIONS = "MQPSPubOpts";
		public const string MQPS_DELETE_OPTIONS = "MQPSDelOpts";

		// The option names the broker messages use, with their bits. Evidence in the callers:
		// CorrelAsId 1 (MQBrokerSubscriptionEngine reads bit 1 of a reply as the correlation id
		// serving as identity, and sets it for a shared queue "setting corelId as Id");
		// FullResp 65536 (the query whose reply echoes the stored topic, and the DeregSub of
		// closeSubscription, carry 65536, as Cleanup's DeregSub carries FullResp);
		// LeaveOnly 524288 (only DeregSub commands carry 524288, as Cleanup's DeregSub carries
		// LeaveOnly). The bits the callers use by number (32, 64, 32768, 131072, 262144) are
		// left to them.
		private static readonly string[] optionNames = { "CorrelAsId", "FullResp", "LeaveOnly", "PubOnReqOnly", "DupsOK", "NonPers", "VariableUserId" };
		private static readonly int[] optionValues = { 1, 65536, 524288,
			2, // Value assigned here (PubOnReqOnly)
			4, // Value assigned here (DupsOK)
			8, // Value assigned here (NonPers)
			16 // Value assigned here (VariableUserId)
		};

		private java.util.Hashtable fields = new java.util.Hashtable();
		private int encoding;
		private int codedCharSetId;
		private string format = "        ";

		// Runs the class initialiser; the subclasses' static constructors call it first.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void als()
		{
		}

		// The implementation that reads the message's header: RFH2 for format MQHRF2, RFH1 for MQHRF.
		[Throws(new string[] { "javax.jms.JMSException" })]
		public static MQBrokerMessage fromMessage(com.ibm.msg.client.wmq.v6.@base.@internal.MQMsg2 message)
		{
			if (Trace.isOn)
				Trace.entry("com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerMessage", "fromMessage(MQMsg2)", new object[] { message });
			string messageFormat = message.getFormat();
			MQBrokerMessage result;
			if (messageFormat != null && messageFormat.StartsWith("MQHRF2"))
			{
				result = new RFH2BrokerMessageImpl();
			}
			else if (messageFormat != null && messageFormat.StartsWith("MQHRF"))
			{
				result = new RFH1BrokerMessageImpl();
			}
			else
			{
				javax.jms.JMSException je = ConfigEnvironment.newException("MQJMS1087");
				if (Trace.isOn)
					Trace.throwing("com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerMessage", "fromMessage(MQMsg2)", je);
				throw je;
			}
			result.initializeFromMessage(message);
			if (Trace.isOn)
				Trace.exit("com.ibm.msg.client.wmq.v6.jms.internal.MQBrokerMessage", "fromMessage(MQMsg2)", result);
			return result;
		}

		[Throws(new string[] { "javax.jms.JMSException" })]
		public abstract void initializeFromMessage(com.ibm.msg.client.wmq.v6.@base.@internal.MQMsg2 message);

		[Throws(new string[] { "javax.jms.JMSException" })]
		public abstract void writeToMessage(com.ibm.msg.client.wmq.v6.@base.@internal.MQMsg2 message);

		public abstract string getHeaderFormat();

		public virtual void clear()
		{
			fields.clear();
		}

		public virtual string get(string name)
		{
			return (string)fields.get(name);
		}

		// A null value removes the field.
		public virtual void set(string name, string value)
		{
			if (value == null)
				fields.remove(name);
			else
				fields.put(name, value);
		}

		// A number field (options, counts) as its decimal text.
		public virtual void set(string name, int value)
		{
			set(name, java.lang.Integer.toString(value));
		}

		public virtual void unset(string name)
		{
			fields.remove(name);
		}

		public virtual java.util.Enumeration getFields()
		{
			return fields.keys();
		}

		// A field read from a header: the broker's fields are named MQPS...; an option field may
		// come once per option and collects them. Any other name is refused.
		[Throws(new string[] { "javax.jms.JMSException" })]
		protected internal virtual void update(string name, string value)
		{
			if (name == null || !name.StartsWith("MQPS"))
			{
				throw ConfigEnvironment.newException("MQJMS1087");
			}
			if (name == MQPS_REGISTRATION_OPTIONS || name == MQPS_PUBLICATION_OPTIONS || name == MQPS_DELETE_OPTIONS)
			{
				setOption(name, optionBits(value) | optionBits(get(name)));
			}
			else
			{
				set(name, value);
			}
		}

		public virtual void setOption(string name, int option)
		{
			set(name, java.lang.String.valueOf(optionBits(get(name)) | option));
		}

		public virtual void setOption(string name, string option)
		{
			setOption(name, optionBits(option));
		}

		public virtual bool isOptionSet(string name, int option)
		{
			return (optionBits(get(name)) & option) == option;
		}

		public virtual bool isOptionSet(string name, string option)
		{
			return isOptionSet(name, optionBits(option));
		}

		// The bits of an option value: numbers and option names separated by blanks or '+'.
		private static int optionBits(string value)
		{
			int bits = 0;
			if (value == null)
				return bits;
			foreach (string token in value.Split(new char[] { ' ', '+', ',' }, System.StringSplitOptions.RemoveEmptyEntries))
			{
				int number;
				if (int.TryParse(token, out number))
				{
					bits |= number;
					continue;
				}
				for (int i = 0; i < optionNames.Length; i++)
				{
					if (string.Equals(optionNames[i], token, System.StringComparison.OrdinalIgnoreCase))
						bits |= optionValues[i];
				}
			}
			return bits;
		}

		public virtual int getEncoding()
		{
			return encoding;
		}

		public virtual void setEncoding(int encoding)
		{
			this.encoding = encoding;
		}

		public virtual int getCodedCharSetId()
		{
			return codedCharSetId;
		}

		public virtual void setCodedCharSetId(int codedCharSetId)
		{
			this.codedCharSetId = codedCharSetId;
		}

		public virtual string getFormat()
		{
			return format;
		}

		public virtual void setFormat(string format)
		{
			this.format = format;
		}
	}
}
