/*
 * Declares the WCF contract for documents held inside a signing session: creating them, moving
 * their bytes, listing, deleting and handling metadata. Calls are keyed by a session id, and most
 * also by a document id. Every operation declares QESSignerFault, so service errors reach clients
 * as typed SOAP faults.
 */
namespace Valrotra.QESSigner {
    using System.ServiceModel;
    
    
    /// <summary>
    /// The Namespace URI becomes part of the message names on the wire, so changing it breaks
    /// clients built against this value.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.signer-vendor.example/QESSigner/DocumentManager/2020/04/14")]
    public interface IDocumentManager {
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(QESSignerFault))]
        string CreateSessionDocument(string sessionId, string fileName, string contentType, string location);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(QESSignerFault))]
        void SetSessionDocumentContent(string sessionId, string docId, byte[] content);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(QESSignerFault))]
        byte[] GetSessionDocumentContent(string sessionId, string docId);
        
        /// <summary>
        /// Separate source and destination session ids let content move between two sessions
        /// without the client downloading and re-uploading it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(QESSignerFault))]
        void CopySessionDocumentContent(string srcSessionId, string srcDocId, string dstSessionId, string dstDocId);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(QESSignerFault))]
        bool SessionDocumentExists(string sessionId, string docId);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(QESSignerFault))]
        Valrotra.QESSigner.DocumentDetails GetSessionDocumentDetails(string sessionId, string docId);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(QESSignerFault))]
        void DeleteSessionDocument(string sessionId, string docId);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(QESSignerFault))]
        string[] GetSessionDocuments(string sessionId);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(QESSignerFault))]
        Valrotra.QESSigner.DocumentDetails[] GetSessionDocumentDetailsList(string sessionId);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(QESSignerFault))]
        void SetSessionDocumentMetadata(string sessionId, string docId, Valrotra.QESSigner.DocumentMetadata metadata);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(QESSignerFault))]
        void SetSessionDocumentMetadataList(string sessionId, string docId, Valrotra.QESSigner.DocumentMetadata[] metadata);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(QESSignerFault))]
        Valrotra.QESSigner.DocumentMetadata GetSessionDocumentMetadata(string sessionId, string docId, string name);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(QESSignerFault))]
        Valrotra.QESSigner.DocumentMetadata[] GetSessionDocumentMetadataList(string sessionId, string docId);
    }
}
