// Stand-in for the Global Index search service: searches the items in items.tsv beside it.
// It applies no access rules, so UserCode is carried and not used.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Fenlalio.CommonLibrary.Collections;
using GlobalIndex.Services.SearchService.Contracts;

namespace GlobalIndex.Services.SearchService
{
    public class GlobalIndexSearchService : IGlobalIndexSearchService
    {
        // A line an item after the header: the result item's fields, then its market and company code.
        static readonly List<string[]> Items = File.ReadLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "items.tsv"))
            .Skip(1).Select(line => line.Split('\t')).ToList();

        static string[] Words(string text) =>
            Regex.Split((text ?? "").ToLowerInvariant(), @"\W+").Where(word => word != "").ToArray();

        static string Text(string[] item) => item[3] + " " + item[4];

        static bool In(CustomList<string> list, string value) => list == null || list.Count == 0 || list.Contains(value);

        static IEnumerable<string[]> Match(string all, string phrase, string any, string exclude,
            CustomList<string> scope, CustomList<string> markets, string company)
        {
            string[] allWords = Words(all), anyWords = Words(any), excluded = Words(exclude);
            return Items.Where(item =>
            {
                var words = Words(Text(item));
                return allWords.All(words.Contains)
                    && (string.IsNullOrEmpty(phrase) || Text(item).IndexOf(phrase, StringComparison.OrdinalIgnoreCase) >= 0)
                    && (anyWords.Length == 0 || anyWords.Any(words.Contains))
                    && !excluded.Any(words.Contains)
                    && In(scope, item[1]) && In(markets, item[10])
                    && (string.IsNullOrEmpty(company) || company == item[11]);
            });
        }

        public GlobalIndexSearchResultDataContract Search(GlobalIndexSearchParameterDataContract parameter)
        {
            var matches = Match(parameter.AllWords2Search, parameter.ExactPhrase2Search, parameter.OneOrMoreWords2Search,
                parameter.WordsToExclude2Search, parameter.Scope, parameter.Markets, parameter.CompanyCode).ToList();
            var asked = Words(parameter.AllWords2Search + " " + parameter.ExactPhrase2Search + " " + parameter.OneOrMoreWords2Search).Distinct().ToArray();
            var result = new GlobalIndexSearchResultDataContract { TotalResults = matches.Count };
            for (int i = Math.Max(parameter.StartIdx ?? 0, 0); i <= (parameter.EndIdx ?? matches.Count - 1) && i < matches.Count; i++)
            {
                var f = matches[i];
                result.MatchingResults.Add(new GlobalIndexSearchResultItemDataContract
                {
                    NieId = f[0], NieClassName = f[1], Package = f[2], Reference = f[3], Description = f[4], CreationDate = f[5],
                    Type = f[6], State = f[7], SystemId = f[8], UserResponsible = f[9],
                    Score = asked.Count(Words(Text(f)).Contains)
                });
            }
            return result;
        }

        public ManagementGlobalSearchResponseMessage ManagementSearch(ManagementGlobalSearchRequestMessage p_request)
        {
            var ids = Match(p_request.AllWords2Search, p_request.ExactPhrase2Search, p_request.OneOrMoreWords2Search,
                p_request.WordsToExclude2Search, p_request.Scope, null, p_request.CompanyCode).Select(item => item[0]);
            return new ManagementGlobalSearchResponseMessage { Ids = ToList(ids) };
        }

        public ManagementConsoleSearchResponseMessage ManagementConsoleSearch(ManagementConsoleSearchRequestMessage p_request)
        {
            var ids = (p_request.NIEIds ?? new CustomList<long>()).Select(id => id.ToString())
                .Where(id => Items.Any(item => item[0] == id && In(p_request.Scope, item[1])));
            return new ManagementConsoleSearchResponseMessage { Ids = ToList(ids) };
        }

        static CustomList<string> ToList(IEnumerable<string> ids)
        {
            var list = new CustomList<string>();
            list.AddRange(ids);
            return list;
        }
    }
}
