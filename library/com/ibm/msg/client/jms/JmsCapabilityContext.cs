using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
namespace com.ibm.msg.client.jms
{
	/// <summary>
	/// The read-only capabilities of a provider (XMSC_CAPABILITY_*), read by name.
	/// </summary>
	[Implements(new string[]
	{
		"com.ibm.msg.client.jms.JmsReadablePropertyContext"
	})]
	public interface JmsCapabilityContext : JmsReadablePropertyContext, java.io.Serializable.__Interface
	{
	}
}
