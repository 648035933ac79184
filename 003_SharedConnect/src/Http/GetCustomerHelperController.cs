using System.Collections.Generic;
using Shared.Connect.Http.Core;
using Shared.Connect.SerializeByte;

namespace Shared.Connect.Http
{
    /// <summary>The help articles, on the legacy channel: each with its title, picture and web page in Vietnamese and English.</summary>
    public class GetCustomerHelperController : HttpAction<GetCustomerHelperRequest, GetCustomerHelperResponse>
    {
    }

    /// <summary>Asks for every article; the app picks the language.</summary>
    public class GetCustomerHelperRequest
    {
    }

    public class GetCustomerHelperResponse
    {
        [PropertyIndex(Index = 0)]
        public List<HelperNewResponse> Helpers { get; set; }
    }

    public class HelperNewResponse
    {
        [PropertyIndex(Index = 0)] public string TitleVi { get; set; }
        [PropertyIndex(Index = 1)] public string TitleEn { get; set; }
        [PropertyIndex(Index = 2)] public string IconVi { get; set; }
        [PropertyIndex(Index = 3)] public string IconEn { get; set; }
        [PropertyIndex(Index = 4)] public string LinkVi { get; set; }
        [PropertyIndex(Index = 5)] public string LinkEn { get; set; }
    }
}
