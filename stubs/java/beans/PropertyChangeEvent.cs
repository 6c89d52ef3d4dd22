// Stand-in for the Java class library (java.beans.PropertyChangeEvent): the files that import java.beans call none of
// its members; this type gives the namespace they name.
namespace java.beans
{
	[System.Serializable]
	public class PropertyChangeEvent : java.util.EventObject
	{
		private readonly string propertyName;
		private readonly object oldValue, newValue;

		public PropertyChangeEvent(object source, string propertyName, object oldValue, object newValue) : base(source)
		{
			this.propertyName = propertyName;
			this.oldValue = oldValue;
			this.newValue = newValue;
		}

		public virtual string getPropertyName() => propertyName;
		public virtual object getOldValue() => oldValue;
		public virtual object getNewValue() => newValue;
	}
}
