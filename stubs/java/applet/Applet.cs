// Stand-in for the Java class library (java.applet.Applet): members as the converted code calls them.
// A .NET host has no HTML applet tag: a program that hands an applet derives from this class and answers
// getParameter with its own name-value pairs; the base class knows none.

namespace java.applet
{
    public class Applet : java.lang.Object
    {
        public virtual string getParameter(string name)
        {
            return null;
        }
    }
}
