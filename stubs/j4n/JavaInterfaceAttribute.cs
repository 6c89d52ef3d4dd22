// Stand-in for the converter's declaration attributes (j4n): metadata the converted code carries; it has no effect at run time.
using System;

namespace j4n
{
    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Class)]
    public sealed class JavaInterfaceAttribute : Attribute
    {
        public JavaInterfaceAttribute(string name) { Name = name; }
        public JavaInterfaceAttribute(string name, string[] extends) { Name = name; Extends = extends; }
        public string Name { get; }
        public string[] Extends { get; }
    }
}
