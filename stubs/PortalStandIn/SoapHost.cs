// Stand-in for the government reporting portal's SOAP services, which can't be reached from here.
// A small ASP.NET Core app on Kestrel, bound over HTTPS, that answers the operations of the Dal's
// service contracts at the same service paths; PortalServices.cs does the work behind them.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;
using Syvitia.No.AltinnTransfer.Dal.CorrespondenceExternalBasicServiceReference;
using Syvitia.No.AltinnTransfer.Dal.IntermediaryInboundBasicServiceReference;
using Syvitia.No.AltinnTransfer.Dal.ReceiptExternalServiceReference;
using Syvitia.No.AltinnTransfer.Dal.ReporteeElementListBasicServiceReference;
using Syvitia.No.AltinnTransfer.Dal.ServiceMetaDataExternalBasicServiceReference;
using Syvitia.No.AltinnTransfer.Dal.SystemAuthenticationServiceReference;

namespace PortalStandIn
{
    public static class SoapHost
    {
        /// <summary>The certificate that make-cert.sh writes and trusts on this machine.</summary>
        public const string CertPath = "/usr/local/share/ca-certificates/portal-standin.crt";
        public const string KeyPath = "/etc/ssl/private/portal-standin.key";
        private const string EnvelopeNs = "http://schemas.xmlsoap.org/soap/envelope/";

        public static void Main(string[] args)
        {
            Create(args).Run();
        }

        /// <summary>Builds the app; pass "--urls https://127.0.0.1:PORT" to bind it.</summary>
        public static WebApplication Create(string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);
            builder.Logging.SetMinimumLevel(LogLevel.Warning);
            builder.WebHost.ConfigureKestrel(o => o.ConfigureHttpsDefaults(h => h.ServerCertificate = X509Certificate2.CreateFromPemFile(CertPath, KeyPath)));
            var app = builder.Build();
            var portal = new PortalServices();
            Map(app, "IntermediaryExternal/IntermediaryInboundBasic.svc", typeof(IIntermediaryInboundExternalBasic), portal);
            Map(app, "IntermediaryExternal/ReceiptExternalBasic.svc", typeof(IReceiptExternalBasic), portal);
            Map(app, "ServiceEngineExternal/ServiceMetaDataExternalBasic.svc", typeof(IServiceMetaDataExternalBasic), portal);
            Map(app, "ServiceEngineExternal/ReporteeElementListExternalBasic.svc", typeof(IReporteeElementListExternalBasic), portal);
            Map(app, "ServiceEngineExternal/CorrespondenceExternalBasic.svc", typeof(ICorrespondenceExternalBasic), portal);
            Map(app, "AuthenticationExternal/SystemAuthentication.svc", typeof(ISystemAuthenticationExternal), portal);
            return app;
        }

        private static void Map(WebApplication app, string path, Type contract, object service)
        {
            app.MapPost("/" + path, context => Dispatch(context, contract, service));
        }

        /// <summary>
        /// Reads the operation from the SOAP 1.1 body, calls it with the parameters read by the
        /// contract's types, and writes its result, or a SOAP fault when it throws a FaultException.
        /// </summary>
        private static async Task Dispatch(HttpContext context, Type contract, object service)
        {
            var ns = contract.GetCustomAttribute<ServiceContractAttribute>().Namespace;
            var envelope = await XDocument.LoadAsync(context.Request.Body, LoadOptions.None, context.RequestAborted);
            // The operation is chosen by the local name of the first element in the SOAP body, and
            // the SOAPAction header is never read. WCF, by default, dispatches on the action
            // instead.
            var call = envelope.Root.Element(XName.Get("Body", EnvelopeNs)).Elements().First();
            var operation = contract.GetMethod(call.Name.LocalName);
            string body;
            if (operation == null)
            {
                context.Response.StatusCode = 500;
                body = Fault("Unknown operation " + call.Name.LocalName, null);
            }
            else
            {
                try
                {
                    var arguments = operation.GetParameters().Select(p => ReadArgument(p, call, ns)).ToArray();
                    body = WriteResult(operation, operation.Invoke(service, arguments), ns);
                }
                catch (TargetInvocationException ex) when (ex.InnerException is FaultException)
                {
                    context.Response.StatusCode = 500;
                    var fault = ex.InnerException;
                    body = Fault(fault.Message, fault.GetType().GetProperty("Detail")?.GetValue(fault));
                }
            }
            context.Response.ContentType = "text/xml; charset=utf-8";
            await context.Response.WriteAsync("<s:Envelope xmlns:s=\"" + EnvelopeNs + "\"><s:Body>" + body + "</s:Body></s:Envelope>");
        }

        private static object ReadArgument(ParameterInfo parameter, XElement call, string ns)
        {
            var type = parameter.ParameterType;
            if (type.GetCustomAttribute<MessageContractAttribute>() != null)
            {
                // An unwrapped message contract: the operation element is its body member.
                var message = Activator.CreateInstance(type);
                var bodyField = type.GetField("Body");
                bodyField.SetValue(message, Read(bodyField.FieldType, call));
                return message;
            }
            var element = call.Element(XName.Get(parameter.Name, ns));
            return element == null ? (type.IsValueType ? Activator.CreateInstance(type) : null) : Read(type, element);
        }

        private static object Read(Type type, XElement element)
        {
            return new DataContractSerializer(type, element.Name.LocalName, element.Name.NamespaceName).ReadObject(element.CreateReader());
        }

        private static string WriteResult(MethodInfo operation, object result, string ns)
        {
            var responseName = operation.Name + "Response";
            if (operation.ReturnType == typeof(void))
            {
                return new XElement(XName.Get(responseName, ns)).ToString();
            }
            if (operation.ReturnType.GetCustomAttribute<MessageContractAttribute>() != null)
            {
                var bodyField = operation.ReturnType.GetField("Body");
                var member = bodyField.GetCustomAttribute<MessageBodyMemberAttribute>();
                return Write(bodyField.FieldType, bodyField.GetValue(result), new DataContractSerializer(bodyField.FieldType, member.Name, member.Namespace));
            }
            return "<" + responseName + " xmlns=\"" + ns + "\">" +
                   Write(operation.ReturnType, result, new DataContractSerializer(operation.ReturnType, operation.Name + "Result", ns)) +
                   "</" + responseName + ">";
        }

        private static string Write(Type type, object value, DataContractSerializer serializer)
        {
            var text = new StringBuilder();
            using (var writer = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                serializer.WriteObject(writer, value);
            }
            return text.ToString();
        }

        private static string Fault(string reason, object detail)
        {
            return "<s:Fault><faultcode>s:Client</faultcode><faultstring xml:lang=\"en-US\">" + System.Security.SecurityElement.Escape(reason) + "</faultstring>" +
                   (detail == null ? "" : "<detail>" + Write(detail.GetType(), detail, new DataContractSerializer(detail.GetType())) + "</detail>") +
                   "</s:Fault>";
        }
    }
}
