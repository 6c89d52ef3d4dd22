// Stand-in for the Java class library (java.text.FieldPosition): members as the converted code calls them.
namespace java.text
{
	public class FieldPosition : java.lang.Object
	{
		private readonly int field;
		private int beginIndex, endIndex;

		public FieldPosition(int field) { this.field = field; }

		public virtual int getField() => field;
		public virtual int getBeginIndex() => beginIndex;
		public virtual int getEndIndex() => endIndex;
		public virtual void setBeginIndex(int bi) { beginIndex = bi; }
		public virtual void setEndIndex(int ei) { endIndex = ei; }
	}
}
