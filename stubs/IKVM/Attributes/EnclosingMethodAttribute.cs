// Stand-in for the converter's attribute surface (IKVM.Attributes): metadata the converted code carries; it has no effect at run time.
using System;

namespace IKVM.Attributes
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Interface | AttributeTargets.Enum | AttributeTargets.Delegate, AllowMultiple = true)]
    public sealed class EnclosingMethodAttribute : Attribute
    {
        public EnclosingMethodAttribute(string className, string methodName, string methodSignature) { ClassName = className; MethodName = methodName; MethodSignature = methodSignature; }
        public string ClassName { get; }
        public string MethodName { get; }
        public string MethodSignature { get; }
    }
}
