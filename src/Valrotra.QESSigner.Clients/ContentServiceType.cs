/*
 * Lists the content-transfer styles: SOAP, MTOM and REST.
 */
namespace Valrotra.QESSigner.Clients
{
    public enum ContentServiceType
    {
        SOAP,
        MTOM,
        REST
    }
}
