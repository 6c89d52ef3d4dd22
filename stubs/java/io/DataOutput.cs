// Stand-in for the Java class library (java.io.DataOutput): members as the converted code calls them.
namespace java.io
{
	public interface DataOutput
	{
	}
}
