/*
 * Basic facts about a document: a UsableForZep flag, its ContentType string and a page count. The
 * page count reads as zero if it was never set.
 */
using System.Runtime.Serialization;

namespace Valrotra.QESSigner
{
    [DataContractAttribute(Namespace = "http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class DocInfo
    {
        [DataMemberAttribute()]
        public bool UsableForZep { get; set; }

        [DataMemberAttribute()]
        public string ContentType { get; set; }

        [DataMemberAttribute()]
        public int Pages { get; set; }
    }
}
