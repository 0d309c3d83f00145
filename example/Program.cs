// Searches the Global Index for the words on the command line, at the endpoint that App.config gives.
using System;
using System.Linq;
using System.ServiceModel;
using Fenlalio.CommonLibrary.Collections;
using GlobalIndex.Services.SearchService.Contracts;

public static class Program
{
    public static void Main(string[] args)
    {
        // Arguments are joined with single spaces, so running with none searches for an empty
        // string.
        var words = string.Join(" ", args);
        // The parameterless constructor takes its binding and address from the client endpoint in
        // App.config.
        var client = new GlobalIndexSearchServiceClient();
        try
        {
            // Only AllWords2Search is set, so paging, scope, markets and the other word filters
            // keep their defaults.
            var result = client.Search(new GlobalIndexSearchParameterDataContract { AllWords2Search = words });
            Console.WriteLine("TotalResults: " + result.TotalResults);
            foreach (var item in result.MatchingResults)
            {
                Console.WriteLine($"{item.NieId} {item.NieClassName} {item.Package} {item.Reference} \"{item.Description}\" " +
                    $"{item.CreationDate} {item.Type} {item.State} {item.SystemId} {item.UserResponsible} score {item.Score}");
            }

            var ids = client.ManagementSearch(new ManagementGlobalSearchRequestMessage { AllWords2Search = words }).Ids;
            Console.WriteLine("ManagementSearch Ids: " + string.Join(", ", ids));

            var nieIds = new CustomList<long>();
            // ManagementSearch returns its Ids as strings, but NIEIds holds longs, so each id is
            // parsed; an id that is not numeric throws FormatException here.
            nieIds.AddRange(ids.Select(long.Parse));
            var request = new ManagementConsoleSearchRequestMessage { NIEIds = nieIds };
            // The ids found by ManagementSearch are passed back in, so this prints which of them
            // ManagementConsoleSearch keeps.
            Console.WriteLine("ManagementConsoleSearch Ids: " + string.Join(", ", client.ManagementConsoleSearch(request).Ids));
        }
        finally
        {
            // Close on a faulted channel throws, so a faulted client is aborted instead.
            if (client.State == CommunicationState.Faulted)
                client.Abort();
            else
                client.Close();
        }
    }
}
