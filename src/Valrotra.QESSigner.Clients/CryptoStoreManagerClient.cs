/*
 * Forwards each crypto store upload to the remote service over a WCF channel, one call per
 * operation, with no local checks or state beyond the channel that ClientBase owns. Every method
 * passes its arguments unchanged, so validation, overwrite handling and errors all come from the
 * service and surface here as WCF exceptions.
 */
using Valrotra.DotnetCore.WcfUtils.Configuration;
using System.ServiceModel;

namespace Valrotra.QESSigner.Clients
{
  public class CryptoStoreManagerClient : ClientBase<ICryptoStoreManager>, ICryptoStoreManager
  {
    /// <summary>
    /// Looks up the binding and endpoint address in the configuration by the contract type, so the
    /// configuration needs an entry for ICryptoStoreManager.
    /// </summary>
    public CryptoStoreManagerClient(WcfConfiguration wcfConfiguration) : base(wcfConfiguration.GetBinding<ICryptoStoreManager>(), wcfConfiguration.GetEndpointAddress<ICryptoStoreManager>())
    {
    }

    /// <summary>
    /// Lets a caller supply the binding and address directly, without WcfConfiguration.
    /// </summary>
    public CryptoStoreManagerClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
    {
    }

    /// <summary>
    /// The first use of Channel makes ClientBase create and open the channel. The bytes are sent as
    /// they are, and the service decides what overWrite does.
    /// </summary>
    public void AddCertificate(bool overWrite, byte[] data)
    {
      this.Channel.AddCertificate(overWrite, data);
    }

    public void AddCertificateRevocationList(bool overWrite, byte[] data)
    {
      this.Channel.AddCertificateRevocationList(overWrite, data);
    }

    public void AddOcspResponse(bool overWrite, byte[] data)
    {
      this.Channel.AddOcspResponse(overWrite, data);
    }

    /// <summary>
    /// Both trust list methods share one signature and differ only in the service operation they
    /// call. A list passed to the wrong method reaches the wrong operation, because nothing here
    /// checks it.
    /// </summary>
    public void AddTrustListNbuDz(bool overWrite, byte[] data, string name, string description, string verificationSignaturePolicyOid)
    {
      this.Channel.AddTrustListNbuDz(overWrite, data, name, description, verificationSignaturePolicyOid);
    }

    public void AddTrustListEtsiTsl(bool overWrite, byte[] data, string name, string description, string verificationSignaturePolicyOid)
    {
      this.Channel.AddTrustListEtsiTsl(overWrite, data, name, description, verificationSignaturePolicyOid);
    }

    public void AddSignaturePolicy(bool overWrite, byte[] data)
    {
      this.Channel.AddSignaturePolicy(overWrite, data);
    }

    /// <summary>
    /// The validation and transformation schema methods also share one signature. The uri is sent
    /// unchanged along with the name and description.
    /// </summary>
    public void AddValidationSchema(bool overWrite, byte[] data, string name, string description, string uri)
    {
      this.Channel.AddValidationSchema(overWrite, data, name, description, uri);
    }

    public void AddTransformationSchema(bool overWrite, byte[] data, string name, string description, string uri)
    {
      this.Channel.AddTransformationSchema(overWrite, data, name, description, uri);
    }
  }
}
