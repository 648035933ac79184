using System;
using Shared.Core.Widget;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.Account
{
    /// <summary>The exchange of bonus points for money; the caller is told the points left (Exchanged).</summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PointToMoneyPage : LfContentPage
    {
        public PointToMoneyPage(Action<int> exchanged)
        {
            InitializeComponent();
            Exchanged = exchanged;
        }

        public Action<int> Exchanged { get; }
    }
}
