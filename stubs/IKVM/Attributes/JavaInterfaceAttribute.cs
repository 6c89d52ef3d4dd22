// Stand-in for the converter's attribute surface (IKVM.Attributes): metadata the converted code carries; it has no effect at run time.
using System;

namespace IKVM.Attributes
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
