using System;

namespace com.ibm.disthub2.impl.matching.selector
{
	/// <summary>
	/// What a resolver attaches to an Identifier to say how its value is read from a message; the
	/// resolver's own accessor class gives it meaning.
	/// </summary>
	public interface ValueAccessor
	{
	}
}
