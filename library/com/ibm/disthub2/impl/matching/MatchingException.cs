using System;

namespace com.ibm.disthub2.impl.matching {

/// <summary>
/// Error conditions in managing an admin tree.
/// </summary>
[System.Serializable]
public class MatchingException : java.lang.Exception { 
    /// <summary>
    /// Overloaded for adding information when caught, if desired
    /// </summary>

    public MatchingException(String str) : base("Severe error in matching: " + str) {}

    /// <summary>
    /// No message, so nothing is added to the reason text.
    /// </summary>
    public MatchingException() : base() {}

	/// <summary>
	/// Needed so the exception can be rebuilt when deserialized.
	/// </summary>
	protected MatchingException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
	{
	}
}

}
