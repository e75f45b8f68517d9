/*
 * Lists CommitmentType values, while OtherCommitmentTypes holds any further commitment types as
 * plain strings.
 */
using System.Runtime.Serialization;

namespace Valrotra.QESSigner
{
    [DataContractAttribute(Namespace = "http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class CommitmentTypeIndication
    {
        [DataMemberAttribute()]
        public CommitmentType[] CommitmentTypes { get; set; }

        [DataMemberAttribute()]
        public string[] OtherCommitmentTypes { get; set; }
    }
}
