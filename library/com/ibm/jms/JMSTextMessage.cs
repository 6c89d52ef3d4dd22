using System;
using System.Runtime.Serialization;
using IKVM.Attributes;
namespace com.ibm.jms
{
	/// <summary>
	/// Forwards the TextMessage body calls to the delegate message held by the base class, with
	/// trace entry and exit records around each call.
	/// </summary>
	[Implements(new string[] {
		"javax.jms.TextMessage"
	})]
	[Serializable()]
	public class JMSTextMessage : com.ibm.jms.JMSMessage, javax.jms.TextMessage
	{
		// delegateMsg must implement javax.jms.TextMessage, since the body methods cast to it.
		protected internal JMSTextMessage(javax.jms.Message delegateMsg) : base(delegateMsg)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.jms.JMSTextMessage", "<init>(Message)", new object[]
				{
					delegateMsg
				});
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.jms.JMSTextMessage", "<init>(Message)");
			}
		}

		[Throws(new string[] {
			"javax.jms.JMSException"
		})]
		public virtual void setText(string @string)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.jms.JMSTextMessage", "setText(String)", "setter", @string);
			}
			((javax.jms.TextMessage)base.delegateMsg).setText(@string);
		}

		[Throws(new string[] {
			"javax.jms.JMSException"
		})]
		public virtual string getText()
		{
			string text = ((javax.jms.TextMessage)base.delegateMsg).getText();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.jms.JMSTextMessage", "getText()", "getter", text);
			}
			return text;
		}

		protected JMSTextMessage(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
