namespace com.ibm.disthub2.impl.durable {
    using com.ibm.disthub2.impl.gd;

    public partial class ReferrableNtkStream {
        /// <summary>
        /// Type of the Q curiosity ranges this stream holds: the Cs type that accumCs gives them.
        /// DSStreamInfo re-nacks only referers of this type and fails on a CpTYPE one.
        /// </summary>
        public const byte RTYPE_Q = NtkTickRange.CsTYPE;
    }
}
