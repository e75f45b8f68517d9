/*
 * Declares the data contracts the signer service exchanges: signature placement on a page,
 * signature-form flags, integrity file entries and their validation details, certificate and trust
 * validation details, service certificates and PAdES options. Each class is a property bag, and
 * DataContractSerializer serializes only its [DataMember] properties, all under one shared
 * namespace. Renaming a property or changing that namespace therefore changes the wire format seen
 * by clients. The classes nest into one another: PadesOptions holds a SignatureAppearance, which
 * holds a Rectangle, and validation details hold Psd2Info and certificate paths. ProvingData is
 * the only class with logic, giving value equality over its three strings.
 */
using System;
using System.Runtime.Serialization;

namespace Valrotra.QESSigner
{
    //*********************************************************************************************************

    [DataContract(Namespace = "http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class Rectangle
    {
        /// <summary>
        /// Four independent floats with no ordering checked between Left and Right or Top and
        /// Bottom; the unit and axis direction belong to whoever reads
        /// SignatureAppearance.AreaOnPage.
        /// </summary>
        [DataMember]
        public float Left { get; set; }

        [DataMember]
        public float Top { get; set; }

        [DataMember]
        public float Right { get; set; }

        [DataMember]
        public float Bottom { get; set; }
    }

    //*********************************************************************************************************

    [DataContract(Namespace = "http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class SignatureType
    {
        /// <summary>
        /// Twenty separate flags: eight IsEs*, eight IsAdes* and four IsAdesBaseline*. Nothing here
        /// makes them mutually exclusive, so one signature can report several as true. A flag
        /// missing from the message stays false, because bool fields start at their default.
        /// </summary>
        [DataMember]
        public bool IsEsBes { get; set; }

        [DataMember]
        public bool IsEsEpes { get; set; }

        [DataMember]
        public bool IsEsT { get; set; }

        [DataMember]
        public bool IsEsC { get; set; }

        [DataMember]
        public bool IsEsXType1 { get; set; }

        [DataMember]
        public bool IsEsXType2 { get; set; }

        [DataMember]
        public bool IsEsXLong { get; set; }

        [DataMember]
        public bool IsEsA { get; set; }

        [DataMember]
        public bool IsAdesBes { get; set; }

        [DataMember]
        public bool IsAdesEpes { get; set; }

        [DataMember]
        public bool IsAdesT { get; set; }

        [DataMember]
        public bool IsAdesC { get; set; }

        [DataMember]
        public bool IsAdesXType1 { get; set; }

        [DataMember]
        public bool IsAdesXType2 { get; set; }

        [DataMember]
        public bool IsAdesXLong { get; set; }

        [DataMember]
        public bool IsAdesA { get; set; }

        [DataMember]
        public bool IsAdesBaselineB { get; set; }

        [DataMember]
        public bool IsAdesBaselineT { get; set; }

        [DataMember]
        public bool IsAdesBaselineLT { get; set; }

        [DataMember]
        public bool IsAdesBaselineLTA { get; set; }
    }

    //*********************************************************************************************************

    [DataContract(Namespace = "http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class IntegrityFileEntry
    {
        /// <summary>
        /// File here is a full Document, while IntegrityFileEntryValidationDetail.File is only a
        /// string, so entries and their validation details do not share a type for the file.
        /// </summary>
        [DataMember]
        public Document File { get; set; }

        /// <summary>
        /// The hash travels as text beside HashOid, which identifies the digest algorithm by object
        /// identifier; this class does not fix the text encoding of the value.
        /// </summary>
        [DataMember]
        public string HashValue { get; set; }

        [DataMember]
        public string HashOid { get; set; }

        [DataMember]
        public string Notice { get; set; }

        [DataMember]
        public bool IsIntegritySignature { get; set; }
    }

    //*********************************************************************************************************

    [DataContract(Namespace = "http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class IntegrityFileEntryValidationDetail
    {
        [DataMember]
        public string File { get; set; }

        [DataMember]
        public ValidationResult ValidationResult { get; set; }
    }

    //*********************************************************************************************************

    [DataContract(Namespace = "http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class IntegrityValidationResponse
    {
        /// <summary>
        /// Signature covers the integrity signature itself, and Entries gives one result per listed
        /// file. An array property that is never assigned stays null rather than empty.
        /// </summary>
        [DataMember]
        public ValidationResponse Signature { get; set; }

        [DataMember]
        public IntegrityFileEntryValidationDetail[] Entries { get; set; }
    }

    //*********************************************************************************************************

    [DataContract(Namespace = "http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class PadesOptions
    {
        [DataMember]
        public bool AddContentTimestamp { get; set; }

        [DataMember]
        public string Location { get; set; }

        [DataMember]
        public string Reason { get; set; }

        [DataMember]
        public CommitmentTypeIndication CommitmentTypeIndication { get; set; }

        /// <summary>
        /// Nullable, so "not specified" (null) stays distinct from an explicit 0; a plain int would
        /// look identical in both cases.
        /// </summary>
        [DataMember]
        public int? AllocatedCmsSize { get; set; }

        [DataMember]
        public SignatureAppearance SignatureAppearance { get; set; }
    }

    //*********************************************************************************************************

    [DataContract(Namespace = "http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class ProvingData : IEquatable<ProvingData>
    {
        /// <summary>
        /// DocId, HashOid and HashValue together form the identity used by Equals and GetHashCode
        /// below.
        /// </summary>
        [DataMember]
        public string DocId { get; set; }

        [DataMember]
        public string HashOid { get; set; }

        [DataMember]
        public string HashValue { get; set; }

        /// <summary>
        /// Equal only when all three strings match under C# ==, an ordinal, case-sensitive
        /// comparison. For example, HashValue "AB" against "ab" gives false. Null fields count as
        /// equal to null, so two freshly created instances are equal.
        /// </summary>
        public bool Equals(ProvingData other)
        {
            // Without this check the field reads below would throw on a null argument; with it, a
            // null argument returns false. == here is reference equality, because no operator is
            // overloaded.
            if (other == null) return false;

            if ((this.DocId == other.DocId) &&
                (this.HashOid == other.HashOid) &&
                (this.HashValue == other.HashValue))
            {
                return true;
            }

            return false;
        }

        public override bool Equals(object obj)
        {
            // 'as' yields null for any object that is not a ProvingData, and the typed overload
            // turns that null into false.
            return Equals(obj as ProvingData);
        }

        public override int GetHashCode()
        {
            // Hashes exactly the three fields that Equals compares, so equal instances hash alike
            // and can serve as HashSet or Dictionary keys. HashCode.Combine tolerates nulls. Its
            // results vary between processes, so they must not be stored. All three properties are
            // settable, and changing one after insertion into a hash collection leaves that entry
            // in the wrong bucket.
            return HashCode.Combine(this.DocId, this.HashOid, this.HashValue);
        }
    }

    //*********************************************************************************************************

    [DataContract(Namespace = "http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class Psd2RoleOfPsp
    {
        [DataMember]
        public string Oid { get; set; }

        [DataMember]
        public string Name { get; set; }
    }

    //*********************************************************************************************************

    [DataContract(Namespace = "http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class Psd2Info
    {
        [DataMember]
        public Psd2RoleOfPsp[] RolesOfPsp { get; set; }

        [DataMember]
        public string NcaName { get; set; }

        [DataMember]
        public string NcaId { get; set; }
    }

    //*********************************************************************************************************

    [DataContract(Namespace = "http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class RevocationDetail
    {
        [DataMember]
        public RevocationInfoType Type { get; set; }

        [DataMember]
        public Document Data { get; set; }
    }

    //*********************************************************************************************************

    [DataContract(Namespace = "http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class SeparateCertificateValidationDetail
    {
        [DataMember]
        public ValidationResult ValidationResult { get; set; }

        [DataMember]
        public CertificateValidationDetail[] CertificatePath { get; set; }

        [DataMember]
        public TrustListInfo TrustListInfo { get; set; }

        [DataMember]
        public string SignaturePolicy { get; set; }

        [DataMember]
        public Document SignaturePolicyData { get; set; }

        /// <summary>
        /// Non-nullable DateTime, so an unset value is serialized as DateTime.MinValue rather than
        /// omitted. SignatureValidationDetail.UntrustedSigningTime is nullable instead.
        /// </summary>
        [DataMember]
        public DateTime ValidatesAt { get; set; }

        [DataMember]
        public DateTime ExpiresAt { get; set; }

        /// <summary>
        /// IsQc, IsQcSscd and IsQcLegalPerson are stored independently; this class does not derive
        /// one from another.
        /// </summary>
        [DataMember]
        public bool IsQc { get; set; }

        [DataMember]
        public bool IsQcSscd { get; set; }

        [DataMember]
        public bool IsQcLegalPerson { get; set; }

        [DataMember]
        public Psd2Info Psd2Info { get; set; }
    }

    //*********************************************************************************************************

    [DataContract(Namespace = "http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class ServiceCertificate
    {
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Name, ThumbPrint and the raw Certificate bytes are separate members, and nothing in this
        /// class keeps them consistent with each other.
        /// </summary>
        [DataMember]
        public string ThumbPrint { get; set; }

        [DataMember]
        public bool Initialized { get; set; }

        [DataMember]
        public bool IsQualifiedCertificate { get; set; }

        [DataMember]
        public byte[] Certificate { get; set; }
    }

    //*********************************************************************************************************

    [DataContract(Namespace = "http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class SignatureAppearance
    {
        /// <summary>
        /// A plain int with no range stated here, so whether pages count from 0 or 1 depends on the
        /// code that places the appearance.
        /// </summary>
        [DataMember]
        public int PageNumber { get; set; }

        [DataMember]
        public Rectangle AreaOnPage { get; set; }

        /// <summary>
        /// Both graphics are raw byte arrays with no declared image format.
        /// </summary>
        [DataMember]
        public byte[] SignatureGraphic { get; set; }

        [DataMember]
        public byte[] BackgroundGraphic { get; set; }

        [DataMember]
        public string TextTemplate { get; set; }

        [DataMember]
        public string DateTimeFormat { get; set; }

        /// <summary>
        /// The whole colour is a single int; this class does not define how the channels pack into
        /// it.
        /// </summary>
        [DataMember]
        public int TextColor { get; set; }
    }

    //*********************************************************************************************************

    [DataContract(Namespace = "http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class SignatureIdentification
    {
        [DataMember]
        public string SignatureId { get; set; }

        [DataMember]
        public byte[] SignatureValue { get; set; }

        /// <summary>
        /// Both byte arrays serialize as base64 text in the XML produced by DataContractSerializer.
        /// </summary>
        [DataMember]
        public byte[] DSId { get; set; }
    }

    //*********************************************************************************************************

    [DataContract(Namespace = "http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class SignatureProductionPlace
    {
        [DataMember]
        public string City { get; set; }

        [DataMember]
        public string StateOrProvince { get; set; }

        [DataMember]
        public string PostalCode { get; set; }

        [DataMember]
        public string CountryName { get; set; }
    }

    //*********************************************************************************************************

    [DataContract(Namespace = "http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class SignatureValidationDetail
    {
        [DataMember]
        public bool IntegrityValid { get; set; }

        [DataMember]
        public ValidationResult ValidationResult { get; set; }

        [DataMember]
        public Document SigningCertificate { get; set; }

        [DataMember]
        public CertificateValidationDetail[] CertificatePath { get; set; }

        [DataMember]
        public string SignaturePolicy { get; set; }

        [DataMember]
        public Document SignaturePolicyData { get; set; }

        [DataMember]
        public TrustListInfo TrustListInfo { get; set; }

        /// <summary>
        /// Nullable, unlike the DateTime members of SeparateCertificateValidationDetail, so "no
        /// time given" can be sent as null instead of DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime? UntrustedSigningTime { get; set; }

        /// <summary>
        /// Both algorithms are identified by OID strings rather than by enum values.
        /// </summary>
        [DataMember]
        public string DigestEncryptionAlgorithmOid { get; set; }

        [DataMember]
        public string DigestAlgorithmOid { get; set; }
    }

    //*********************************************************************************************************

    [DataContract(Namespace = "http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class SignedDocument
    {
        /// <summary>
        /// Carries the document and a separate signature document side by side; either can be null.
        /// </summary>
        [DataMember]
        public Document Document { get; set; }

        [DataMember]
        public Document ExternalSignature { get; set; }
    }

    //*********************************************************************************************************

    [DataContract(Namespace = "http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class SignedDocumentInfo
    {
        [DataMember]
        public ESSignatureInfo[] Signatures { get; set; }

        /// <summary>
        /// A single SignaturesType applies to the whole Signatures array, not to each entry.
        /// </summary>
        [DataMember]
        public ESSignatureType SignaturesType { get; set; }

        [DataMember]
        public Document OriginalDocument { get; set; }

        [DataMember]
        public Document ViewableDocument { get; set; }
    }

    //*********************************************************************************************************

    [DataContract(Namespace = "http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class SignerLocation
    {
        [DataMember]
        public string CountryName { get; set; }

        [DataMember]
        public string LocalityName { get; set; }

        /// <summary>
        /// An array of address lines, unlike SignatureProductionPlace, which splits the address
        /// into named fields.
        /// </summary>
        [DataMember]
        public string[] PostalAddress { get; set; }
    }

    //*********************************************************************************************************
}
