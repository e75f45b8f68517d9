/*
 * Answers SOAP 1.1 calls, as BasicHttpBinding clients send them, with one implementation of a
 * service contract: the body's first element names the operation, each of its children is the
 * parameter of that name, and the result or a QESSignerFault goes back written by
 * DataContractSerializer.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Valrotra.QESSigner;

namespace QESSignerServer
{
    internal static class SoapDispatcher
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";

        /// <summary>
        /// Answers the operations of TContract at path with service, one call at a time under gate.
        /// </summary>
        public static void Map<TContract>(WebApplication app, string path, TContract service, object gate)
        {
            XNamespace ns = typeof(TContract).GetCustomAttribute<ServiceContractAttribute>().Namespace;
            app.MapPost(path, async (HttpContext context) =>
            {
                XDocument request = await XDocument.LoadAsync(context.Request.Body, LoadOptions.None, context.RequestAborted);
                XElement call = request.Root.Element(Soap + "Body").Elements().First();
                XElement answer;
                try
                {
                    // The stub looks operations up by CLR method name alone and ignores the
                    // SOAPAction header. A WCF service selects the operation by its action and
                    // uses any Name set in OperationContractAttribute as the wire name, so calls
                    // that depend on either would be dispatched differently here.
                    MethodInfo method = typeof(TContract).GetMethod(call.Name.LocalName);
                    ParameterInfo[] parameters = method.GetParameters();
                    object[] args = parameters.Select(p => Read(call.Element(ns + p.Name), p.ParameterType)).ToArray();
                    object sessionId = args.Where((a, i) => parameters[i].Name.EndsWith("SessionId", StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
                    object result;
                    lock (gate)
                    {
                        result = method.Invoke(service, args);
                    }

                    Stamp(result, args.OfType<ResponseParams>().FirstOrDefault(), (string)sessionId);
                    Console.WriteLine($"{typeof(TContract).Name}.{method.Name} {sessionId ?? Session(result)}");
                    answer = new XElement(ns + (method.Name + "Response"));
                    if (method.ReturnType != typeof(void))
                    {
                        answer.Add(Write(result, method.ReturnType, method.Name + "Result", ns.NamespaceName));
                    }
                }
                catch (Exception x)
                {
                    Exception error = x is TargetInvocationException ? x.InnerException : x;
                    Console.WriteLine($"{typeof(TContract).Name}.{call.Name.LocalName} fault: {error.Message}");
                    QESSignerFault fault = new QESSignerFault { Message = error.Message, Type = error.GetType().Name };
                    answer = new XElement(Soap + "Fault",
                        new XElement("faultcode", "s:Server"),
                        new XElement("faultstring", error.Message),
                        new XElement("detail", Write(fault, typeof(QESSignerFault), "QESSignerFault", fault.GetType().GetCustomAttribute<DataContractAttribute>().Namespace)));
                    context.Response.StatusCode = StatusCodes.Status500InternalServerError;
                }

                XElement envelope = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "s", Soap), new XElement(Soap + "Body", answer));
                context.Response.ContentType = "text/xml; charset=utf-8";
                await context.Response.WriteAsync(envelope.ToString(SaveOptions.DisableFormatting));
            });
        }

        private static object Read(XElement element, Type type)
        {
            if (element == null)
            {
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            }

            using (XmlReader reader = element.CreateReader())
            {
                return new DataContractSerializer(type, element.Name.LocalName, element.Name.NamespaceName).ReadObject(reader);
            }
        }

        private static XElement Write(object value, Type type, string name, string ns)
        {
            StringBuilder xml = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(xml))
            {
                new DataContractSerializer(type, name, ns).WriteObject(writer, value);
            }

            return XElement.Parse(xml.ToString());
        }

        /// <summary>
        /// Every envelope's Data carries the caller's nonce and the session it was called with.
        /// </summary>
        private static void Stamp(object envelope, ResponseParams responseParams, string sessionId)
        {
            PropertyInfo dataProperty = envelope?.GetType().GetProperty("Data");
            if (dataProperty == null)
            {
                return;
            }

            object data = dataProperty.GetValue(envelope) ?? Activator.CreateInstance(dataProperty.PropertyType);
            dataProperty.SetValue(envelope, data);
            data.GetType().GetProperty("Nonce").SetValue(data, responseParams?.Nonce);
            if (sessionId != null)
            {
                data.GetType().GetProperty("SessionId").SetValue(data, sessionId);
            }
        }

        private static object Session(object envelope)
        {
            object data = envelope?.GetType().GetProperty("Data")?.GetValue(envelope);
            return data?.GetType().GetProperty("SessionId").GetValue(data);
        }
    }
}
