// Stand-in for the Java class library (java.util.Dictionary): members as the converted code calls them.
namespace java.util
{
	public abstract class Dictionary : java.lang.Object
	{
		protected Dictionary() { }

		public abstract int size();
		public abstract bool isEmpty();
		public abstract Enumeration keys();
		public abstract Enumeration elements();
		public abstract object get(object key);
		public abstract object put(object key, object value);
		public abstract object remove(object key);
	}
}
