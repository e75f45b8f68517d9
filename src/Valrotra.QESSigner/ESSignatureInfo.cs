/*
 * Identifies one ES signature by its SignatureId string and supplies its signing certificate as a
 * Document.
 */
using System.Runtime.Serialization;

namespace Valrotra.QESSigner
{
    [DataContractAttribute(Namespace = "http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class ESSignatureInfo
    {
        [DataMemberAttribute()]
        public string SignatureId { get; set; }

        [DataMemberAttribute()]
        public Document SigningCertificate { get; set; }
    }
}
