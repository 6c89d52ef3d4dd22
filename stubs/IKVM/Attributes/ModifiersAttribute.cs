// Stand-in for the converter's attribute surface (IKVM.Attributes): metadata the converted code carries; it has no effect at run time.
using System;

namespace IKVM.Attributes
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class ModifiersAttribute : Attribute
    {
        public ModifiersAttribute(Modifiers modifiers) { Modifiers = modifiers; }
        public Modifiers Modifiers { get; }
    }
}
