/*
 * A single name and value pair of document metadata, with both parts kept as plain untyped
 * strings.
 */
using System.Runtime.Serialization;

namespace Valrotra.QESSigner
{
    [DataContractAttribute(Namespace = "http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class DocumentMetadata
    {
        [DataMemberAttribute()]
        public string Name { get; set; }

        [DataMemberAttribute()]
        public string Value { get; set; }
    }
}
