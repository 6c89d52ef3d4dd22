// Stand-in for the Java class library (java.util.EventObject): members as the converted code calls them.
using System.Runtime.Serialization;

namespace java.util
{
	[System.Serializable]
	public class EventObject : java.lang.Object, java.io.Serializable.__Interface
	{
		[System.NonSerialized] protected internal object source;

		public EventObject(object source)
		{
			if (source == null) throw new java.lang.IllegalArgumentException("null source");
			this.source = source;
		}

		// The source is transient in Java, so a deserialized event has none.
		protected EventObject(SerializationInfo info, StreamingContext context) { }

		public override string toString() => GetType().FullName + "[source=" + JavaOps.Str(source) + "]";
	}
}
