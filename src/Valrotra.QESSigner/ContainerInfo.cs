/*
 * Reports a container's ContainerType and two independent flags for use with Eidas methods and
 * with non-Eidas methods. Nothing here prevents both flags from being true or both false.
 */
using System.Runtime.Serialization;

namespace Valrotra.QESSigner
{
    [DataContractAttribute(Namespace = "http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class ContainerInfo
    {
        [DataMemberAttribute()]
        public ContainerType ContainerType { get; set; }

        [DataMemberAttribute()]
        public bool UsableWithNonEidasMethods { get; set; }

        [DataMemberAttribute()]
        public bool UsableWithEidasMethods { get; set; }
    }
}
