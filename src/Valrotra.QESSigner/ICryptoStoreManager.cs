namespace Valrotra.QESSigner {
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.valrotra.sk/QESSigner/CryptoStoreManager/2020/04/14")]
    public interface ICryptoStoreManager {
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Valrotra.QESSigner.QESSignerFault))]
        void AddCertificate(bool overWrite, byte[] data);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Valrotra.QESSigner.QESSignerFault))]
        void AddCertificateRevocationList(bool overWrite, byte[] data);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Valrotra.QESSigner.QESSignerFault))]
        void AddOcspResponse(bool overWrite, byte[] data);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Valrotra.QESSigner.QESSignerFault))]
        void AddTrustListNbuDz(bool overWrite, byte[] data, string name, string description, string verificationSignaturePolicyOid);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Valrotra.QESSigner.QESSignerFault))]
        void AddTrustListEtsiTsl(bool overWrite, byte[] data, string name, string description, string verificationSignaturePolicyOid);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Valrotra.QESSigner.QESSignerFault))]
        void AddSignaturePolicy(bool overWrite, byte[] data);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Valrotra.QESSigner.QESSignerFault))]
        void AddValidationSchema(bool overWrite, byte[] data, string name, string description, string uri);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Valrotra.QESSigner.QESSignerFault))]
        void AddTransformationSchema(bool overWrite, byte[] data, string name, string description, string uri);
    }
}
