using Shared.Business.Components.Home.Main;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System;
using System.Linq;
using FFImageLoading.Forms;
using Shared.Business.Components.Home.Book;
using Shared.Business.Components.Home.BookConfirm;
using Shared.Business.Components.Home.Confirm;
using Shared.Business.Form;
using Shared.Business.PartnerComponents.JalbeTor2023.Book;
using Shared.Business.Resources;
using Shared.Business.Storage;
using Shared.Business.Storage.Bo;
using Shared.Business.Storage.Constant;
using Shared.Business.Utilities;
using Shared.Connect.Constant;
using Shared.Connect.Controller.User;
using Shared.Connect.Model;
using Shared.Core.Dependency;
using Shared.Core.Extender;
using Shared.Core.MVVM;
using Shared.Core.Resources;
using Shared.Core.Utilities;
using Shared.Core.Widget;
using Xamarin.Essentials;
using Colors = Shared.Business.Resources.Colors;

namespace Shared.Business.PartnerComponents.AlbeDex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BookingConfirmFragmentAlbeDex : MainGrid
    {
        /// <summary>
        /// Builds the XAML tree only; the view model is created and set up in its own class.
        /// </summary>
        public BookingConfirmFragmentAlbeDex() : base()
        {
            InitializeComponent();
        }

        /// <summary>The booking's start state, as the base confirm step takes it.</summary>
        public BookingConfirmFragmentAlbeDex(BookingFragmentParam param) : this()
        {
            BindingContext.CastObject<BookingConfirmFragmentAlbeDexViewModel>().UpdateParam(param);
        }

        /// <summary>
        /// The company's panel takes its taps, so a tap on it does not reach the map under the
        /// step; the vehicle picker inside it has its own.
        /// </summary>
        private void TapGestureRecognizer_OnTapped(object sender, EventArgs e)
        {
        }
    }
    
    /// <summary>
    /// Confirm-step view model for this partner. The overrides here replace the base address rows,
    /// header parts and price check.
    /// </summary>
    public class BookingConfirmFragmentAlbeDexViewModel : BookingConfirmFragmentViewModel
    {
        public DelegateCommand PaymentMethodCommand { get; set; }
        
        
        private LabelViewModel<int> _utilitiesViewModel;
        public LabelViewModel<int> UtilitiesViewModel
        {
            get => _utilitiesViewModel;
            set => SetProperty(ref _utilitiesViewModel , value);
        }
        private string _companyName;
        public string CompanyName
        {
            get => _companyName;
            set => SetProperty(ref _companyName , value);
        }
        public BookingConfirmFragmentAlbeDexViewModel()
        {
            PaymentMethodCommand = new DelegateCommand(() =>
            {
            },500);
            InitUtilities();
        }

        protected override ConfirmBookingFragmentProperty InitConfirmBookingProperty()
        {
            return new ConfirmBookingFragmentProperty()
            {
                PromotionViewModel = new PromotionViewModel(TappedPromotion),
                CallButton = new LabelViewModel(delegate
                {
                    // When ConfirmBookingProperty is not yet set, the tap does nothing.
                    ConfirmBookingProperty?.CallCompany(NextFragment);
                }, 500),
            };
        }

        public override void InitCenterMarker(bool isMoveMap)
        {
            CenterMarkerViewModel = new PinModelViewModel(this);
        }

        private void TappedPromotion()
        {
            ConfirmBookingProperty?.TappedPromotion(BookingConfirmProcess);
        }

        /// <summary>
        /// Runs without being awaited from SetContent, so the caller cannot see its result or
        /// errors.
        /// </summary>
        private async void CheckPriceAndSaleOffCode()
        {
            // Code is null when no promotion has been chosen.
            var requestObject = BookingUtils.GetCheckPriceAndSaleOffCodeRequestV5(PromotionActionType.Get,ConfirmBookingProperty.PromotionViewModel.Model?.Code);
            var param = new PriceAndSaleOffCodeParam(){
                IsWaitingDialog = true,
                IsChangeAddress = false,
                CallSuccess = isApplicable =>
                {
                    // A rejected code is swapped for an empty store. The view is then refreshed
                    // from that store, so it stops showing the old promotion.
                    if (!isApplicable)
                    {
                        ActiveBooked.PromotionStore = new PromotionStore();
                        ConfirmBookingProperty.PromotionViewModel.Update(ActiveBooked.PromotionStore);
                    }
                }
            };
            await BookingConfirmProcess.CheckPriceAndSaleOffCode(param,requestObject);
        }

        private void InitUtilities()
        {
            UtilitiesViewModel = new LabelViewModel<int>(ShowUtilitiesPage,500){
                TextColor = Colors.JalbeTorColorGray,
            };
        }

        /// <summary>
        /// After a destination is chosen, the price is checked again. The right button is wired but
        /// starts hidden.
        /// </summary>
        protected override AddressLayoutViewModel InitToAddressVm()
        {
            return new AddressLayoutViewModel(delegate
            {
                Property.ShowSearchDstAddress(MapManager,ActiveBooked,async delegate
                {
                    await CheckPriceAndSaleOffCode(PromotionActionType.Get,true);
                });
            })
            {
                RightCommand = new DelegateCommand(delegate
                {
                    Property.TapRightDstAddressExecute(MapManager,ActiveBooked,async delegate
                    {
                        await CheckPriceAndSaleOffCode(PromotionActionType.Get,true);
                    });
                },500),
                IsVisibleRight = false,
                LeftIcon = "\uF3C5",
                RightIcon = "\uF067",
                LeftIconOver = string.Empty,
            };
        }
        
        /// <summary>
        /// Second destination row, hidden at first. Its right button removes the stop and checks
        /// the price again.
        /// </summary>
        protected override AddressLayoutViewModel InitToAddressVm2()
        {
            return new AddressLayoutViewModel(delegate
            {
                Property.ShowSearchDstAddress2(MapManager,ActiveBooked,async delegate
                {
                    await CheckPriceAndSaleOffCode(PromotionActionType.Get,true);
                });
            })
            {
                RightCommand = new DelegateCommand(delegate
                {
                    Property.RemoveDstAddress2Execute(MapManager,ActiveBooked,async delegate
                    {
                        await CheckPriceAndSaleOffCode(PromotionActionType.Get,true);
                    });
                },500),
                IsVisible = false,
            };
        }

        /// <summary>
        /// Base content is built first, because the company and promotion checks below read state
        /// it prepares.
        /// </summary>
        protected override void SetContent()
        {
            base.SetContent();
            // With no companies in the session, Company stays null and the app name is shown
            // instead.
            if (ActiveBooked.Company == null) ActiveBooked.Company = SessionStore.Current.Companies.FirstOrDefault();
            CompanyName = ActiveBooked.Company?.Name ?? AppInfo.Name;
            // Price is checked only when there is a promotion or a distance to price.
            if (ActiveBooked.IsValidPromotion() || ActiveBooked.IsValidDistance())
            {
                CheckPriceAndSaleOffCode();
            }
        }

        /// <summary>
        /// Left empty so no top-right view is added for this partner.
        /// </summary>
        protected override void InitTopRightView()
        {
        }

        /// <summary>
        /// Left empty so no footer is rendered.
        /// </summary>
        protected override void RenderFooterView()
        {
        }

        private async void ShowUtilitiesPage()
        {
            // The keyboard is closed first so it does not stay over the modal.
            NativeHelperService.Current.CloseKeyboard();
            await PageMap.Navigation.PushModalAsync(new BookingUtilitiesModal(new BookingUtilitiesParam
            {
                AcceptNote = s =>
                {
                    // Each accepted note replaces any earlier comment.
                    ActiveBooked.Comment = s;
                },
            }));
        }

        protected override void RightToAddressExecute()
        {
            Property.ClearDstAddress2(ActiveBooked);
            // The second destination is cleared before the base handler runs, so no stale stop is
            // kept.
            base.RightToAddressExecute();
        }
    }
}
