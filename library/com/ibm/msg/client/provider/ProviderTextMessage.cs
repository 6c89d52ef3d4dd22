#define ENABLE_TRACE
#define TRACE_LEVEL_ENTRY
#define TRACE_LEVEL_EVENT
#define TRACE_LEVEL_INFO
#define TRACE_LEVEL_DATA
#define TRACE_LEVEL_ERROR
#define TRACE_LEVEL_ASSERT

namespace com.ibm.msg.client.provider
{
	
	/// <summary>
	/// Provider-side contract for a message whose body is a single string.
	/// </summary>
	public interface ProviderTextMessage : ProviderMessage
	{
		
		public const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-L82, 5724-L26         (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		/// <summary>
		/// Replaces the whole body with the given string; every checked failure surfaces as a
		/// JMSException.
		/// </summary>
		[IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		void  setText(System.String str);
		
		[IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		System.String getText();
	
		/// <summary>
		/// Copy of the notice constant, hidden from Java callers; keep it identical to the
		/// interface constant.
		/// </summary>
		[IKVM.Attributes.HideFromJava]
		new static class __Fields
		{
			public const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-L82, 5724-L26         (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		}
	}
}
