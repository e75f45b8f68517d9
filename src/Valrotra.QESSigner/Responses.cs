namespace Valrotra.QESSigner {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TimeStampResponse", Namespace="http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class TimeStampResponse : object {
        /// <summary>
        /// Gets or sets the value of the Nonce
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Nonce {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the SessionId
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SessionId {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the ProvingData
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Valrotra.QESSigner.ProvingData[] ProvingData {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the TimeStampedDocument
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Valrotra.QESSigner.SignedDocument TimeStampedDocument {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TimeStampValidationDetail", Namespace="http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class TimeStampValidationDetail : object {
        /// <summary>
        /// Gets or sets the value of the Signature
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Valrotra.QESSigner.SignatureValidationDetail Signature {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the DocumentIntegrityValid
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DocumentIntegrityValid {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the ValidationResult
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Valrotra.QESSigner.ValidationResult ValidationResult {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the Time
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Time {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the Type
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Valrotra.QESSigner.TimeStampType Type {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the DocumentDigestAlgorithmOid
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DocumentDigestAlgorithmOid {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TrustListDetails", Namespace="http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class TrustListDetails : object {
        /// <summary>
        /// Gets or sets the value of the Url
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Url {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the Territory
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Territory {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the Identifier
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Identifier {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the NotAfter
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> NotAfter {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the NotBefore
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> NotBefore {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the SigningCertificate
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] SigningCertificate {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the ValidationResult
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Valrotra.QESSigner.ValidationResultType ValidationResult {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the SignatureValidatedAt
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> SignatureValidatedAt {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the SignatureValidatedUntil
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> SignatureValidatedUntil {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the ErrorDescription
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ErrorDescription {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the LinkedTrustLists
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Valrotra.QESSigner.TrustListDetails[] LinkedTrustLists {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TrustListGetDetailsEnvelope", Namespace="http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class TrustListGetDetailsEnvelope : object {
        /// <summary>
        /// Gets or sets the value of the Data
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Valrotra.QESSigner.TrustListGetDetailsResponse Data {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the Signature
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Signature {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TrustListGetDetailsResponse", Namespace="http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class TrustListGetDetailsResponse : object {
        /// <summary>
        /// Gets or sets the value of the Nonce
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Nonce {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the SessionId
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SessionId {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the ProvingData
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Valrotra.QESSigner.ProvingData[] ProvingData {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the TrustListDetails
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Valrotra.QESSigner.TrustListDetails TrustListDetails {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TrustListInfo", Namespace="http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class TrustListInfo : object {
        /// <summary>
        /// Gets or sets the value of the Identifier
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Identifier {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the Url
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Url {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the Territory
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Territory {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the ValidationTime
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ValidationTime {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TSASettings", Namespace="http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class TSASettings : object {
        /// <summary>
        /// Gets or sets the value of the Url
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Url {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the Login
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Login {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the Password
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Password {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the ClientCertificatePkcs12
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] ClientCertificatePkcs12 {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the ClientCertificatePassword
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClientCertificatePassword {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UsedPresentationSchemaEmbedded", Namespace="http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class UsedPresentationSchemaEmbedded : object {
        /// <summary>
        /// Gets or sets the value of the Data
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Valrotra.QESSigner.Document Data {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the ContentType
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ContentType {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the MediaDestinationTypeDescription
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MediaDestinationTypeDescription {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the Language
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Language {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the TargetEnvironment
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TargetEnvironment {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UsedPresentationSchemaReference", Namespace="http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class UsedPresentationSchemaReference : object {
        /// <summary>
        /// Gets or sets the value of the Identifier
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Identifier {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the TransformationAlgorithm
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TransformationAlgorithm {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the DigestMethod
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DigestMethod {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the DigestValue
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] DigestValue {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the ContentType
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ContentType {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the MediaDestinationTypeDescription
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MediaDestinationTypeDescription {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the Language
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Language {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the TargetEnvironment
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TargetEnvironment {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UsedSchemasEmbedded", Namespace="http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class UsedSchemasEmbedded : object {
        /// <summary>
        /// Gets or sets the value of the UsedXsdEmbedded
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Valrotra.QESSigner.UsedXsdEmbedded UsedXsdEmbedded {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the UsedPresentationSchemaEmbedded
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Valrotra.QESSigner.UsedPresentationSchemaEmbedded UsedPresentationSchemaEmbedded {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UsedSchemasReferenced", Namespace="http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class UsedSchemasReferenced : object {
        /// <summary>
        /// Gets or sets the value of the UsedXsdReference
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Valrotra.QESSigner.UsedXsdReference UsedXsdReference {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the UsedPresentationSchemaReference
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Valrotra.QESSigner.UsedPresentationSchemaReference UsedPresentationSchemaReference {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UsedXsdEmbedded", Namespace="http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class UsedXsdEmbedded : object {
        /// <summary>
        /// Gets or sets the value of the Data
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Valrotra.QESSigner.Document Data {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UsedXsdReference", Namespace="http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class UsedXsdReference : object {
        /// <summary>
        /// Gets or sets the value of the Identifier
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Identifier {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the TransformationAlgorithm
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TransformationAlgorithm {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the DigestMethod
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DigestMethod {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the DigestValue
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] DigestValue {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ValidateCertificateEnvelope", Namespace="http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class ValidateCertificateEnvelope : object {
        /// <summary>
        /// Gets or sets the value of the Data
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Valrotra.QESSigner.ValidateCertificateResponse Data {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the Signature
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Signature {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ValidateCertificateResponse", Namespace="http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class ValidateCertificateResponse : object {
        /// <summary>
        /// Gets or sets the value of the Nonce
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Nonce {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the SessionId
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SessionId {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the ProvingData
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Valrotra.QESSigner.ProvingData[] ProvingData {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the CertificateValidationResponse
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Valrotra.QESSigner.CertificateValidationResponse CertificateValidationResponse {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ValidateEnvelope", Namespace="http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class ValidateEnvelope : object {
        /// <summary>
        /// Gets or sets the value of the Data
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Valrotra.QESSigner.ValidateResponse Data {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the Signature
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Signature {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ValidateIntegrityEnvelope", Namespace="http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class ValidateIntegrityEnvelope : object {
        /// <summary>
        /// Gets or sets the value of the Data
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Valrotra.QESSigner.ValidateIntegrityResponse Data {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the Signature
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Signature {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ValidateIntegrityResponse", Namespace="http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class ValidateIntegrityResponse : object {
        /// <summary>
        /// Gets or sets the value of the Nonce
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Nonce {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the SessionId
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SessionId {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the ProvingData
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Valrotra.QESSigner.ProvingData[] ProvingData {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the ValidationResponses
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Valrotra.QESSigner.IntegrityValidationResponse[] ValidationResponses {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ValidateResponse", Namespace="http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class ValidateResponse : object {
        /// <summary>
        /// Gets or sets the value of the Nonce
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Nonce {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the SessionId
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SessionId {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the ProvingData
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Valrotra.QESSigner.ProvingData[] ProvingData {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the ValidationResponses
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Valrotra.QESSigner.ValidationResponse[] ValidationResponses {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the ContainerInfo
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Valrotra.QESSigner.ContainerInfo ContainerInfo {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ValidationResponse", Namespace="http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class ValidationResponse : object {
        /// <summary>
        /// Gets or sets the value of the ValidatedDocument
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Valrotra.QESSigner.SignedDocument ValidatedDocument {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the OriginalDocument
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Valrotra.QESSigner.Document OriginalDocument {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the ViewableDocument
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Valrotra.QESSigner.Document ViewableDocument {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the Signatures
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Valrotra.QESSigner.ESSignatureValidationDetail[] Signatures {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the SignaturesType
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Valrotra.QESSigner.ESSignatureType SignaturesType {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the ValidationStartedAt
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ValidationStartedAt {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the ValidationEndedAt
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ValidationEndedAt {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the ESToolkitVersion
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ESToolkitVersion {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ValidationResult", Namespace="http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class ValidationResult : object {
        /// <summary>
        /// Gets or sets the value of the Type
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Valrotra.QESSigner.ValidationResultType Type {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the Reasons
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Valrotra.QESSigner.ValidationResultReason[] Reasons {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ValidationResultReason", Namespace="http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class ValidationResultReason : object {
        /// <summary>
        /// Gets or sets the value of the Result
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Valrotra.QESSigner.ValidationResultType Result {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the Code
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Code {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the Message
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the Params
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] Params {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the IsDerived
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDerived {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the IsIgnored
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsIgnored {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="VoidEnvelope", Namespace="http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class VoidEnvelope : object {
        /// <summary>
        /// Gets or sets the value of the Data
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Valrotra.QESSigner.VoidResponse Data {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the Signature
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Signature {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="VoidResponse", Namespace="http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class VoidResponse : object {
        /// <summary>
        /// Gets or sets the value of the Nonce
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Nonce {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the SessionId
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SessionId {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the ProvingData
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Valrotra.QESSigner.ProvingData[] ProvingData {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="XadesOptions", Namespace="http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class XadesOptions : object {
        /// <summary>
        /// Gets or sets the value of the AddAllDataObjectTimeStamp
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AddAllDataObjectTimeStamp {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the SignatureProductionPlace
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Valrotra.QESSigner.SignatureProductionPlace SignatureProductionPlace {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the CommitmentTypeIndication
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Valrotra.QESSigner.CommitmentTypeIndication CommitmentTypeIndication {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="XadesZepPdfOptions", Namespace="http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class XadesZepPdfOptions : object {
        /// <summary>
        /// Gets or sets the value of the DataObjectFormatDescription
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataObjectFormatDescription {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the DataObjectVerificationPropertiesFormatDescription
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataObjectVerificationPropertiesFormatDescription {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the DataObjectFormatIdentifier
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataObjectFormatIdentifier {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the DataObjectVerificationPropertiesFormatIdentifier
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataObjectVerificationPropertiesFormatIdentifier {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the PDFAConformanceLevel
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Valrotra.QESSigner.PDFAConformanceLevel PDFAConformanceLevel {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the DataObjectIdentifier
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataObjectIdentifier {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the SignatureVersion
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<Valrotra.QESSigner.XadesZepSignatureVersion> SignatureVersion {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the DataObjectVersion
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<Valrotra.QESSigner.XadesZepPdfDataObjectVersion> DataObjectVersion {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="XadesZepXmlOptions", Namespace="http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class XadesZepXmlOptions : object {
        /// <summary>
        /// Gets or sets the value of the TranformationSchemaName
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TranformationSchemaName {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the ValidationSchemaName
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ValidationSchemaName {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the DataObjectFormatDescription
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataObjectFormatDescription {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the DataObjectVerificationPropertiesFormatDescription
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataObjectVerificationPropertiesFormatDescription {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the DataObjectFormatIdentifier
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataObjectFormatIdentifier {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the DataObjectVerificationPropertiesFormatIdentifier
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataObjectVerificationPropertiesFormatIdentifier {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the SchemaReferenceUri
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SchemaReferenceUri {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the VisualTransformReferenceUri
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VisualTransformReferenceUri {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the DataObjectIdentifier
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataObjectIdentifier {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the SignatureVersion
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<Valrotra.QESSigner.XadesZepSignatureVersion> SignatureVersion {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the DataObjectVersion
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<Valrotra.QESSigner.XadesZepXmlDataObjectVersion> DataObjectVersion {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="XmlData", Namespace="http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class XmlData : object {
        /// <summary>
        /// Gets or sets the value of the Data
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Valrotra.QESSigner.Document Data {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the Identifier
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Identifier {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the Version
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Version {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the ContentType
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ContentType {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="XmlDataContainer", Namespace="http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class XmlDataContainer : object {
        /// <summary>
        /// Gets or sets the value of the Version
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Version {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the XmlData
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Valrotra.QESSigner.XmlData XmlData {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the UsedSchemasEmbedded
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Valrotra.QESSigner.UsedSchemasEmbedded UsedSchemasEmbedded {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the UsedSchemasReferenced
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Valrotra.QESSigner.UsedSchemasReferenced UsedSchemasReferenced {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="XmlDataContainerCreateEnvelope", Namespace="http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class XmlDataContainerCreateEnvelope : object {
        /// <summary>
        /// Gets or sets the value of the Data
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Valrotra.QESSigner.XmlDataContainerCreateResponse Data {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the Signature
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Signature {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="XmlDataContainerCreateResponse", Namespace="http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class XmlDataContainerCreateResponse : object {
        /// <summary>
        /// Gets or sets the value of the Nonce
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Nonce {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the SessionId
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SessionId {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the ProvingData
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Valrotra.QESSigner.ProvingData[] ProvingData {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the XmlDataContainer
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Valrotra.QESSigner.XmlDataContainer XmlDataContainer {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="XmlDataContainerEncodeEnvelope", Namespace="http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class XmlDataContainerEncodeEnvelope : object {
        /// <summary>
        /// Gets or sets the value of the Data
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Valrotra.QESSigner.XmlDataContainerEncodeResponse Data {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the Signature
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Signature {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="XmlDataContainerEncodeResponse", Namespace="http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class XmlDataContainerEncodeResponse : object {
        /// <summary>
        /// Gets or sets the value of the Nonce
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Nonce {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the SessionId
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SessionId {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the ProvingData
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Valrotra.QESSigner.ProvingData[] ProvingData {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the XmlDataContainer
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Valrotra.QESSigner.Document XmlDataContainer {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="XmlDataContainerParseEnvelope", Namespace="http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class XmlDataContainerParseEnvelope : object {
        /// <summary>
        /// Gets or sets the value of the Data
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Valrotra.QESSigner.XmlDataContainerParseResponse Data {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the Signature
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Signature {
            get;
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="XmlDataContainerParseResponse", Namespace="http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public class XmlDataContainerParseResponse : object {
        /// <summary>
        /// Gets or sets the value of the Nonce
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Nonce {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the SessionId
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SessionId {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the ProvingData
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Valrotra.QESSigner.ProvingData[] ProvingData {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the value of the XmlDataContainer
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Valrotra.QESSigner.XmlDataContainer XmlDataContainer {
            get;
            set;
        }
    }
}
