namespace com.ibm.disthub2.impl.formats.bridge
{
    public sealed partial class Silence
    {
        /// <summary>
        /// A new silence message. Like the other bridge payloads' create, it needs a new Jgram to
        /// hold it, which this build does not have.
        /// </summary>
        public static Silence create()
        {
            throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.formats.bridge.Jgram");
        }
    }
}
