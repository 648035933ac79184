using System;

namespace Shared.Business.Resources
{
    public static class ConfigSystem
    {
        /// <summary>The test servers are the "test." sub-domains of a release domain.</summary>
        public static bool IsTestBaWayDomain(string domain)
        {
            return domain.StartsWith("test.", StringComparison.OrdinalIgnoreCase);
        }
    }
}
