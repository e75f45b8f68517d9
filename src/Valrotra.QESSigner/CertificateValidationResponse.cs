/*
 * Returned when a certificate is validated on its own: the certificate, a
 * SeparateCertificateValidationDetail, start and end times and a toolkit version string. Unlike
 * most responses here, it has no Nonce, SessionId or ProvingData members.
 */
using System;
using System.Runtime.Serialization;

namespace Valrotra.QESSigner
{
    [DataContractAttribute(Namespace = "http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class CertificateValidationResponse
    {
        [DataMemberAttribute()]
        public Document ValidatedCertificate { get; set; }

        [DataMemberAttribute()]
        public SeparateCertificateValidationDetail CertificateValidationDetail { get; set; }

        [DataMemberAttribute()]
        public DateTime ValidationStartedAt { get; set; }

        [DataMemberAttribute()]
        public DateTime ValidationEndedAt { get; set; }

        [DataMemberAttribute()]
        public string ESToolkitVersion { get; set; }
    }
}
