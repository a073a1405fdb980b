// Stand-in for the update server: UpdateService.exe <port> [versions folder]
using System;
using System.IO;
using System.ServiceModel;
using System.Threading;
using SysaVan.Services.Web.Interfaces;

namespace SysaVan.Stubs.UpdateService
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string folder = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Versions");
            ServiceHost host = Start(folder, int.Parse(args[0]));
            Console.WriteLine("Update service at {0}, serving {1}", host.Description.Endpoints[0].Address, folder);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Hosts the service on 127.0.0.1 at the given port, as http://127.0.0.1:port/UpdateService.svc.
        /// </summary>
        public static ServiceHost Start(string folder, int port)
        {
            BasicHttpBinding binding = new BasicHttpBinding();
            binding.MaxReceivedMessageSize = int.MaxValue;
            ServiceHost host = new ServiceHost(new UpdateService(folder));
            host.AddServiceEndpoint(typeof(IUpdateService), binding, string.Format("http://127.0.0.1:{0}/UpdateService.svc", port));
            host.Open();
            return host;
        }
    }
}
