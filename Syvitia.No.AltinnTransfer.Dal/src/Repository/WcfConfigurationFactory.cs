/*
 * Creates client channels for six Altinn SOAP service contracts. Each Create method joins a
 * service path to a base address with GetEndpointAddress, pairs it with the binding from
 * GetDefaultAltinn2Binding, and opens a ChannelFactory for that contract. The isProduction flag
 * chooses between the test and production hosts unless the environment supplies a host. A new
 * binding and factory are built on every call; nothing is cached between calls.
 */
using System.ServiceModel;
using Syvitia.No.AltinnTransfer.Dal.CorrespondenceExternalBasicServiceReference;
using Syvitia.No.AltinnTransfer.Dal.IntermediaryInboundBasicServiceReference;
using Syvitia.No.AltinnTransfer.Dal.ReceiptExternalServiceReference;
using Syvitia.No.AltinnTransfer.Dal.ReporteeElementListBasicServiceReference;
using Syvitia.No.AltinnTransfer.Dal.ServiceMetaDataExternalBasicServiceReference;
using Syvitia.No.AltinnTransfer.Dal.SystemAuthenticationServiceReference;

namespace Syvitia.No.AltinnTransfer.Dal.Repository
{
    static class WcfConfigurationFactory
    {
        /// <summary>
        /// Both base URLs end with a slash, so service paths are appended without a leading one.
        /// </summary>
        internal const string BaseUrlTest = "https://tt02.altinn.no/";
        internal const string BaseUrlProd = "https://www.altinn.no/";
        
        internal static IServiceMetaDataExternalBasic CreateServiceMetaDataExternalBasicProxy(bool isProduction)
        {
            var binding = GetDefaultAltinn2Binding();
            var address = GetEndpointAddress("ServiceEngineExternal/ServiceMetaDataExternalBasic.svc", isProduction);
            var channelFactory = new ChannelFactory<IServiceMetaDataExternalBasic>(binding, address);
            return channelFactory.CreateChannel();
        }

        internal static IIntermediaryInboundExternalBasic CreateIntermediaryInboundBasicProxy(bool isProduction)
        {
            var binding = GetDefaultAltinn2Binding();
            var address = GetEndpointAddress("IntermediaryExternal/IntermediaryInboundBasic.svc", isProduction);
            var channelFactory = new ChannelFactory<IIntermediaryInboundExternalBasic>(binding, address);
            return channelFactory.CreateChannel();
        }

        public static IReceiptExternalBasic CreateReceiptExternalBasicProxy(bool isProduction)
        {
            var binding = GetDefaultAltinn2Binding();
            var address = GetEndpointAddress("IntermediaryExternal/ReceiptExternalBasic.svc", isProduction);
            var channelFactory = new ChannelFactory<IReceiptExternalBasic>(binding, address);
            return channelFactory.CreateChannel();
        }

        public static IReporteeElementListExternalBasic CreateReporteeElementListProxy(bool isProduction)
        {
            var binding = GetDefaultAltinn2Binding();
            var address = GetEndpointAddress("ServiceEngineExternal/ReporteeElementListExternalBasic.svc", isProduction);
            var channelFactory = new ChannelFactory<IReporteeElementListExternalBasic>(binding, address);
            return channelFactory.CreateChannel();
        }

        public static ISystemAuthenticationExternal CreateSystemAuthenticationExternalProxy(bool isProduction)
        {
            var binding = GetDefaultAltinn2Binding();
            var address = GetEndpointAddress("AuthenticationExternal/SystemAuthentication.svc", isProduction);
            var channelFactory = new ChannelFactory<ISystemAuthenticationExternal>(binding, address);
            return channelFactory.CreateChannel();
        }

        public static ICorrespondenceExternalBasic CreateCorrespondenceExternalBasicProxy(bool isProduction)
        {
            var binding = GetDefaultAltinn2Binding();
            var address = GetEndpointAddress("ServiceEngineExternal/CorrespondenceExternalBasic.svc", isProduction);
            var channelFactory = new ChannelFactory<ICorrespondenceExternalBasic>(binding, address);
            return channelFactory.CreateChannel();
        }

        internal static BasicHttpBinding GetDefaultAltinn2Binding()
        {
            // Transport security requires an https address, so WCF rejects an http endpoint,
            // including one given through the environment variable.
            var binding = new BasicHttpBinding(BasicHttpSecurityMode.Transport)
            {
                Name = "DefaultAltinn2BasicHttpBinding",
            };
            // Raising the buffer size and the maximum received message size together keeps them
            // equal, which the default buffered transfer mode requires.
            binding.MaxBufferSize = 1024*1024; // 1mb - default is 65536
            binding.MaxBufferPoolSize = 1024*1024; // 1mb - default is 524288
            binding.MaxReceivedMessageSize = 1024*1024; // 1mb - default is 65536
            // The reader quotas limit the XML of a single message: string length, array length,
            // bytes per read and name table size. Exceeding any of them still faults the call.
            binding.ReaderQuotas.MaxStringContentLength = 1024*1024; // 1mb - default is  8192
            binding.ReaderQuotas.MaxArrayLength = 1024*1024; // 1mb - default is 16384
            binding.ReaderQuotas.MaxBytesPerRead = 1024*1024; // 1mb - default is  4096
            binding.ReaderQuotas.MaxNameTableCharCount = 1024*1024; // 1mb - default is 16384

            return binding;
        }

        /// <summary>
        /// Example: the receipt path on test gives the test base URL followed by
        /// IntermediaryExternal/ReceiptExternalBasic.svc. When the PORTAL_BASE_URL setting is set, it
        /// replaces both base URLs.
        /// </summary>
        internal static EndpointAddress GetEndpointAddress(string serviceName, bool isProduction)
        {
            // The variable is read on every call rather than cached.
            var baseUrl = System.Environment.GetEnvironmentVariable("PORTAL_BASE_URL");
            if (!string.IsNullOrEmpty(baseUrl))
            {
                // Trailing slashes are trimmed and one slash is added, so a base given with or
                // without a trailing slash gets exactly one slash before the service path.
                return new EndpointAddress(baseUrl.TrimEnd('/') + "/" + serviceName);
            }
            // isProduction matters only when the variable is unset or empty.
            return isProduction ? new EndpointAddress(BaseUrlProd + serviceName) : new EndpointAddress(BaseUrlTest + serviceName);
        }
    }
}
