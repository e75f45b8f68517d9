/*
 * Describes a document without its content: DocId, Name, Location and ContentType as in Document,
 * but a long Size in place of the Data byte array, and no Id member.
 */
using System.Runtime.Serialization;

namespace Valrotra.QESSigner
{
    [DataContractAttribute(Namespace = "http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class DocumentDetails
    {
        [DataMemberAttribute()]
        public string DocId { get; set; }

        [DataMemberAttribute()]
        public string Name { get; set; }

        [DataMemberAttribute()]
        public string Location { get; set; }

        [DataMemberAttribute()]
        public string ContentType { get; set; }

        [DataMemberAttribute()]
        public long Size { get; set; }
    }
}
