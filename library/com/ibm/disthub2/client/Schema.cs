using System;

namespace com.ibm.disthub2.client
{
	/// <summary>
	/// The format of a message body as the client API names it; the implementation is
	/// com.ibm.disthub2.impl.formats.Schema.
	/// </summary>
	public interface Schema
	{
	}
}
