using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Helpers;
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace TorroVo.Sdk.Helpers
{
    /// <summary>
    /// Calls the JSON routes of a TorroVo server below its base address.
    /// </summary>
    public class RestClient
    {
        private readonly string baseUrl;

        public RestClient(string baseUrl)
        {
            this.baseUrl = baseUrl;
        }

        /// <summary>
        /// GETs the path with the given request headers and reads the JSON reply as T. A 404 (the
        /// server has nothing there) gives default(T); any other failure throws a WebException.
        /// </summary>
        public T Get<T>(string path, IDictionary<string, string> headers)
        {
            var request = WebRequest.CreateHttp(baseUrl.CombineUrl(path));
            request.Accept = "application/json";
            if (headers != null)
            {
                foreach (var header in headers)
                {
                    request.Headers[header.Key] = header.Value;
                }
            }
            try
            {
                using (var response = request.GetResponse())
                using (var reader = new StreamReader(response.GetResponseStream()))
                {
                    return JsonSerializer.Deserialize<T>(reader.ReadToEnd());
                }
            }
            catch (WebException ex) when (ex.Response is HttpWebResponse)
            {
                // The error reply is closed either way, so its connection goes back to the pool.
                using (var response = (HttpWebResponse)ex.Response)
                {
                    if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        return default(T);
                    }
                }
                throw;
            }
        }
    }
}
