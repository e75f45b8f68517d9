/*
 * Declares a second WCF contract that sets and gets session document content through MTOM message
 * objects rather than IDocumentManager's byte arrays, and declares QESSignerFault on both
 * operations for typed faults.
 */
namespace Valrotra.QESSigner {
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Xml.Serialization;
    
    
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.signer-vendor.example/QESSigner/MtomContentService/2020/04/14")]
    public interface IMtomContentService {
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(QESSignerFault))]
        void SetSessionDocumentContent(MtomSessionDocumentContent content);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(QESSignerFault))]
        MtomContent GetSessionDocumentContent(MtomSessionDocumentId docId);
    }
}
