// Stand-in for the converter's attribute surface (IKVM.Attributes): metadata the converted code carries; it has no effect at run time.
using System;

namespace IKVM.Attributes
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor)]
    public sealed class JavaCallerIDAttribute : Attribute
    {
    }
}
