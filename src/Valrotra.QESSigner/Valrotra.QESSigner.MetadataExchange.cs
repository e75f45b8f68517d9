/*
 * Declares the shared WCF contract surface of the signer. It has a service contract for writing
 * and reading document content under a session, two plain interfaces for managing sessions and
 * stored documents, the data-contract enums that operations exchange, and the namespace strings
 * the attributes use. No behavior lives here, so implementations and callers only have to agree on
 * these shapes. Content travels as System.IO.Stream objects keyed by string session and document
 * ids. Every enum is tagged with the same data-contract namespace, so its serialized form depends
 * on that constant and on its member names.
 */
namespace Valrotra.QESSigner
{
    /// <summary>
    /// The contract namespace comes from ServiceNameSpaces.RestContentService. Changing that
    /// constant changes the message and metadata namespace, and clients generated against the old
    /// value no longer match.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace=Valrotra.QESSigner.ServiceNameSpaces.RestContentService)]
    public interface IRestContentService
    {
        /// <summary>
        /// Content arrives as a Stream addressed by a session id and a document id. The
        /// FaultContract lets an implementation throw FaultException&lt;QESSignerFault&gt;, which
        /// clients then receive as that typed fault rather than a generic one.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Valrotra.QESSigner.QESSignerFault))]
        void SetSessionDocumentContent(string sessionId, string docId, System.IO.Stream content);

        /// <summary>
        /// Reads back content addressed by the same pair of ids that SetSessionDocumentContent
        /// takes. WCF writes the returned Stream into the reply, and failures are declared the same
        /// way as in the setter.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Valrotra.QESSigner.QESSignerFault))]
        System.IO.Stream GetSessionDocumentContent(string sessionId, string docId);
    }

    /// <summary>
    /// Carries no WCF attributes, so it is an in-process abstraction and not an exposed contract.
    /// Sessions are addressed by the string that SessionCreate returns, and every member except
    /// SessionCreate and SessionGetExpired takes that id as its first argument.
    /// </summary>
    public interface ISessionManager
    {
        string SessionCreate();

        bool SessionExists(string sessionId);

        bool SessionExpired(string sessionId);

        void SessionDestroy(string sessionId);

        System.Collections.Generic.List<string> SessionGetExpired();

        /// <summary>
        /// Items are named Stream values held within one session. ItemGet, ItemExists and
        /// ItemRemove use the same (sessionId, name) pair, while ItemRemoveAll needs only the
        /// session id.
        /// </summary>
        void ItemAdd(string sessionId, string name, System.IO.Stream value);

        System.IO.Stream ItemGet(string sessionId, string name);

        bool ItemExists(string sessionId, string name);

        void ItemRemove(string sessionId, string name);

        void ItemRemoveAll(string sessionId);

        /// <summary>
        /// The two SetMetadata overloads take either one SessionMetadata entry or an array.
        /// GetMetadata mirrors this with a lookup by name and a form that returns every entry as an
        /// array.
        /// </summary>
        void SetMetadata(string sessionId, Valrotra.QESSigner.SessionMetadata metadata);

        void SetMetadata(string sessionId, Valrotra.QESSigner.SessionMetadata[] metadata);

        Valrotra.QESSigner.SessionMetadata GetMetadata(string sessionId, string name);

        Valrotra.QESSigner.SessionMetadata[] GetMetadata(string sessionId);
    }

    /// <summary>
    /// Documents are keyed by the string that CreateDocument returns from a file name, content type
    /// and location. Content, details and metadata are then written and read through that id. Like
    /// ISessionManager, it carries no WCF attributes.
    /// </summary>
    public interface IStorageManager
    {
        string CreateDocument(string fileName, string contentType, string location);

        void SetDocumentContent(string docId, System.IO.Stream content);

        System.IO.Stream GetDocumentContent(string docId);

        bool DocumentExists(string docId);

        Valrotra.QESSigner.DocumentDetails GetDocumentDetails(string docId);

        void DeleteDocument(string docId);

        /// <summary>
        /// Works between two document ids, so no Stream passes through the caller, unlike the
        /// SetDocumentContent and GetDocumentContent pair.
        /// </summary>
        void CopyDocumentContent(string srcDocId, string dstDocId);

        void SetDocumentMetadata(string docId, Valrotra.QESSigner.DocumentMetadata metadata);

