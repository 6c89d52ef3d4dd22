// Stand-in for the vendor PKCS#7 library (com.ibm.security.pkcs7.ContentInfo): the type only; the code names it in signatures of methods that never reach it.

namespace com.ibm.security.pkcs7
{
    public class ContentInfo : global::java.lang.Object
    {
    }
}
