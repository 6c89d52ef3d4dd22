// Stand-in for the Java class library (java.util.AbstractSequentialList): members as the converted code calls them.
namespace java.util
{
	public abstract class AbstractSequentialList : AbstractList
	{
		protected AbstractSequentialList() { }
	}
}
