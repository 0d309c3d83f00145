/*
 * Runs each test against a live service host on a loopback port, called through the generated
 * client over BasicHttpBinding. xUnit creates a new instance for every test, so each test gets its
 * own host and client. Dispose closes the client before the host it talks to.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using Fenlalio.CommonLibrary.Collections;
using GlobalIndex.Services.SearchService;
using GlobalIndex.Services.SearchService.Contracts;
using Xunit;

public class GlobalIndexSearchServiceClientTests : IDisposable
{
    readonly ServiceHost host;
    readonly GlobalIndexSearchServiceClient client;

    public GlobalIndexSearchServiceClientTests()
    {
        // Port 0 lets the operating system pick a free port, and the listener is stopped again so
        // that the host can bind that port.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        host = Program.Open(port);
        client = new GlobalIndexSearchServiceClient(new BasicHttpBinding(), new EndpointAddress(host.BaseAddresses[0]));
    }

    public void Dispose()
    {
        client.Close();
        host.Close();
    }

    [Fact]
    public void SearchFiltersByWordsMarketsAndScopeAndPagesTheMatches()
    {
        var result = client.Search(new GlobalIndexSearchParameterDataContract
        {
            AllWords2Search = "pump MANUAL",
            Markets = new CustomList<string> { "ES", "DE" },
            Scope = new CustomList<string> { "Document", "Part" },
            StartIdx = 1,
            EndIdx = 1,
        });

        // TotalResults counts every match, while StartIdx 1 and EndIdx 1 return only the second
        // match.
        Assert.Equal(2, result.TotalResults);
        var item = Assert.Single(result.MatchingResults);
        Assert.Equal(new[] { "1006", "Document", "DOC-PUMP-06", "Vacuum pump maintenance manual", "eva" },
            new[] { item.NieId, item.NieClassName, item.Reference, item.Description, item.UserResponsible });
        // A Score of 2 is expected, one point for each of the two searched words.
        Assert.Equal(2f, item.Score);
    }

    [Fact]
    public void ManagementSearchReturnsTheIdsOfAllMatchesInScopeAndCompany()
    {
        // OneOrMoreWords2Search needs only one of manual or seal to appear in an item.
        var response = client.ManagementSearch(new ManagementGlobalSearchRequestMessage
        {
            OneOrMoreWords2Search = "manual seal",
            Scope = new CustomList<string> { "Document", "Part" },
            CompanyCode = "C01",
        });

        Assert.Equal(new[] { "1001", "1006" }, response.Ids);
    }

    [Fact]
    public void ManagementConsoleSearchKeepsTheKnownIdsInScope()
    {
        var response = client.ManagementConsoleSearch(new ManagementConsoleSearchRequestMessage
        {
            NIEIds = new CustomList<long> { 1003, 1002, 9999, 1001 },
            Scope = new CustomList<string> { "Document" },
        });

        // Ids come back as strings in the order they were requested, and 1002 and 9999 are
        // expected to be dropped.
        Assert.Equal(new[] { "1003", "1001" }, response.Ids);
    }
}
