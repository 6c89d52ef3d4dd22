namespace com.ibm.mq
{
    /// <summary>
    /// Implemented to inspect or change each outgoing data block; the returned array is sent in
    /// place of the given one.
    /// </summary>
    public interface MQSendExit
    {
        /// <summary> Invoked to process an outbound data block
        /// </summary>
        byte[] sendExit(MQChannelExit mqce, MQChannelDefinition mqcd, byte[] barr);
    }
}
