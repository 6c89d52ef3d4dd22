// Stand-in for the vendor X.509 library (com.ibm.security.x509.AlgorithmId): the type only; the code names it in a signature of a method that never reaches it.

namespace com.ibm.security.x509
{
    public class AlgorithmId : global::java.lang.Object
    {
    }
}
