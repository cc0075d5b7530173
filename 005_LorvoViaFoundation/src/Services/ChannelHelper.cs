using System;
using System.Net;
using System.ServiceModel;

namespace LorvoVia.Foundation.Services
{
    /// <summary>
    /// Convenience methods for WCF ClientBase-derivced channel classes.
    /// </summary>
    public static class ChannelHelper
    {
        /// <summary>
        /// If the the channel proxy is null or its state has been closed, closing, or faulted,
        /// then return true.
        /// </summary>
        public static bool ShouldInitializeChannel(ICommunicationObject channel)
        {
            // Faulted channels cannot be reused, so they count as needing a fresh channel along
            // with Closed and Closing ones.
            return channel == null || channel.State == CommunicationState.Closed || channel.State == CommunicationState.Closing || channel.State == CommunicationState.Faulted;
        }
        /// <summary>
        /// if the channel is not null and is not in the state of closed or closing, then return true.
        /// </summary>
        public static bool ShouldTerminateChannel(ICommunicationObject channel)
        {
            // Closing and Closed are excluded so a channel already shutting down is not closed
            // twice; Faulted is included so it still gets aborted.
            return channel != null && (channel.State == CommunicationState.Created || channel.State == CommunicationState.Opened || channel.State == CommunicationState.Faulted || channel.State == CommunicationState.Opening);
        }
        /// <summary>
        /// Close channel.  If an error occurs, abort the channel.
        /// </summary>
        public static void CloseChannel(ICommunicationObject channel)
        {
            if (channel != null)
            {
                try
                {
                    // Close on a faulted channel throws, so any failure falls back to Abort to
                    // release the channel's resources.
                    channel.Close();
                }
                catch
                {
                    AbortChannel(channel);
                }
            }
        }
        /// <summary>
        /// Abort channel proxy.
        /// </summary>
        public static void AbortChannel(ICommunicationObject channel)
        {
            if (channel != null)
            {
                channel.Abort();
            }
        }
        /// <summary>
        /// Close the channel asynchorously.  If an error occurs during the callback, abort the channel.
        /// </summary>
        /// <param name="timeoutInSeconds">The interval of time to wait for the Close operation to complete.</param>
        /// <param name="channel">Proxy to close.</param>
        public static void CloseAsync(int timeoutInSeconds, ICommunicationObject channel)
        {
            if (channel != null)
            {
                try
                {
                    // The channel itself is passed as async state so the callback can end or abort
                    // the same instance.
                    channel.BeginClose(TimeSpan.FromSeconds(timeoutInSeconds), OnBeginCloseEnded, channel);
                }
                catch
                {
                    // Only errors raised while starting the close are handled here; errors from
                    // completing it are handled in the callback.
                    AbortChannel(channel);
                }
            }
        }

        private static void OnBeginCloseEnded(IAsyncResult state)
        {
            // AsyncState is always the channel passed to BeginClose in CloseAsync.
            ICommunicationObject channel = (ICommunicationObject)state.AsyncState;
            try
            {
                channel.EndClose(state);
            }
            catch
            {
                AbortChannel(channel);
            }
        }
        /// <summary>
        /// Given a ClientBase-derived class set Credentials for service.
        /// </summary>
        /// <typeparam name="TContract">Service contract type.</typeparam>
        /// <param name="client">Future proxy to service.</param>
        /// <param name="domain">Domain for security credentials.</param>
        /// <param name="userName">User name for security credentials.</param>
        /// <param name="password">Password for security credentials.</param>
        public static void SetCredentials<TContract>(ClientBase<TContract> client, string domain, string userName, string password) where TContract : class
        {
            // Windows credentials must be set before the client opens its channel.
            client.ClientCredentials.Windows.ClientCredential = GetCredentials(domain, userName, password);
        }

        /// <summary>
        /// Given a ChannelFactory proxy set security credentials.
        /// </summary>
        /// <param name="client">ChannelFactory proxy.</param>
        /// <param name="domain">Domain for security credentials.</param>
        /// <param name="userName">User name for security credentials.</param>
        /// <param name="password">Password for security credentials.</param>
        public static void SetCredentials(ChannelFactory client, string domain, string userName, string password)
        {
            client.Credentials.Windows.ClientCredential = GetCredentials(domain, userName, password);
        }

        private static NetworkCredential GetCredentials(string domain, string userName, string password)
        {
            // A null or empty domain is stored as given; no default domain is filled in.
            return new NetworkCredential { Domain = domain, UserName = userName, Password = password };
        }
    }
}
