/*
 * Declares the request-side contracts: two MTOM message contracts whose identifiers travel as SOAP
 * headers, ResponseParams describing how a response should be shaped, and SigningProfile, which
 * groups the certificate name, algorithm OIDs, TSA settings and revocation switches used for
 * signing.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Valrotra.QESSigner
{
    //*********************************************************************************************************

    // MTOM messages

    [MessageContract]
    public class MtomDocId
    {
        /// <summary>
        /// MessageHeader places DocId in the SOAP header rather than the body, under the MTOM
        /// service namespace.
        /// </summary>
        [MessageHeader(Namespace = "http://www.valrotra.sk/QESSigner/MtomContentService/2020/04/14")]
        public string DocId { get; set; }
    }

        /// <summary>
        /// MtomDocId plus SessionId, with both headers in the same namespace.
        /// </summary>
        [MessageContract]
    public class MtomSessionDocumentId
    {
        [MessageHeader(Namespace = "http://www.valrotra.sk/QESSigner/MtomContentService/2020/04/14")]
        public string SessionId { get; set; }

        [MessageHeader(Namespace = "http://www.valrotra.sk/QESSigner/MtomContentService/2020/04/14")]
        public string DocId { get; set; }
    }

    //*********************************************************************************************************

    [DataContract(Namespace = "http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class ResponseParams
    {
        [DataMember]
        public EnvelopeFormat EnvelopeFormat { get; set; }

        /// <summary>
        /// Nonce and AddProvingData correspond to the Nonce and ProvingData members that every
        /// response type carries.
        /// </summary>
        [DataMember]
        public string Nonce { get; set; }

        [DataMember]
        public DocumentOutputFormat DocumentOutputFormat { get; set; }

        [DataMember]
        public bool AddProvingData { get; set; }
    }

    //*********************************************************************************************************

    [DataContract(Namespace = "http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class SigningProfile
    {
        [DataMember]
        public string SigningCertificateName { get; set; }

        [DataMember]
        public string IntegrityDigestAlgorithmOID { get; set; }

        [DataMember]
        public TSASettings TSAConnection { get; set; }

        [DataMember]
        public string TSADigestAlgorithmOID { get; set; }

        [DataMember]
        public string SignatureAlgorithmOID { get; set; }

        [DataMember]
        public string SignaturePolicyOID { get; set; }

        [DataMember]
        public string ValidationPolicyOID { get; set; }

        /// <summary>
        /// The two timestamp switches are independent, so both can be true.
        /// </summary>
        [DataMember]
        public bool AddXType1Timestamp { get; set; }

        [DataMember]
        public bool AddXType2Timestamp { get; set; }

        [DataMember]
        public bool DoNotArchiveRevocationData { get; set; }

        [DataMember]
        public bool EnableOCSP { get; set; }

        [DataMember]
        public bool ForceOCSPNoCheck { get; set; }
    }

    //*********************************************************************************************************
}
