// Stand-in for the Java class library (java.lang.StackTraceElement): one frame of a stack trace, made from .NET stack frames.
using System.Diagnostics;

namespace java.lang
{
    [global::System.Serializable]
    public sealed class StackTraceElement : Object
    {
        private readonly string declaringClass, methodName, fileName;
        private readonly int lineNumber;

        public StackTraceElement(string declaringClass, string methodName, string fileName, int lineNumber)
        {
            if (declaringClass == null) throw new NullPointerException("Declaring class is null");
            if (methodName == null) throw new NullPointerException("Method name is null");
            this.declaringClass = declaringClass;
            this.methodName = methodName;
            this.fileName = fileName;
            this.lineNumber = lineNumber;
        }

        public string getClassName() => declaringClass;
        public string getMethodName() => methodName;
        public string getFileName() => fileName;
        public int getLineNumber() => lineNumber;

        public override string toString() => declaringClass + "." + methodName + "(" +
            (lineNumber == -2 ? "Native Method" : fileName == null ? "Unknown Source" : lineNumber >= 0 ? fileName + ":" + lineNumber : fileName) + ")";

        public override bool equals(object obj) => obj is StackTraceElement e && e.declaringClass == declaringClass && e.methodName == methodName && e.fileName == fileName && e.lineNumber == lineNumber;
        /// <summary>
        /// The fields are weighted differently from Java, which folds each one in as 31 * result +
        /// field, so a frame hashes differently here than on a JVM.
        /// </summary>
        public override int hashCode() => 31 * String.instancehelper_hashCode(declaringClass) + String.instancehelper_hashCode(methodName) + 31 * 31 * (fileName == null ? 0 : String.instancehelper_hashCode(fileName)) + lineNumber;

        // The frames as Java shows them; with an exception type, its own constructors and fillInStackTrace at the top are left out as Java does.
        internal static StackTraceElement[] fromTrace(StackTrace trace, global::System.Type exception = null)
        {
            var list = new global::System.Collections.Generic.List<StackTraceElement>();
            bool top = exception != null;
            foreach (StackFrame f in trace.GetFrames())
            {
                var m = f?.GetMethod();
                if (m == null) continue;
                if (top && m.DeclaringType != null && m.DeclaringType.IsAssignableFrom(exception) && (m.IsConstructor || m.Name == "fillInStackTrace")) continue;
                top = false;
                string cls = m.DeclaringType == null ? "" : Class.forType(m.DeclaringType).getName();
                string name = m.IsConstructor ? (m.IsStatic ? "<clinit>" : "<init>") : m.Name;
                string file = f.GetFileName();
                int line = f.GetFileLineNumber();
                list.Add(new StackTraceElement(cls, name, file == null ? null : global::System.IO.Path.GetFileName(file), file == null ? -1 : line));
            }
            return list.ToArray();
        }
    }
}
