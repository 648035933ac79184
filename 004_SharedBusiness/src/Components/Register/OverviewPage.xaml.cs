using System;
using System.Collections.Generic;
using Shared.Core.Widget;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.Register
{
    /// <summary>The overview shown once after sign-in: the edition's slides, then the permission screen.</summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OverviewPage : LfContentPage
    {
        public OverviewPage()
        {
            InitializeComponent();
            BindingContext = PageMap.NavigationNextPage.GetOverviewItemDefault() ?? new List<OverviewItem>();
        }

        private void OnNextClicked(object sender, EventArgs e)
        {
            PageMap.ShowPermissionPage();
        }
    }
}
