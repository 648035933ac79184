using Shared.Core.Widget;

namespace Shared.Business.Config
{
    public static class AppThemeConfigUtils
    {
        /// <summary>The server's style puts the dashboard tabs at the root instead of the booking page.</summary>
        public static bool IsDashboard => ConfigParam.AppStyleConfig.Style == ThemeConfig.Dashboard;
    }
}
