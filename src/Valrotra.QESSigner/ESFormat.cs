/*
 * Groups three format choices for an ES signature: the DocumentWrapping, the CMSFormat and the
 * OutputFormat, each held in its own property.
 */
using System.Runtime.Serialization;

namespace Valrotra.QESSigner
{
    [DataContractAttribute(Namespace = "http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class ESFormat
    {
        [DataMemberAttribute()]
        public DocumentWrapping DocumentWrapping { get; set; }

        [DataMemberAttribute()]
        public CMSFormat CmsFormat { get; set; }

        [DataMemberAttribute()]
        public OutputFormat OutputFormat { get; set; }
    }
}
