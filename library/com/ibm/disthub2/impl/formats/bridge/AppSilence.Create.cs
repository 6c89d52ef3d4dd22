namespace com.ibm.disthub2.impl.formats.bridge
{
    public sealed partial class AppSilence
    {
        /// <summary>
        /// A new application silence body (control type 30) for target i over the stamps l2 to l3
        /// of pubend l1.
        /// </summary>
        public static AppSilence create(int i, long l1, long l2, long l3)
        {
            AppSilence silence = (AppSilence) ControlMessageBody.create(30);
            silence.setTargetId(i);
            silence.setPubend(l1);
            silence.setStartstamp(l2);
            silence.setEndstamp(l3);
            return silence;
        }
    }
}
