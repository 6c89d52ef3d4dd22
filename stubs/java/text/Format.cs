// Stand-in for the Java class library (java.text.Format): members as the converted code calls them.
namespace java.text
{
	[System.Serializable]
	public abstract class Format : java.lang.Object, java.io.Serializable.__Interface, java.lang.Cloneable.__Interface
	{
		protected Format() { }

		public abstract java.lang.StringBuffer format(object obj, java.lang.StringBuffer toAppendTo, FieldPosition pos);

		public string format(object obj) => format(obj, new java.lang.StringBuffer(), new FieldPosition(0)).toString();

		public override object clone() => MemberwiseClone();
	}
}
