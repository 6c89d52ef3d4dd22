/*
 * Declares an internal sealed class with no state or behaviour; it only carries a private constant
 * string and an empty constructor.
 */
namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
    [global::IKVM.Attributes.SourceFileAttribute("MQQueueEnumeration.java")]
    [global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)32)]
    internal sealed class MQQueueEnumeration_dummy : global::java.lang.Object
    {
        private const string tail = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/jms/internal/MQQueueEnumeration.java";
        /// <summary>
        /// Only code in the same assembly can create an instance, and doing so performs no work.
        /// </summary>
        internal MQQueueEnumeration_dummy() {}
    }
}
