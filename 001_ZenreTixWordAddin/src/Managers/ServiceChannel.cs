using TorroVo.Sdk.ServiceResponse;
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Services;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace ZenreTix.WordAddin.Managers
{
    /// <summary>
    /// Builds the WCF channels through which the managers call the server's services.
    /// </summary>
    internal static class ServiceChannel
    {
        /// <summary>
        /// A channel to the service file (e.g. "SecurityService.svc") under the service URL, over a
        /// BasicHttpBinding sized by the ServiceProxy settings. Close it with ChannelHelper.CloseChannel
        /// (ChannelHelper.AbortChannel on error); its factory goes with it.
        /// </summary>
        internal static T Create<T>(string serviceUrl, string serviceFile)
        {
            var settings = ServiceProxySettings.LoadFromConfiguration();
            var binding = new BasicHttpBinding
            {
                ReceiveTimeout = settings.ReceiveTimeout,
                OpenTimeout = settings.OpenTimeout,
                SendTimeout = settings.SendTimeout,
                CloseTimeout = settings.CloseTimeout,
                MaxBufferPoolSize = settings.MaxBufferPoolSize,
                MaxBufferSize = settings.MaxBufferSize,
                MaxReceivedMessageSize = settings.MaxReceivedMessageSize,
                TransferMode = settings.TransferMode
            };
            binding.ReaderQuotas.MaxDepth = settings.MaxDepth;
            binding.ReaderQuotas.MaxArrayLength = settings.MaxArrayLength;
            binding.ReaderQuotas.MaxStringContentLength = settings.MaxStringContentLength;
            binding.ReaderQuotas.MaxBytesPerRead = settings.MaxBytesPerRead;
            binding.ReaderQuotas.MaxNameTableCharCount = settings.MaxNameTableCharCount;
            var factory = new ChannelFactory<T>(binding, new EndpointAddress(serviceUrl + serviceFile));
            var channel = factory.CreateChannel();
            ((ICommunicationObject)channel).Closed += (sender, e) => factory.Abort();
            return channel;
        }
    
        /// <summary>
        /// Calls a list operation of the service on a channel of its own; a response with errors
        /// (e.g. an expired token) is raised as a TorroVoException with the server's message.
        /// </summary>
        internal static List<TItem> RetrieveMultiple<TService, TItem>(string serviceUrl, string serviceFile, Func<TService, RetrieveMultipleResponse<TItem>> operation)
        {
            var channel = Create<TService>(serviceUrl, serviceFile);
            RetrieveMultipleResponse<TItem> response;
            try
            {
                response = operation(channel);
                ChannelHelper.CloseChannel((ICommunicationObject)channel);
            }
            catch
            {
                ChannelHelper.AbortChannel((ICommunicationObject)channel);
                throw;
            }
            if (response.HasErrors)
            {
                throw new TorroVoException(response.Error);
            }
            return response.BusinessDataCollection ?? new List<TItem>();
        }
    }
}
