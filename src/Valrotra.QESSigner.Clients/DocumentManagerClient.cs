/*
 * Maps each session document operation one to one onto the remote document manager over a WCF
 * channel. Callers name documents by session id plus document id. Content moves as whole byte
 * arrays, and metadata moves as single entries or as arrays. Nothing is cached or checked locally,
 * so every answer reflects the service at the moment of the call.
 */
using Valrotra.DotnetCore.WcfUtils.Configuration;
using System.ServiceModel;

namespace Valrotra.QESSigner.Clients
{
  public class DocumentManagerClient : ClientBase<IDocumentManager>, IDocumentManager
  {
    /// <summary>
    /// Resolves the binding and address from the configuration, keyed by IDocumentManager.
    /// </summary>
    public DocumentManagerClient(WcfConfiguration wcfConfiguration) : base(wcfConfiguration.GetBinding<IDocumentManager>(), wcfConfiguration.GetEndpointAddress<IDocumentManager>())
    {
    }

    public DocumentManagerClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
    {
    }

    /// <summary>
    /// contentType and location default to null and are still sent, so the service receives null
    /// for them when they are omitted. The string the service returns is passed back unchanged.
    /// </summary>
    public string CreateSessionDocument(string sessionId, string fileName, string contentType = null, string location = null)
    {
      return this.Channel.CreateSessionDocument(sessionId, fileName, contentType, location);
    }

    public void SetSessionDocumentContent(string sessionId, string docId, byte[] content)
    {
      this.Channel.SetSessionDocumentContent(sessionId, docId, content);
    }

    public byte[] GetSessionDocumentContent(string sessionId, string docId)
    { 
      return this.Channel.GetSessionDocumentContent(sessionId, docId);
    }

    /// <summary>
    /// Source and destination each take their own session and document ids, so a copy can cross
    /// sessions. The client does not check that either document exists.
    /// </summary>
    public void CopySessionDocumentContent(string srcSessionId, string srcDocId, string dstSessionId, string dstDocId)
    {
      this.Channel.CopySessionDocumentContent(srcSessionId, srcDocId, dstSessionId, dstDocId);
    }

    /// <summary>
    /// Nothing is held locally, so the answer can change before the caller's next call.
    /// </summary>
    public bool SessionDocumentExists(string sessionId, string docId)
    {
      return this.Channel.SessionDocumentExists(sessionId, docId);
    }

    public DocumentDetails GetSessionDocumentDetails(string sessionId, string docId)
    {
      return this.Channel.GetSessionDocumentDetails(sessionId, docId);
    }

    public void DeleteSessionDocument(string sessionId, string docId)
    {
      this.Channel.DeleteSessionDocument(sessionId, docId);
    }

    /// <summary>
    /// Returns the service's array as received. GetSessionDocumentDetailsList gets DocumentDetails
    /// for the whole session in one call instead of one call per document.
    /// </summary>
    public string[] GetSessionDocuments(string sessionId)
    {
      return this.Channel.GetSessionDocuments(sessionId);
    }

    public DocumentDetails[] GetSessionDocumentDetailsList(string sessionId)
    {
      return this.Channel.GetSessionDocumentDetailsList(sessionId);
    }

    public void SetSessionDocumentMetadata(string sessionId, string docId, DocumentMetadata metadata)
    {
      this.Channel.SetSessionDocumentMetadata(sessionId, docId, metadata);
    }

    /// <summary>
    /// Sends the whole array in a single call. SetSessionDocumentMetadata handles one entry.
    /// </summary>
    public void SetSessionDocumentMetadataList(string sessionId, string docId, DocumentMetadata[] metadata)
    {
      this.Channel.SetSessionDocumentMetadataList(sessionId, docId, metadata);
    }

    /// <summary>
    /// Looks up one entry by name. GetSessionDocumentMetadataList fetches every entry for the
    /// document at once.
    /// </summary>
    public DocumentMetadata GetSessionDocumentMetadata(string sessionId, string docId, string name)
    {
      return this.Channel.GetSessionDocumentMetadata(sessionId, docId, name);
    }

    public DocumentMetadata[] GetSessionDocumentMetadataList(string sessionId, string docId)
    {
      return this.Channel.GetSessionDocumentMetadataList(sessionId, docId);
    }
  }
}
