/*
 * Returns a Document and a PadesOptions object side by side, with the usual Nonce, SessionId and
 * ProvingData. The two payload members are independent, and either may be null.
 */
using System.Runtime.Serialization;

namespace Valrotra.QESSigner
{
    [DataContractAttribute(Namespace = "http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class GetPadesOptionsResponse
    {
        [DataMemberAttribute()]
        public string Nonce { get; set; }

        [DataMemberAttribute()]
        public string SessionId { get; set; }

        [DataMemberAttribute()]
        public ProvingData[] ProvingData { get; set; }

        [DataMemberAttribute()]
        public Document Document { get; set; }

        [DataMemberAttribute()]
        public PadesOptions PadesOptions { get; set; }
    }
}
