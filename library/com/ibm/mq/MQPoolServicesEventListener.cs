namespace com.ibm.mq
{
	using System;
	using Attribute = IKVM.Attributes.ImplementsAttribute;

	/// <summary>
	/// Notified as tokens enter or leave the pool, or when the default connection manager changes,
	/// so listeners can track pool state.
	/// </summary>
	[Attribute(new string[]{"java.util.EventListener"})]
    public interface MQPoolServicesEventListener : java.util.EventListener
    {

        /// <summary>Called when a new token is added to the token pool. </summary>
        void  tokenAdded(MQPoolServicesEvent mqpse);

        /// <summary>Called when a token is removed from the token pool. </summary>
        void  tokenRemoved(MQPoolServicesEvent mqpse);

        /// <summary>Called when the default connection manager is changed. </summary>
        void  defaultConnectionManagerChanged(MQPoolServicesEvent mqpse);
    }
}
