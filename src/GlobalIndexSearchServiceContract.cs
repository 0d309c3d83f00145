/*
 * Declares the WCF contract for a search service and a client proxy for it. The interface declares
 * three operations, the data-contract classes carry their requests and results, and the client
 * class passes each call unchanged to the channel that ClientBase builds from configuration or
 * from a binding and address. A caller fills a parameter or request object, calls Search,
 * ManagementSearch or ManagementConsoleSearch on the client, and gets back a result object
 * deserialized from the reply. The types hold nothing but get/set properties, so the service and
 * every client must share these exact member names and types for messages to match.
 */
using System.ServiceModel;
using System.Runtime.Serialization;
using System;
using System.Collections.Generic;
using Fenlalio.CommonLibrary.Collections;

namespace GlobalIndex.Services.SearchService.Contracts
{

    /// <summary>
    /// Proxy for IGlobalIndexSearchService. As with any ClientBase, each instance owns one channel,
    /// which should be closed after use or aborted once a call has faulted.
    /// </summary>
    public class GlobalIndexSearchServiceClient : ClientBase<IGlobalIndexSearchService>, IGlobalIndexSearchService
    {
        /// <summary>
        /// Uses the one client endpoint for this contract in the application configuration;
        /// ClientBase throws if none, or more than one, is configured.
        /// </summary>
        public GlobalIndexSearchServiceClient()
        {
        }

        /// <summary>
        /// Picks the named endpoint element, for configurations that declare several endpoints for
        /// this contract.
        /// </summary>
        public GlobalIndexSearchServiceClient(string endpointConfigurationName) :
            base(endpointConfigurationName)
        {
        }

        /// <summary>
        /// Takes the binding and behaviors from the named endpoint but replaces its address with
        /// remoteAddress.
        /// </summary>
        public GlobalIndexSearchServiceClient(string endpointConfigurationName, string remoteAddress) :
            base(endpointConfigurationName, remoteAddress)
        {
        }

        public GlobalIndexSearchServiceClient(string endpointConfigurationName, EndpointAddress remoteAddress) :
            base(endpointConfigurationName, remoteAddress)
        {
        }

        /// <summary>
        /// Needs no configuration, since the binding and address are both supplied in code.
        /// </summary>
        public GlobalIndexSearchServiceClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress) :
            base(binding, remoteAddress)
        {
        }

        public GlobalIndexSearchResultDataContract Search(GlobalIndexSearchParameterDataContract parameter)
        {
            // Channel is created on first access and opened on the first call. The call blocks
            // until the reply arrives, and a service fault or transport error comes back as an
            // exception, not a result.
            return Channel.Search(parameter);
        }


        public ManagementGlobalSearchResponseMessage ManagementSearch(ManagementGlobalSearchRequestMessage parameter)
        {
            // Same pass-through as Search, but the response carries only ids, not full result
            // items.
            return Channel.ManagementSearch(parameter);
        }


