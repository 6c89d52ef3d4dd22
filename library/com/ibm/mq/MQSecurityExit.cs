namespace com.ibm.mq
{
    /// <summary>
    /// Implemented to handle authentication data on the channel; the returned array is what the
    /// exchange goes on with.
    /// </summary>
    public interface MQSecurityExit
    {
        /// <summary> Invoked to process security data exchanged on the channel.
        /// </summary>
        byte[] securityExit(MQChannelExit mqce, MQChannelDefinition mqcd, byte[] barr);
    }
}
