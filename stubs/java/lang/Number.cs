// Stand-in for the Java class library (java.lang.Number): the base of the numeric boxes.
namespace java.lang
{
    [global::System.Serializable]
    public abstract class Number : Object
    {
        protected Number() { }
        protected Number(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) { }

        public abstract int intValue();
        public abstract long longValue();
        public abstract float floatValue();
        public abstract double doubleValue();
        public virtual byte byteValue() => (byte)intValue();
        public virtual short shortValue() => (short)intValue();
    }
}
