// Stand-in for the converter's declaration attributes (j4n): metadata the converted code carries; it has no effect at run time.
using System;

namespace j4n
{
    [AttributeUsage(AttributeTargets.All)]
    public sealed class JavaDeclarationAttribute : Attribute
    {
        public JavaDeclarationAttribute(string declaration) { Declaration = declaration; }
        public string Declaration { get; }
    }
}
