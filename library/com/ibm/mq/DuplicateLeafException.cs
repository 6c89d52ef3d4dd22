/*
 * Declares a sealed QMTreeException subtype that adds no fields or message of its own, so callers
 * can tell this case apart by its type alone. Its static constructor prepares the base class and
 * then writes a trace record when tracing is on.
 */
using System.Runtime.CompilerServices;

namespace com.ibm.mq
{
    [global::System.Serializable]
    [global::IKVM.Attributes.SourceFileAttribute("QMTree.java")]
    [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Super)]
    internal sealed class DuplicateLeafException : QMTreeException
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(899)]
        internal DuplicateLeafException() : base()
        {
        }

        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 158, 173, 101, 103, 187 })]
        static DuplicateLeafException()
        {
            // Runs the base class's static setup first, so QMTreeException is ready before this
            // type's own trace call.
            global::com.ibm.mq.QMTreeException.InitializeClass();
            // The identifying record is written only when tracing is switched on.
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.data((object)("com.ibm.mq.DuplicateLeafException"), ("static"), ("SCCS id"), "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/QMTree.java");
            }
        }

        /// <summary>
        /// This constructor rebuilds the exception from serialized data by passing it straight to
        /// the base class, since this type stores nothing itself.
        /// </summary>
        [global::IKVM.Attributes.HideFromJavaAttribute]
        protected DuplicateLeafException(global::System.Runtime.Serialization.SerializationInfo arg_0, global::System.Runtime.Serialization.StreamingContext arg_1) : base(arg_0, arg_1)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void InitializeClass()
        {
        }

        /// <summary>
        /// Identifies the serialized form of this exception type.
        /// </summary>
        internal const long serialVersionUID = -4677338775587866750L;
    }
}
