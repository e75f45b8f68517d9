/*
 * Options for a CAdES signature: a flag for adding a content timestamp, plus SignerLocation and
 * CommitmentTypeIndication objects, which stay null when not supplied.
 */
using System.Runtime.Serialization;

namespace Valrotra.QESSigner
{
    [DataContractAttribute(Namespace = "http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class CadesOptions
    {
        [DataMemberAttribute()]
        public bool AddContentTimestamp { get; set; }

        [DataMemberAttribute()]
        public SignerLocation SignerLocation { get; set; }

        [DataMemberAttribute()]
        public CommitmentTypeIndication CommitmentTypeIndication { get; set; }
    }
}
