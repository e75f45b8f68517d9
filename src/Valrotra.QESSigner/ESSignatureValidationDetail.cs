/*
 * Validation outcome for one ES signature, keyed by SignatureId: the nested
 * AdESSignatureValidationDetail, an overall ValidationResult and five bool flags. Nothing in this
 * type links the flags to each other or to the result, so any combination can be serialized.
 */
using System.Runtime.Serialization;

namespace Valrotra.QESSigner
{
    [DataContractAttribute(Namespace = "http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class ESSignatureValidationDetail
    {
        [DataMemberAttribute()]
        public string SignatureId { get; set; }

        [DataMemberAttribute()]
        public AdESSignatureValidationDetail AdESSignatureValidationDetail { get; set; }

        [DataMemberAttribute()]
        public ValidationResult OverallValidationResult { get; set; }

        [DataMemberAttribute()]
        public bool IsZep { get; set; }

        [DataMemberAttribute()]
        public bool IsQes { get; set; }

        [DataMemberAttribute()]
        public bool IsQc { get; set; }

        [DataMemberAttribute()]
        public bool IsQcSscd { get; set; }

        [DataMemberAttribute()]
        public bool IsQcLegalPerson { get; set; }
    }
}
