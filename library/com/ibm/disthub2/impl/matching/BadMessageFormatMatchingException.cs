using System;

namespace com.ibm.disthub2.impl.matching {

/// <summary>
/// Error conditions in managing an admin tree.
/// Used internally to communicate back exceptions while doing operations
/// such as the field conversions.
/// </summary>
[System.Serializable]
public class BadMessageFormatMatchingException : java.lang.Exception { 

  /// <summary>
  /// Overloaded for adding information when caught, if desired
  /// </summary>

  public BadMessageFormatMatchingException() : base() {}

  /// <summary>
  /// The given text is prefixed with a fixed label so callers can tell this error apart in
  /// messages.
  /// </summary>
  public BadMessageFormatMatchingException(String str) : base("Error in matching: " + str) {}

	/// <summary>
	/// Lets the exception be rebuilt during deserialization.
	/// </summary>
	protected BadMessageFormatMatchingException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
	{
	}

}
}
