// Stand-in for the Java class library (java.lang.Deprecated): the annotation as the converter's attribute form; it marks, and has no effect at run time.
namespace java.lang
{
    [global::System.AttributeUsage(global::System.AttributeTargets.All)]
    public sealed class DeprecatedAttribute : global::System.Attribute
    {
        public DeprecatedAttribute() { }
        public DeprecatedAttribute(object[] definition) { }
    }
}
