// Stand-in for the Java class library (java.lang.ThreadLocal): a per-thread value with Java's initialValue on first get.
namespace java.lang
{
    public class ThreadLocal : Object
    {
        private sealed class Slot { internal object value; }
        private readonly global::System.Threading.ThreadLocal<Slot> slots = new global::System.Threading.ThreadLocal<Slot>();

        protected internal virtual object initialValue() => null;

        public virtual object get()
        {
            Slot s = slots.Value;
            if (s == null) slots.Value = s = new Slot { value = initialValue() };
            return s.value;
        }

        public virtual void set(object value)
        {
            Slot s = slots.Value;
            if (s == null) slots.Value = new Slot { value = value };
            else s.value = value;
        }
    }
}
