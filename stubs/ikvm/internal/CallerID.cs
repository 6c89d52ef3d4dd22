// Stand-in for the converter's caller token (ikvm.internal.CallerID): a class nested in the calling class, handed to the methods that look at their caller.
namespace ikvm.@internal
{
    public abstract class CallerID : java.lang.Object
    {
        protected CallerID() { }
    }
}
