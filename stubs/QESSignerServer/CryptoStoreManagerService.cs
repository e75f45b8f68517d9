/*
 * The stand-in's crypto store (ICryptoStoreManager): keeps each upload by its kind, with the name,
 * description and uri where given.
 */
using Valrotra.QESSigner;

namespace QESSignerServer
{
    internal class CryptoStoreManagerService : ICryptoStoreManager
    {
        private readonly Store _store;

        public CryptoStoreManagerService(Store store)
        {
            _store = store;
        }

        /// <summary>
        /// This stub ignores overWrite and the policy OID and parses nothing from data; each call
        /// only passes the bytes to Store.Add under its kind.
        /// </summary>
        public void AddCertificate(bool overWrite, byte[] data) { _store.Add("Certificate", data); }
        public void AddCertificateRevocationList(bool overWrite, byte[] data) { _store.Add("CertificateRevocationList", data); }
        public void AddOcspResponse(bool overWrite, byte[] data) { _store.Add("OcspResponse", data); }
        public void AddTrustListNbuDz(bool overWrite, byte[] data, string name, string description, string verificationSignaturePolicyOid) { _store.Add("TrustListNbuDz", data, name, description); }
        public void AddTrustListEtsiTsl(bool overWrite, byte[] data, string name, string description, string verificationSignaturePolicyOid) { _store.Add("TrustListEtsiTsl", data, name, description); }
        public void AddSignaturePolicy(bool overWrite, byte[] data) { _store.Add("SignaturePolicy", data); }
        public void AddValidationSchema(bool overWrite, byte[] data, string name, string description, string uri) { _store.Add("ValidationSchema", data, name, description, uri); }
        public void AddTransformationSchema(bool overWrite, byte[] data, string name, string description, string uri) { _store.Add("TransformationSchema", data, name, description, uri); }
    }
}
