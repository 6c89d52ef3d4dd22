/*
 * A one-method contract: dispatch accepts any object and returns nothing.
 */
namespace com.ibm.disthub2.impl.util
{
	public interface RealDispatcher
	{
		void dispatch(object obj);
	}
}
