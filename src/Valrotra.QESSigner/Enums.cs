namespace Valrotra.QESSigner {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AdESSignatureType", Namespace="http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public enum AdESSignatureType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Cades,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Xades,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Pades,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CMSFormat", Namespace="http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public enum CMSFormat {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ENVELOPING,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ENVELOPED,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DETACHED,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CommitmentType", Namespace="http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public enum CommitmentType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PROOF_OF_ORIGIN,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PROOF_OF_RECEIPT,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PROOF_OF_DELIVERY,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PROOF_OF_SENDER,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PROOF_OF_APPROVAL,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PROOF_OF_CREATION,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ContainerType", Namespace="http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public enum ContainerType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UNKNOWN,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CMS,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        XML,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PDF,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ASIC_S,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ASIC_E,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        XADES_ZEP,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ZEPF,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ConvertDocumentOutputFormat", Namespace="http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public enum ConvertDocumentOutputFormat {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UsableForZep,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PortableDocumentFormat,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DocumentOutputFormat", Namespace="http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public enum DocumentOutputFormat {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OnlyDocId,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OnlyData,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DocIdAndData,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DocumentWrapping", Namespace="http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public enum DocumentWrapping {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RAW,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MIME,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ESSignatureType", Namespace="http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public enum ESSignatureType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Cades,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Integrity,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        XadesZepXml,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        XadesZepPdf,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Pades,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        XadesZep,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Xades,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Timestamp,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EnvelopeFormat", Namespace="http://www.valrotra.sk/QESSigner/DataContract/2020/04/14")]
    public enum EnvelopeFormat {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OnlyResponseData,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OnlySignatureData,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ResponseAndSignatureData,
    }
}
