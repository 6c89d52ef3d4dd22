// Stand-in for the vendor crypto provider (com.ibm.crypto.provider.IBMJCE): the code only probes that it can be created.

namespace com.ibm.crypto.provider
{
    public class IBMJCE : global::java.lang.Object
    {
        public IBMJCE() { }
    }
}
