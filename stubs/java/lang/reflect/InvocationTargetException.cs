// Stand-in for the Java class library (java.lang.reflect.InvocationTargetException): wraps an exception thrown by a reflectively called method.
namespace java.lang.reflect
{
    [global::System.Serializable]
    public class InvocationTargetException : ReflectiveOperationException
    {
        private readonly global::System.Exception target;

        public InvocationTargetException(global::System.Exception target) : base((string)null, null) { this.target = target; }

        public global::System.Exception getTargetException() => target;
        public override global::System.Exception getCause() => target;
    }
}
