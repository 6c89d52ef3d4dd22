// Stand-in for the Java class library (java.text.FieldPosition): members as the converted code calls them.
namespace java.text
{
	public class FieldPosition : java.lang.Object
	{
		public FieldPosition(int field) { }
	}
}
