using Shared.Core.Extender;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.Home.ViewCar
{
    /// <summary>
    /// The rider cancels the trip: the driver, the trip's addresses and payment, the reasons from
    /// the server and a typed reason; the chosen reason goes to the caller's callback.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TripCancelPage
    {
        public TripCancelPage(TripCancelPageParam param)
        {
            InitializeComponent();
            BindingContext.CastObject<TripCancelPageViewModel>().UpdateParam(param);
        }

        private void OnReasonTapped(object sender, ItemTappedEventArgs e)
        {
            BindingContext.CastObject<TripCancelPageViewModel>().SelectReasonCommand.Execute(e.Item);
        }
    }
}
