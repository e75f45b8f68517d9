/*
 * Validation outcome of one AdES signature: its AdESSignatureType and SignatureType, the
 * signature's own detail, any timestamp details, an overall ValidationResult and a
 * SignatureValidatesAt and SignatureExpiresAt pair of DateTime values.
 */
using System;
using System.Runtime.Serialization;

namespace Valrotra.QESSigner
{
    [DataContractAttribute(Namespace = "http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class AdESSignatureValidationDetail
    {
        [DataMemberAttribute()]
        public AdESSignatureType AdESSignatureType { get; set; }

        [DataMemberAttribute()]
        public SignatureValidationDetail Signature { get; set; }

        /// <summary>
        /// Readers should handle both null and an empty array, because nothing here sets a default.
        /// </summary>
        [DataMemberAttribute()]
        public TimeStampValidationDetail[] TimeStamps { get; set; }

        [DataMemberAttribute()]
        public ValidationResult OverallValidationResult { get; set; }

        [DataMemberAttribute()]
        public SignatureType SignatureType { get; set; }

        [DataMemberAttribute()]
        public DateTime SignatureValidatesAt { get; set; }

        [DataMemberAttribute()]
        public DateTime SignatureExpiresAt { get; set; }
    }
}
