// Stand-in for the Java class library (java.util.Map): members as the converted code calls them.
namespace java.util
{
	public interface Map
	{
		int size();
		bool isEmpty();
		bool containsKey(object key);
		bool containsValue(object value);
		object get(object key);
		object put(object key, object value);
		object remove(object key);
		void putAll(Map m);
		void clear();
		Set keySet();
		Collection values();
		Set entrySet();
		bool equals(object o);
		int hashCode();

		// Map$Entry: one key-value pair of a map.
		public interface Entry
		{
			object getKey();
			object getValue();
		}
	}
}
