/*
 * Describes one certificate's validation: the certificate as a Document, its ValidationResult, any
 * RevocationDetail and a ControlTime. ControlTime is a non-nullable DateTime, so it cannot be left
 * null.
 */
using System;
using System.Runtime.Serialization;

namespace Valrotra.QESSigner
{
    [DataContractAttribute(Namespace = "http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class CertificateValidationDetail
    {
        [DataMemberAttribute()]
        public Document Certificate { get; set; }

        [DataMemberAttribute()]
        public ValidationResult ValidationResult { get; set; }

        [DataMemberAttribute()]
        public RevocationDetail RevocationData { get; set; }

        [DataMemberAttribute()]
        public DateTime ControlTime { get; set; }
    }
}
