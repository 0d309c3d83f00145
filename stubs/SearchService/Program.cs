// Stand-in for the Global Index search service: hosts GlobalIndexSearchService with WCF's
// ServiceHost on BasicHttpBinding, at 127.0.0.1 on the port given as the first argument.
using System;
using System.ServiceModel;
using System.Threading;
using GlobalIndex.Services.SearchService.Contracts;

namespace GlobalIndex.Services.SearchService
{
    public static class Program
    {
        public static ServiceHost Open(int port)
        {
            var host = new ServiceHost(typeof(GlobalIndexSearchService), new Uri($"http://127.0.0.1:{port}/GlobalIndexSearchService"));
            // Exact, so that the listener binds to 127.0.0.1 alone rather than to every address.
            var binding = new BasicHttpBinding { HostNameComparisonMode = HostNameComparisonMode.Exact };
            host.AddServiceEndpoint(typeof(IGlobalIndexSearchService), binding, "");
            host.Open();
            return host;
        }

        public static void Main(string[] args)
        {
            var host = Open(int.Parse(args[0]));
            Console.WriteLine("Search service stand-in listening at " + host.BaseAddresses[0] + "; Ctrl+C stops it.");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
