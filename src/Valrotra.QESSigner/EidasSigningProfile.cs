/*
 * Settings for Eidas signing: the signing certificate name, a TSA connection, the digest,
 * signature, signature policy and validation policy OIDs as strings, and switches for revocation
 * data and OCSP. The class only stores values and checks none of them.
 */
using System;
using System.Runtime.Serialization;

namespace Valrotra.QESSigner
{
    [DataContractAttribute(Namespace = "http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class EidasSigningProfile
    {
        [DataMemberAttribute()]
        public string SigningCertificateName { get; set; }

        [DataMemberAttribute()]
        public TSASettings TSAConnection { get; set; }

        [DataMemberAttribute()]
        public string TSADigestAlgorithmOID { get; set; }

        [DataMemberAttribute()]
        public string SignatureAlgorithmOID { get; set; }

        [DataMemberAttribute()]
        public string SignaturePolicyOID { get; set; }

        [DataMemberAttribute()]
        public string ValidationPolicyOID { get; set; }

        [DataMemberAttribute()]
        public bool UseReferencedSignaturePolicy { get; set; }

        [DataMemberAttribute()]
        public bool DoNotArchiveRevocationData { get; set; }

        [DataMemberAttribute()]
        public bool EnableOCSP { get; set; }

        [DataMemberAttribute()]
        public bool ForceOCSPNoCheck { get; set; }

        [DataMemberAttribute()]
        public bool UseRevocationDataNextUpdate { get; set; }

        /// <summary>
        /// Nullable, so null stays distinct from zero and is written as a nil element instead of a
        /// number. The same holds for CautionPeriod below.
        /// </summary>
        [DataMemberAttribute()]
        public Nullable<int> RevocationDataFreshness { get; set; }

        [DataMemberAttribute()]
        public Nullable<int> CautionPeriod { get; set; }
    }
}
