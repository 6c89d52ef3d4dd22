// Stand-in for the converter's attribute surface (IKVM.Attributes): metadata the converted code carries; it has no effect at run time.
using System;

namespace IKVM.Attributes
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Interface, AllowMultiple = true)]
    public sealed class ImplementsAttribute : Attribute
    {
        public ImplementsAttribute(params string[] interfaces) { Interfaces = interfaces; }
        public string[] Interfaces { get; }
    }
}