        public ManagementConsoleSearchResponseMessage ManagementConsoleSearch(ManagementConsoleSearchRequestMessage parameter)
        {
            // Ids go out as numbers and come back as strings, so a caller that needs both forms
            // must parse the returned values.
            return Channel.ManagementConsoleSearch(parameter);
        }

    }


    /// <summary>
    /// One search hit. Each member's wire name is its property name and no Order is set, so the
    /// serializer writes members alphabetically; renaming a property breaks compatibility with the
    /// other side.
    /// </summary>
    [DataContract()]
    public class GlobalIndexSearchResultItemDataContract
    {
        private string _nieId;



        /// <summary>
        /// Public property NieId of type string.
        /// </summary>
        [DataMember()]
        public string NieId
        {
            get
            {
                return _nieId;
            }

            set
            {
                _nieId = value;
            }
        }

        private string _nieClassName;



        /// <summary>
        /// Public property NieClassName of type string.
        /// </summary>
        [DataMember()]
        public string NieClassName
        {
            get
            {
                return _nieClassName;
            }

            set
            {
                _nieClassName = value;
            }
        }

        private string _package;



        /// <summary>
        /// Public property Package of type string.
        /// </summary>
        [DataMember()]
        public string Package
        {
            get
            {
                return _package;
            }

            set
            {
                _package = value;
            }
        }


        /// <summary>
        /// Single-precision value set by the service; the contract fixes no range or scale for it.
        /// </summary>
        private float _score;


        [DataMember()]

        public float Score
        {
            get
            {
                return _score;
            }

            set
            {
                _score = value;
            }
        }




        private string _reference;



        /// <summary>
        /// Public property Reference of type string.
        /// </summary>
        [DataMember()]
        public string Reference
        {
            get
            {
                return _reference;
            }

            set
            {
                _reference = value;
            }
        }

        private string _description;



        /// <summary>
        /// Public property Description of type string.
        /// </summary>
        [DataMember()]
        public string Description
        {
            get
            {
                return _description;
            }

            set
            {
                _description = value;
            }
        }

        /// <summary>
        /// Held as text, so the contract fixes no date format, and callers that parse it must match
        /// what the service writes.
        /// </summary>
        private string _creationDate;



        /// <summary>
        /// Public property CreationDate of type string.
        /// </summary>
        [DataMember()]
        public string CreationDate
        {
            get
            {
                return _creationDate;
            }

            set
            {
                _creationDate = value;
            }
        }

        private string _type;



        /// <summary>
        /// Public property Type of type string.
        /// </summary>
        [DataMember()]
        public string Type
        {
            get
            {
                return _type;
            }

            set
            {
                _type = value;
            }
        }

        private string _state;

        /// <summary>
        /// Public property State of type string.
        /// </summary>
        [DataMember()]
        public string State
        {
            get
            {
                return _state;
            }

            set
            {
                _state = value;
            }
        }

        private string _systemId;

        [DataMember()]

        public string SystemId
        {
            get
            {
                return _systemId;
            }

            set
            {
                _systemId = value;
            }
        }

        private string _userResponsible;

        [DataMember()]

        public string UserResponsible
        {
            get
            {
                return _userResponsible;
            }

            set
            {
                _userResponsible = value;
            }
        }
    }


    /// <summary>
    /// A list of hits plus a total. TotalResults is set apart from MatchingResults, so it can
    /// differ from MatchingResults.Count.
    /// </summary>
    [DataContract()]
    public class GlobalIndexSearchResultDataContract
    {
        int totalResults;
        List<GlobalIndexSearchResultItemDataContract> matchingResults;


        [DataMember()]
        public List<GlobalIndexSearchResultItemDataContract> MatchingResults
        {
            get { return matchingResults; }
            set { matchingResults = value; }
        }

        [DataMember()]
        public int TotalResults
        {
            get { return totalResults; }
            set { totalResults = value; }
        }

        /// <summary>
        /// DataContractSerializer runs no constructors, so this empty list exists only for
        /// instances built in code. A deserialized result holds whatever list the message carried,
        /// which is null if the member was absent.
        /// </summary>
        public GlobalIndexSearchResultDataContract()
            : base()
        {
            matchingResults = new List<GlobalIndexSearchResultItemDataContract>();
        }
    }


    /// <summary>
    /// Input to Search: text criteria, filters, codes and an optional index window. No member is
    /// marked required, so strings and lists left unset arrive as null.
    /// </summary>
    [DataContract()]
    public class GlobalIndexSearchParameterDataContract
    {
        private string allWords2Search;


        /// <summary>
        /// Public property AllWords2Search of type string.
        /// </summary>
        [DataMember()]
        public string AllWords2Search
        {
            get
            {
                return allWords2Search;
            }

            set
            {
                allWords2Search = value;
            }
        }

        private string exactPhrase2Search;

        /// <summary>
        /// Public property ExactPhrase2Search of type string.
        /// </summary>
        [DataMember()]
        public string ExactPhrase2Search
        {
            get
            {
                return exactPhrase2Search;
            }

            set
            {
                exactPhrase2Search = value;
            }
        }

        private string oneOrMoreWords2Search;

        /// <summary>
        /// Public property OneOrMoreWords2Search of type string.
        /// </summary>
        [DataMember()]
        public string OneOrMoreWords2Search
        {
            get
            {
                return oneOrMoreWords2Search;
            }

            set
            {
                oneOrMoreWords2Search = value;
            }
        }

        private string wordsToExclude2Search;

        /// <summary>
        /// Public property WordsToExclude2Search of type string.
        /// </summary>
        [DataMember()]
        public string WordsToExclude2Search
        {
            get
            {
                return wordsToExclude2Search;
            }

            set
            {
                wordsToExclude2Search = value;
            }
        }

        /// <summary>
        /// Markets and Scope serialize through CustomList, so both client and service need the same
        /// Fenlalio collection type to exchange them.
        /// </summary>
        private CustomList<string> markets;

        /// <summary>
        /// Public property Markets of type Fenlalio.CommonLibrary.Collections.CustomList<string>.
        /// </summary>
        [DataMember()]
        public CustomList<string> Markets
        {
            get
            {
                return markets;
            }

            set
            {
                markets = value;
            }
        }

        private CustomList<string> scope;

        /// <summary>
        /// Public property Scope of type Fenlalio.CommonLibrary.Collections.CustomList<string>.
        /// </summary>
        [DataMember()]
        public CustomList<string> Scope
        {
            get
            {
                return scope;
            }

            set
            {
                scope = value;
            }
        }

        /// <summary>
        /// Nullable so a caller can leave either bound out; with default member settings a null is
        /// sent as an explicit nil element rather than as zero.
        /// </summary>
        private int? startIdx;

        /// <summary>
        /// Public property StartIdx of type System.Nullable<int>.
        /// </summary>
        [DataMember()]
        public int? StartIdx
        {
            get
            {
                return startIdx;
            }

            set
            {
                startIdx = value;
            }
        }

        private int? endIdx;

        /// <summary>
        /// Public property EndIdx of type System.Nullable<int>.
        /// </summary>
        [DataMember()]
        public int? EndIdx
        {
            get
            {
                return endIdx;
            }

            set
            {
                endIdx = value;
            }
        }

        private string companyCode;


        /// <summary>
        /// Public property CompanyCode of type string.
        /// </summary>
        [DataMember()]
        public string CompanyCode
        {
            get
            {
                return companyCode;
            }

            set
            {
                companyCode = value;
            }
        }

        /// <summary>
        /// We need UserCode to apply Search Access Rules
        /// </summary>
        [DataMember()]
        public string UserCode
        {
            get
            {
                return _userCode;
            }

            set
            {
                _userCode = value;
            }
        }

        private string _userCode;

    }


	/// <summary>
	/// Input to ManagementSearch. It carries the same text criteria, company code, user code and
	/// scope as the search parameter, but no markets and no index window.
	/// </summary>
	[DataContract]

	public class ManagementGlobalSearchRequestMessage
	{
		#region Fields
		private String _allWords2Search;
		private String _exactPhrase2Search;
		private String _oneOrMoreWords2Search;
		private String _wordsToExclude2Search;
		private String _companyCode;
		private String _userCode;
		private CustomList<String> _scope;
		#endregion

		#region Members

		[DataMember]
		public String AllWords2Search
		{
			get { return _allWords2Search; }
			set { _allWords2Search = value; }
		}

		[DataMember]
		public String ExactPhrase2Search
		{
			get { return _exactPhrase2Search; }
			set { _exactPhrase2Search = value; }
		}

		[DataMember]
		public String OneOrMoreWords2Search
		{
			get { return _oneOrMoreWords2Search; }
			set { _oneOrMoreWords2Search = value; }
		}

		[DataMember]
		public String WordsToExclude2Search
		{
			get { return _wordsToExclude2Search; }
			set { _wordsToExclude2Search = value; }
		}

		[DataMember]
		public String CompanyCode
		{
			get { return _companyCode; }
			set { _companyCode = value; }
		}

		[DataMember]
		public CustomList<string> Scope
		{
			get { return _scope; }
			set { _scope = value; }
		}

		[DataMember()]
		public String UserCode
        {
			get { return _userCode; }
			set { _userCode = value; }
		}

        #endregion

    }

	/// <summary>
	/// Result of ManagementSearch: a list of ids rather than full result items.
	/// </summary>
	public class ManagementGlobalSearchResponseMessage
	{
        #region Fields
        CustomList<String> _ids;
		#endregion

		#region Members
		[DataMember]
		public CustomList<String> Ids
		{
			get { return _ids; }
			set { _ids = value; }
		}
        #endregion

    }

	/// <summary>
	/// Input to ManagementConsoleSearch: a scope list and the numeric ids to look up.
	/// </summary>
	[DataContract]
	public class ManagementConsoleSearchRequestMessage
	{
        #region Fields
        CustomList<String> _scope;
        CustomList<long> _nieIds;
        #endregion

        #region Members
        [DataMember]
        public CustomList<String> Scope
        {
            get { return _scope; }
            set { _scope = value; }
        }

        [DataMember]
        public CustomList<long> NIEIds
        {
            get { return _nieIds; }
            set { _nieIds = value; }
        }
        #endregion

    }

	/// <summary>
	/// Result of ManagementConsoleSearch, shaped the same as ManagementGlobalSearchResponseMessage.
	/// </summary>
	public class ManagementConsoleSearchResponseMessage
	{
        #region Fields
        CustomList<String> _ids;
		#endregion

		#region Members
		[DataMember]
		public CustomList<String> Ids
		{
			get { return _ids; }
			set { _ids = value; }
		}
        #endregion

    }
}

namespace GlobalIndex.Services.SearchService.Contracts
{
    /// <summary>
    /// Both the service and the client proxy build messages from this interface. The operation and
    /// parameter names here, not the ones in the client class, set the wire element names, so
    /// renaming p_request changes the request message.
    /// </summary>
    [ServiceContract()]
    public interface IGlobalIndexSearchService
    {

        [OperationContract]
        GlobalIndexSearchResultDataContract Search(GlobalIndexSearchParameterDataContract parameter);


		[OperationContract()]
		ManagementGlobalSearchResponseMessage ManagementSearch(ManagementGlobalSearchRequestMessage p_request);

        [OperationContract()]
        ManagementConsoleSearchResponseMessage ManagementConsoleSearch(ManagementConsoleSearchRequestMessage p_request);

    }
}
