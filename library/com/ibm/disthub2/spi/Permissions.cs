namespace com.ibm.disthub2.spi
{
	/// <summary>
	/// The set of rights that an access control entry grants a principal on a topic.
	/// </summary>
	public interface Permissions
	{
	}
}
