// The TorroVo server stand-in (stubs/TorroVoServer): a console program that serves, on
// 127.0.0.1 and the port given on its command line, the SOAP services and REST routes the add-in
// calls, with the tenants, users and records of its data file.
using System;
using System.IO;
using System.ServiceModel;
using System.Threading;

namespace TorroVoServer
{
    public static class Program
    {
        /// <summary>TorroVoServer.exe &lt;port&gt; [data file, default TorroVoServer.data.json beside the program]</summary>
        public static int Main(string[] args)
        {
            if (args.Length < 1 || !int.TryParse(args[0], out var port))
            {
                Console.Error.WriteLine("Usage: TorroVoServer.exe <port> [data file]");
                return 1;
            }
            var serverUrl = $"http://127.0.0.1:{port}/";
            ServerStore.Load(args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TorroVoServer.data.json"), serverUrl);

            new RestHandler(serverUrl).Start();
            Host<SecurityService, ISecurityService>(serverUrl + "services/SecurityService.svc");
            Host<FormsEngineService, IFormsEngineService>(serverUrl + "services/FormsEngineService.svc");
            Host<BusinessMetadataService, IBusinessMetadataService>(serverUrl + "services/BusinessMetadataService.svc");

            Console.WriteLine($"Listening on {serverUrl}");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        private static void Host<TService, TContract>(string address)
        {
            var host = new ServiceHost(typeof(TService), new Uri(address));
            // Exact host matching keeps Mono's listener on 127.0.0.1 (else it takes every address).
            host.AddServiceEndpoint(typeof(TContract), new BasicHttpBinding { HostNameComparisonMode = HostNameComparisonMode.Exact }, "");
            host.Open();
        }
    }
}
