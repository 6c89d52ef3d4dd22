// Stand-in for the vendor X.509 library (com.ibm.security.x509.X509CRLImpl): a CRL read from a stream (DER or PEM),
// parsed by the java.security.cert stand-in.

namespace com.ibm.security.x509
{
    public class X509CRLImpl : global::java.security.cert.X509CRL
    {
        private readonly global::java.security.cert.X509CRL crl;

        public X509CRLImpl(global::java.io.InputStream inStream)
        {
            crl = (global::java.security.cert.X509CRL)global::java.security.cert.CertificateFactory.getInstance("X.509").generateCRL(inStream);
        }

        public override byte[] getEncoded() => crl.getEncoded();
        public override global::java.security.Principal getIssuerDN() => crl.getIssuerDN();
        public override global::javax.security.auth.x500.X500Principal getIssuerX500Principal() => crl.getIssuerX500Principal();
        public override bool isRevoked(global::java.security.cert.Certificate cert) => crl.isRevoked(cert);
        public override string toString() => crl.toString();
    }
}
