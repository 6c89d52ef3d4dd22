namespace com.ibm.mq
{
    /// <summary>
    /// Implemented to inspect or change each received data block; the returned array stands in for
    /// the incoming one.
    /// </summary>
    public interface MQReceiveExit
    {
        /// <summary> Invoked to process an incoming data block.
        /// 
        /// </summary>
        byte[] receiveExit(MQChannelExit mqce, MQChannelDefinition mqcd, byte[] barr);
    }
}
