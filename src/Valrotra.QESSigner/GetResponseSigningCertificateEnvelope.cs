/*
 * Wraps a GetResponseSigningCertificateResponse as Data together with a string Signature,
 * mirroring every other envelope class in this namespace.
 */
using System.Runtime.Serialization;

namespace Valrotra.QESSigner
{
    [DataContractAttribute(Namespace = "http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class GetResponseSigningCertificateEnvelope
    {
        [DataMemberAttribute()]
        public GetResponseSigningCertificateResponse Data { get; set; }

        [DataMemberAttribute()]
        public string Signature { get; set; }
    }
}