        /// <summary>
        /// The metadata members follow the single-or-array pattern of ISessionManager, but they use
        /// distinct names with a List suffix instead of overloads.
        /// </summary>
        void SetDocumentMetadataList(string docId, Valrotra.QESSigner.DocumentMetadata[] metadata);

        Valrotra.QESSigner.DocumentMetadata GetDocumentMetadata(string docId, string name);

        Valrotra.QESSigner.DocumentMetadata[] GetDocumentMetadataList(string docId);
    }

    /// <summary>
    /// In a DataContract enum, only members marked EnumMember are serialized, and since no Value is
    /// given, each one travels by its member name. Renaming a member therefore changes the wire
    /// form, and a new member added without the attribute cannot be serialized.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace=Valrotra.QESSigner.ServiceNameSpaces.QESSignerDataContract)]
    public enum OutputFormat
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ASICS,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ASICE,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ZEPF,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        SMIME,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        RAW,
    }

    /// <summary>
    /// There are no explicit values, so the members take 0, 1 and 2 in declaration order, and
    /// No_PDFA1_Conformance is the default of an unset field. Reordering the members changes these
    /// integers but not the serialized names.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace=Valrotra.QESSigner.ServiceNameSpaces.QESSignerDataContract)]
    public enum PDFAConformanceLevel
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        No_PDFA1_Conformance,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        PDFA1_LevelAConformance,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        PDFA1_LevelBConformance,
    }

    /// <summary>
    /// Values are explicit and grouped by prefix: CERTPATHCERT_ members at 300–310, REVOCATION_ at
    /// 400–403, USED_ and SKIPPED_ at 500–505, NOZEP_ at 600–601. None is 0, so default(ReasonCode)
    /// matches no member, and a field left unset cannot be serialized under this contract.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace=Valrotra.QESSigner.ServiceNameSpaces.QESSignerDataContract)]
    public enum ReasonCode
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        INVALID_SIGNATURE = 100,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        INVALID_DOCUMENT_DIGEST = 101,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        INVALID_ALGORITHM = 102,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        MISSING_ATTRIBUTE = 103,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        UNSUPPORTED_ATTRIBUTE = 104,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        MISSING_CERTIFICATES = 106,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        MISSING_CERTIFICATES_REFERENCES = 107,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        NOT_ALLOWED_DATA_ATTACHMENT = 108,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        SIGNATURE_POLICY_EXPIRED = 109,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        SIGNATURE_POLICY_NOT_FOUND = 110,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        INVALID_PROPERTY = 111,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        NOT_RECOGNIZED_COMMITMENT_TYPE = 112,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        MISSING_SCHEMA_OR_TRANSFORMATION = 113,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        REFERENCED_SIGNATURE_POLICY_IGNORED = 114,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        REFERENCE_COULD_NOT_BE_PROCESSED = 115,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        REFERENCED_FILE_NOT_FOUND = 116,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        NON_PADES_PDF_SIGNATURE = 117,

        /// <summary>
        /// These two sit at 10109 and 10110, outside the hundreds ranges of their neighbours.
        /// Because the wire form is the member name, these integers only show up where code casts
        /// the enum to a number.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NOT_VALID_TIMESTAMP = 10109,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        NOT_VALID_CERTIFICATE = 10110,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        CERTPATH_NOT_VALID = 203,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        CERTPATHCERT_VIOLATED_BASIC_CONSTRAINT_MAX_PATH_LENGTH = 300,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        CERTPATHCERT_VIOLATED_BASIC_CONSTRAINT_CA_CERT = 301,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        CERTPATHCERT_VIOLATED_POLICY_CONSTRAINT = 302,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        CERTPATHCERT_VIOLATED_CRITICAL_EXTENSION_CONSTRAINT = 303,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        CERTPATHCERT_VIOLATED_ISSUER_SUBJECT_CONSTRAINT = 304,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        CERTPATHCERT_VIOLATED_NAME_CONSTRAINT = 305,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        CERTPATHCERT_VIOLATED_SKI_AKI_CONSTRAINT = 306,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        CERTPATHCERT_EXPIRED_CERTIFICATE = 307,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        CERTPATHCERT_BAD_KEY_USAGE = 308,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        CERTPATHCERT_NOT_TRUSTED = 309,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        CERTPATHCERT_INVALID_REFERENCE = 310,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        REVOCATION_REVOKED = 400,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        REVOCATION_NO_DATA = 401,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        REVOCATION_OLD_DATA = 403,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        USED_ARDACO_XADES_HACK = 500,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        USED_XADES_HACK = 501,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        USED_VALROTRA_LEGACY_NBU_VALIDATION_HACK_FOR_CERT = 502,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        USED_VALROTRA_LEGACY_NBU_VALIDATION_HACK_FOR_SIGNATURE = 503,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        SKIPPED_QCSSCD_CHECK_IN_SLOVAK_SYSTEM_CERTS = 504,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        USED_IGNORE_CAUTION_PERIOD_IN_SIGNATURE_POLICY_HACK = 505,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        NOZEP_NO_EPES = 600,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        NOZEP_NO_NBU_TSL = 601,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        COMMITMENT_TYPE = 700,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        SIGNER_LOCATION = 701,

        /// <summary>
        /// A new code needs an unused integer as well as the EnumMember attribute. The compiler
        /// accepts duplicate values, and two names sharing a value would compare equal.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OTHER = 900,
    }

    /// <summary>
    /// Implicit numbering makes CRL 0, and therefore the value of an unset RevocationInfoType
    /// field.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace=Valrotra.QESSigner.ServiceNameSpaces.QESSignerDataContract)]
    public enum RevocationInfoType
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CRL,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        OCSP,
    }

    /// <summary>
    /// AutoDetect is 0, so a SchemaReferenceType field that is never assigned behaves as
    /// AutoDetect.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace=Valrotra.QESSigner.ServiceNameSpaces.QESSignerDataContract)]
    public enum SchemaReferenceType
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AutoDetect,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        EmbedContent,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReferenceOnly,
    }

    /// <summary>
    /// Holds the namespace strings that the contract attributes reference. Because they are const,
    /// the values are compiled into every assembly that uses them, so a change takes effect only
    /// after those assemblies are rebuilt. Any change also alters the wire namespace that existing
    /// clients expect.
    /// </summary>
    public static class ServiceNameSpaces
    {
        public const string QESSignerOperationContract = "http://www.signer-vendor.example/QESSigner/OperationContract/2020/04/14";

        public const string QESSignerDataContract = "http://www.signer-vendor.example/QESSigner/DataContract/2020/04/14";

        public const string DocumentManager = "http://www.signer-vendor.example/QESSigner/DocumentManager/2020/04/14";

        public const string MtomContentService = "http://www.signer-vendor.example/QESSigner/MtomContentService/2020/04/14";

        public const string RestContentService = "http://www.signer-vendor.example/QESSigner/RestContentService/2020/04/14";

        public const string CryptoStoreManager = "http://www.signer-vendor.example/QESSigner/CryptoStoreManager/2020/04/14";
    }

    /// <summary>
    /// SignatureTimeStamp is 0 and is the default. A sixth member added at the end would take 5
    /// without shifting the existing values.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace=Valrotra.QESSigner.ServiceNameSpaces.QESSignerDataContract)]
    public enum TimeStampType
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SignatureTimeStamp,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        EscTimeStamp,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        CertCrlTimeStamp,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ArchiveTimeStamp,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ContentTimeStamp,
    }

    /// <summary>
    /// VALID is 0, so a ValidationResultType field that is never assigned reads as VALID. Code that
    /// builds results has to set the field explicitly to report any other outcome.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace=Valrotra.QESSigner.ServiceNameSpaces.QESSignerDataContract)]
    public enum ValidationResultType
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        VALID,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        INDETERMINATE,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        PARTIAL,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        INVALID,
    }

    /// <summary>
    /// Each XadesZep version enum holds two members whose names encode a version with an
    /// underscore, and the first member, at 0, is the default. The same member name can appear in
    /// several of these enums because each enum is its own scope.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace=Valrotra.QESSigner.ServiceNameSpaces.QESSignerDataContract)]
    public enum XadesZepPdfDataObjectVersion
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        v1_0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        v1_1,
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace=Valrotra.QESSigner.ServiceNameSpaces.QESSignerDataContract)]
    public enum XadesZepSignatureVersion
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        v1_1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        v2_0,
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace=Valrotra.QESSigner.ServiceNameSpaces.QESSignerDataContract)]
    public enum XadesZepXmlDataObjectVersion
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        v1_0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        v2_0,
    }

    /// <summary>
    /// None is 0 and therefore the default convention when a ZipNamingConvention field is left
    /// unset.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace=Valrotra.QESSigner.ServiceNameSpaces.QESSignerDataContract)]
    public enum ZipNamingConvention
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        RenameDuplicateFiles,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        UseUniqueSubDirectories,
    }
}
