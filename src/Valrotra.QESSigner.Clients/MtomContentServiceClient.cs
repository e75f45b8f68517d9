/*
 * Implements IMtomContentService but never sends anything. Both operations throw
 * NotSupportedException before the channel is touched, so the client can be constructed but every
 * call fails.
 */
using Valrotra.DotnetCore.WcfUtils.Configuration;
using System;
using System.ServiceModel;

namespace Valrotra.QESSigner.Clients
{
  public class MtomContentServiceClient : ClientBase<IMtomContentService>, IMtomContentService
  {
    public MtomContentServiceClient(WcfConfiguration wcfConfiguration) : base(wcfConfiguration.GetBinding<IMtomContentService>(), wcfConfiguration.GetEndpointAddress<IMtomContentService>())
    {
    }

    public MtomContentServiceClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
    {
    }

    /// <summary>
    /// Content has to move through DocumentManagerClient's byte-array methods instead.
    /// </summary>
    public void SetSessionDocumentContent(MtomSessionDocumentContent content)
    {
      throw new NotSupportedException("MTOM message encoding is not supported");
    }

    public MtomContent GetSessionDocumentContent(MtomSessionDocumentId docId)
    {
      throw new NotSupportedException("MTOM message encoding is not supported");
    }
  }
}
