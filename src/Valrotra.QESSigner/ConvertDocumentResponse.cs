/*
 * Result of a document conversion: Nonce, SessionId and ProvingData, plus the ConvertedDocument.
 * That is a Document whose Data byte array is serialized as base64 in XML form.
 */
using System.Runtime.Serialization;

namespace Valrotra.QESSigner
{
    [DataContractAttribute(Namespace = "http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class ConvertDocumentResponse
    {
        [DataMemberAttribute()]
        public string Nonce { get; set; }

        [DataMemberAttribute()]
        public string SessionId { get; set; }

        [DataMemberAttribute()]
        public ProvingData[] ProvingData { get; set; }

        [DataMemberAttribute()]
        public Document ConvertedDocument { get; set; }
    }
}
