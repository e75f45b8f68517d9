/*
 * Declares the response contracts of the signer service. For each operation there is a *Response
 * payload and an *Envelope that wraps it as Data next to a separate Signature string. The
 * operations are sign init, sign, sign finish, integrity parsing, signature removal, session
 * creation, expired-session cleanup and metadata lookup. Every response repeats Nonce, SessionId
 * and ProvingData, so shared handling can rely on those three members and then read the
 * operation-specific ones. ServiceStatus and QESSignerFault stand outside this envelope pattern.
 * All members are serialized by DataContractSerializer under one namespace, so a rename changes
 * the wire format.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Xml.Serialization;

namespace Valrotra.QESSigner
{
    //*********************************************************************************************************

    [DataContract(Namespace = "http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class ServiceStatus
    {
        /// <summary>
        /// A List serializes like an array. A null list and an empty list remain distinguishable to
        /// the client.
        /// </summary>
        [DataMember]
        public List<ServiceCertificate> ServiceCertificates { get; set; }
    }

    //*********************************************************************************************************

    //*********************************************************************************************************

    [DataContract(Namespace = "http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class QESSignerFault
    {
        /// <summary>
        /// Message, Type and Exception are all strings, so the fault carries exception details as
        /// text rather than as an exception object.
        /// </summary>
        [DataMember]
        public string Message { get; set; }
        [DataMember]
        public string Type { get; set; }
        [DataMember]
        public string Exception { get; set; }
    }

    //*********************************************************************************************************

    //*********************************************************************************************************

    [DataContract(Namespace = "http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class SignInitEnvelope
    {
        /// <summary>
        /// Signature sits beside Data rather than inside it, so Data can be handled as one unit
        /// separate from that string.
        /// </summary>
        [DataMember]
        public SignInitResponse Data { get; set; }
        [DataMember]
        public string Signature { get; set; }
    }

    //*********************************************************************************************************

    [DataContract(Namespace = "http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class SignInitOutput
    {
        /// <summary>
        /// DataToSign is a string, not bytes, so any binary value has to be encoded as text to fit.
        /// It travels together with the algorithm OID in the same object.
        /// </summary>
        [DataMember]
        public string DataToSign { get; set; }
        [DataMember]
        public string SignatureAlgorithmOID { get; set; }
    }

    [DataContract(Namespace = "http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class SignInitResponse
    {
        [DataMember]
        public string Nonce { get; set; }
        [DataMember]
        public string SessionId { get; set; }
        /// <summary>
        /// Elements compare by value through ProvingData.Equals, so entries from different
        /// responses can be matched by content, for example with Contains.
        /// </summary>
        [DataMember]
        public ProvingData[] ProvingData { get; set; }
        [DataMember]
        public SignInitOutput SignInitOutput { get; set; }
    }

    //*********************************************************************************************************

    //*********************************************************************************************************

    [DataContract(Namespace = "http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class SignEnvelope
    {
        [DataMember]
        public SignResponse Data { get; set; }

        [DataMember]
        public string Signature { get; set; }
    }

    [DataContract(Namespace = "http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class SignResponse
    {
        [DataMember]
        public string Nonce { get; set; }

        [DataMember]
        public string SessionId { get; set; }

        [DataMember]
        public ProvingData[] ProvingData { get; set; }

        [DataMember]
        public SignedDocument SignedDocument { get; set; }

        /// <summary>
        /// Uses the same SignedDocument type as SignedDocument, so it also carries a document plus
        /// a separate signature.
        /// </summary>
        [DataMember]
        public SignedDocument ExtendedSourceDocument { get; set; }
    }

    //*********************************************************************************************************

    //*********************************************************************************************************

    [DataContract(Namespace = "http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class ParseIntegrityEnvelope
    {
        [DataMember]
        public ParseIntegrityResponse Data { get; set; }

        [DataMember]
        public string Signature { get; set; }
    }

    [DataContract(Namespace = "http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class ParseIntegrityResponse
    {
        [DataMember]
        public string Nonce { get; set; }

        [DataMember]
        public string SessionId { get; set; }

        [DataMember]
        public ProvingData[] ProvingData { get; set; }

        /// <summary>
        /// One IntegrityFileEntry per file found while parsing; each entry pairs a Document with
        /// its hash text and hash OID.
        /// </summary>
        [DataMember]
        public IntegrityFileEntry[] ParsedEntries { get; set; }
    }

    //*********************************************************************************************************

    //*********************************************************************************************************

    [DataContract(Namespace = "http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class RemoveSignatureEnvelope
    {
        [DataMember]
        public RemoveSignatureResponse Data { get; set; }
        [DataMember]
        public string Signature { get; set; }
    }

    [DataContract(Namespace = "http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class RemoveSignatureResponse
    {
        [DataMember]
        public string Nonce { get; set; }
        [DataMember]
        public string SessionId { get; set; }

        [DataMember]
        public ProvingData[] ProvingData { get; set; }
        /// <summary>
        /// Only the resulting document is returned; unlike SignResponse, this response has no
        /// ExtendedSourceDocument.
        /// </summary>
        [DataMember]
        public SignedDocument SignedDocument { get; set; }
    }

    //*********************************************************************************************************

    //*********************************************************************************************************

    [DataContract(Namespace = "http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class SignFinishEnvelope
    {
        [DataMember]
        public SignFinishResponse Data { get; set; }
        [DataMember]
        public string Signature { get; set; }
    }

    [DataContract(Namespace = "http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class SignFinishResponse
    {
        [DataMember]
        public string Nonce { get; set; }

        [DataMember]
        public string SessionId { get; set; }

        [DataMember]
        public ProvingData[] ProvingData { get; set; }

        [DataMember]
        public SignedDocument SignedDocument { get; set; }

        /// <summary>
        /// SignFinishResponse carries the same members as SignResponse, so both can be read the
        /// same way.
        /// </summary>
        [DataMember]
        public SignedDocument ExtendedSourceDocument { get; set; }
    }

    //*********************************************************************************************************

    //*********************************************************************************************************

    [DataContract(Namespace = "http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class SessionCreateEnvelope
    {
        [DataMember]
        public SessionCreateResponse Data { get; set; }
        [DataMember]
        public string Signature { get; set; }
    }

    [DataContract(Namespace = "http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class SessionCreateResponse
    {
        [DataMember]
        public string Nonce { get; set; }

        [DataMember]
        public string SessionId { get; set; }

        [DataMember]
        public ProvingData[] ProvingData { get; set; }
    }

    //*********************************************************************************************************

    //*********************************************************************************************************

    [DataContract(Namespace = "http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class SessionDestroyExpiredEnvelope
    {
        [DataMember]
        public SessionDestroyExpiredResponse Data { get; set; }
        [DataMember]
        public string Signature { get; set; }
    }

    [DataContract(Namespace = "http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class SessionDestroyExpiredResponse
    {
        [DataMember]
        public string Nonce { get; set; }

        [DataMember]
        public string SessionId { get; set; }

        [DataMember]
        public ProvingData[] ProvingData { get; set; }

        /// <summary>
        /// Two unsigned counters, never negative by type. They report how many sessions were
        /// destroyed or failed, not which ones.
        /// </summary>
        [DataMember]
        public uint DestroySuccessful { get; set; }

        [DataMember]
        public uint DestroyFailed { get; set; }
    }

    //*********************************************************************************************************

    //*********************************************************************************************************

    [DataContract(Namespace = "http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class SessionGetMetadataEnvelope
    {
        [DataMember]
        public SessionGetMetadataResponse Data { get; set; }
        [DataMember]
        public string Signature { get; set; }
    }

    [DataContract(Namespace = "http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class SessionGetMetadataResponse
    {
        [DataMember]
        public string Nonce { get; set; }

        [DataMember]
        public string SessionId { get; set; }

        [DataMember]
        public ProvingData[] ProvingData { get; set; }

        /// <summary>
        /// Holds a single name/value pair, whereas SessionGetMetadataListResponse returns an array
        /// of them.
        /// </summary>
        [DataMember]
        public SessionMetadata SessionMetadata { get; set; }
    }

    /// <summary>
    /// Name and Value are both free strings; no type or format is attached to the value.
    /// </summary>
    [DataContract(Namespace = "http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class SessionMetadata
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Value { get; set; }
    }

    //*********************************************************************************************************

    //*********************************************************************************************************

    [DataContract(Namespace = "http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class SessionGetMetadataListEnvelope
    {
        [DataMember]
        public SessionGetMetadataListResponse Data { get; set; }
        [DataMember]
        public string Signature { get; set; }
    }

    [DataContract(Namespace = "http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class SessionGetMetadataListResponse
    {
        [DataMember]
        public string Nonce { get; set; }

        [DataMember]
        public string SessionId { get; set; }

        [DataMember]
        public ProvingData[] ProvingData { get; set; }

        [DataMember]
        public SessionMetadata[] SessionMetadata { get; set; }
    }

    //*********************************************************************************************************

    //*********************************************************************************************************

    [DataContract(Namespace = "http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class TimeStampEnvelope
    {
        /// <summary>
        /// Same Data-plus-Signature pattern as the other envelopes, wrapping a TimeStampResponse.
        /// </summary>
        [DataMember]
        public TimeStampResponse Data { get; set; }

        [DataMember]
        public string Signature { get; set; }
    }

    //*********************************************************************************************************
}
