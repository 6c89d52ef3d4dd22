// Stand-in for the Java class library (java.util.GregorianCalendar): members as the converted code calls them.
namespace java.util
{
	[System.Serializable]
	public class GregorianCalendar : Calendar
	{

		public GregorianCalendar() { }
		public GregorianCalendar(TimeZone zone) : base(zone) { }

		public GregorianCalendar(int year, int month, int dayOfMonth, int hourOfDay, int minute, int second)
		{
			clear();
			set(year, month, dayOfMonth, hourOfDay, minute, second);
		}
	}
}
