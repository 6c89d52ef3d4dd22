// Stand-in for the Java class library (java.util.AbstractMap): members as the converted code calls them.
using System.Text;

namespace java.util
{
	public abstract class AbstractMap : java.lang.Object, Map
	{
		protected AbstractMap() { }

		public abstract Set entrySet();

		public virtual int size() => entrySet().size();
		public virtual bool isEmpty() => size() == 0;

		private Map.Entry Find(object key)
		{
			for (Iterator it = entrySet().iterator(); it.hasNext();)
			{
				var e = (Map.Entry)it.next();
				if (JavaOps.Eq(key, e.getKey())) return e;
			}
			return null;
		}

		public virtual bool containsKey(object key) => Find(key) != null;

		public virtual bool containsValue(object value)
		{
			for (Iterator it = entrySet().iterator(); it.hasNext();)
				if (JavaOps.Eq(value, ((Map.Entry)it.next()).getValue())) return true;
			return false;
		}

		public virtual object get(object key) => Find(key)?.getValue();

		public virtual object put(object key, object value) => throw new java.lang.UnsupportedOperationException();

		public virtual object remove(object key)
		{
			for (Iterator it = entrySet().iterator(); it.hasNext();)
			{
				var e = (Map.Entry)it.next();
				if (JavaOps.Eq(key, e.getKey()))
				{
					object v = e.getValue();
					it.remove();
					return v;
				}
			}
			return null;
		}

		public virtual void putAll(Map m)
		{
			foreach (object o in m.entrySet().toArray())
			{
				var e = (Map.Entry)o;
				put(e.getKey(), e.getValue());
			}
		}

		public virtual void clear() => entrySet().clear();

		/// <summary>
		/// Each call builds a new view, so two calls give different objects; Java's AbstractMap
		/// creates the key and value views once and returns the same object on later calls.
		/// </summary>
		public virtual Set keySet() => new KeySet(this);
		public virtual Collection values() => new Values(this);

		public override bool equals(object o)
		{
			if (ReferenceEquals(o, this)) return true;
			if (!(o is Map m) || m.size() != size()) return false;
			for (Iterator it = entrySet().iterator(); it.hasNext();)
			{
				var e = (Map.Entry)it.next();
				object k = e.getKey(), v = e.getValue();
				// Exceptions from the other map's get or containsKey propagate from here, whereas
				// Java's AbstractMap.equals catches ClassCastException and NullPointerException
				// and returns false.
				if (v == null ? !(m.get(k) == null && m.containsKey(k)) : !JavaOps.Eq(v, m.get(k))) return false;
			}
			return true;
		}

		public override int hashCode()
		{
			int h = 0;
			for (Iterator it = entrySet().iterator(); it.hasNext();) h += JavaOps.Hash(it.next());
			return h;
		}

		public override string toString() => ToString(this);

		internal static string ToString(Map map)
		{
			var sb = new StringBuilder("{");
			bool first = true;
			for (Iterator it = map.entrySet().iterator(); it.hasNext();)
			{
				var e = (Map.Entry)it.next();
				if (!first) sb.Append(", ");
				first = false;
				object k = e.getKey(), v = e.getValue();
				sb.Append(ReferenceEquals(k, map) ? "(this Map)" : JavaOps.Str(k)).Append('=').Append(ReferenceEquals(v, map) ? "(this Map)" : JavaOps.Str(v));
			}
			return sb.Append('}').ToString();
		}

		// AbstractMap$SimpleEntry: a key-value pair; also the entry type of the map stand-ins.
		[System.Serializable]
		public class SimpleEntry : java.lang.Object, Map.Entry
		{
			internal object key, value;

			public SimpleEntry(object key, object value) { this.key = key; this.value = value; }

			public virtual object getKey() => key;
			public virtual object getValue() => value;

			public virtual object setValue(object value)
			{
				object old = this.value;
				this.value = value;
				return old;
			}

			public override bool equals(object o) => o is Map.Entry e && JavaOps.Eq(key, e.getKey()) && JavaOps.Eq(value, e.getValue());
			public override int hashCode() => JavaOps.Hash(key) ^ JavaOps.Hash(value);
			public override string toString() => JavaOps.Str(key) + "=" + JavaOps.Str(value);
		}

		// Key and value views over any map's entry set; removal goes through to the map.
		internal sealed class KeySet : AbstractSet
		{
			private readonly Map map;
			internal KeySet(Map map) { this.map = map; }
			public override int size() => map.size();
			public override bool contains(object o) => map.containsKey(o);
			public override void clear() => map.clear();
			public override Iterator iterator() => new Proj(map.entrySet().iterator(), true);

			public override bool remove(object o)
			{
				if (!map.containsKey(o)) return false;
				map.remove(o);
				return true;
			}
		}

		internal sealed class Values : AbstractCollection
		{
			private readonly Map map;
			internal Values(Map map) { this.map = map; }
			public override int size() => map.size();
			public override bool contains(object o) => map.containsValue(o);
			public override void clear() => map.clear();
			public override Iterator iterator() => new Proj(map.entrySet().iterator(), false);
		}

		private sealed class Proj : java.lang.Object, Iterator
		{
			private readonly Iterator entries;
			private readonly bool keys;
			internal Proj(Iterator entries, bool keys) { this.entries = entries; this.keys = keys; }
			public bool hasNext() => entries.hasNext();

			public object next()
			{
				var e = (Map.Entry)entries.next();
				return keys ? e.getKey() : e.getValue();
			}

			public void remove() => entries.remove();
		}
	}
}
