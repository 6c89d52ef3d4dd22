namespace com.ibm.disthub2.impl.formats.bridge
{
    public sealed partial class EndOfCatchup
    {
        /// <summary>
        /// A new, empty end-of-catch-up body (control type 28); the caller sets target and pubends.
        /// </summary>
        public static EndOfCatchup create()
        {
            return (EndOfCatchup) ControlMessageBody.create(28);
        }
    }
}
