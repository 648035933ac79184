/*
 * Decides which view the home page shows at each booking step: booking form, booking confirmation,
 * confirm screen, waiting for a driver, driver info and rating. It holds the page view model and a
 * NextRoute object. Confirm and view-car steps are delegated to NextRoute, so swapping in a
 * delivery route changes those screens without changing callers. Most members are virtual so a
 * subclass can replace single steps. Booking state lives in SessionStore.ActiveBooked, which these
 * methods reset at different points of the flow.
 */
using System.Collections.Generic;
using Shared.Business.Components.Home.Book;
using Shared.Business.Components.Home.BookConfirm;
using Shared.Business.Components.Home.Confirm;
using Shared.Business.Components.Home.Rating;
using Shared.Business.Components.Home.ViewCar;
using Shared.Business.Components.Home.ViewCar.TcpProcess;
using Shared.Business.Config;
using Shared.Business.Storage;
using Shared.Business.Storage.Bo;
using Shared.Business.Storage.Constant;
using Shared.Business.Storage.Dao;
using Shared.Core.Binary;
using Shared.Core.MVVM;
using Xamarin.Forms;

namespace Shared.Business.Components.Home.Main
{
    public class NextFragment
    {
        protected IPageViewModel IPageViewModel { get; set; }
        public NextRoute NextRoute { get; protected set; }

        /// <summary>
        /// SetTaxiRoute is virtual and runs from this constructor, so an override in a subclass
        /// runs before that subclass's constructor body and cannot rely on fields that body sets.
        /// </summary>
        public NextFragment(IPageViewModel pageViewModel)
        {
            IPageViewModel = pageViewModel;
            SetTaxiRoute(pageViewModel: pageViewModel);
        }

        public virtual void SetTaxiRoute(IPageViewModel pageViewModel)
        {
            // Constructing a NextRoute also replaces SessionStore.ActiveBooked.Resource, so
            // setting the taxi route resets the trip texts.
            NextRoute = new NextRoute(pageViewModel: pageViewModel);
        }

        public void SetDeliveryRoute(IPageViewModel pageViewModel)
        {
            NextRoute = new Shared.Business.Components.Branch.Delivery.NextRouteDelivery(pageViewModel: pageViewModel);
        }

        public virtual void ShowBookingFragment(BookingFragmentParam param)
        {
            // A null parameter is treated as a fresh booking in the Start state.
            if (param == null)
            {
                param = new BookingFragmentParam(state: BookingFragmentByTrip.Start);
            }

            // With IsBookNow set, delivery routes first record ConfirmOrder under
            // FragmentBookingView in ParameterStore and then get the booking form, while other
            // routes go straight to the booking confirmation view. The BackFromViewCar check below
            // applies only when IsBookNow is off.
            if (ConfigParam.AppStyleConfig.IsBookNow)
            {
                if (RouteUtils.IsDelivery)
                {
                    ParameterStore.Set<FragmentMap>(key: ParameterStoreKey.FragmentBookingView,
                                                    value: FragmentMap.ConfirmOrder);
                    IPageViewModel.ShowView(view: new BookingFragment(param: param));
                }
                else
                {
                    ShowBookingConfirmFragment(param: param);
                }
            }
            else
            {
                // Returning from the view-car step skips the booking form and reopens the confirm
                // screen with no confirm parameter.
                if (param.State.IsFlag(state: BookingFragmentByTrip.BackFromViewCar))
                {
                    ShowConfirmFragment();
                }
                else
                {
                    IPageViewModel.ShowView(view: new BookingFragment(param: param));
                }
            }
        }

        protected virtual void ShowBookingConfirmFragment(BookingFragmentParam param)
        {
            IPageViewModel.ShowView(view: new BookingConfirmFragment(param: param));
        }

        public virtual void ShowBookingFragmentOfTrip(BookingFragmentByTrip type)
        {
            // BackWithDoneStatus selects the finished-booking reset and any other state selects
            // the taxi reset. In both cases the stored booking history is cleared before
            // navigating.
            if (type.IsFlag(state: BookingFragmentByTrip.BackWithDoneStatus))
            {
                SessionStore.ActiveBooked.ResetWhenFinishBooking();
            }
            else
            {
                SessionStore.ActiveBooked.ResetBookingTaxi();
            }

            BookedHistoryDao.DeleteAll(); // Clear action
            // Control passes to the dashboard only when the theme is a dashboard and the
            // BackToDashboard flag is set; otherwise the booking form is shown with the given
            // state as its parameter.
            if (AppThemeConfigUtils.IsDashboard
                && type.IsFlag(state: BookingFragmentByTrip.BackToDashboard))
            {
                BookingUtils.OnBackButtonPressedToDashboard(value: SessionStore.ActiveBooked);
            }
            else
            {
                ShowBookingFragment(param: new BookingFragmentParam(state: type));
            }
        }

        public virtual void ShowConfirmFragment(ConfirmFragmentParam param = null)
        {
            NextRoute.ShowConfirmFragment(param: param);
        }

        public virtual void ShowConfirmFragment(BookingFragmentParam bookingFragmentParam,
                                                ConfirmFragmentParam param = null)
        {
            ShowConfirmFragment(param: param);
        }

        public void ShowViewCarFragment(BookingPageViewModel bookingPageViewModel)
        {
            // The header is hidden before each view-car, driver-info and rating view is shown.
            IPageViewModel.Header.SetHideHeader();
            NextRoute.ShowViewCarFragment();
        }

        public void ShowViewCarFragmentByRetry(BookingPageViewModel bookingPageViewModel)
        {
            bookingPageViewModel.ViewCarTcpProcess = null; //Create new tcp process
            IPageViewModel.Header.SetHideHeader();
            NextRoute.ShowViewCarFragment();
        }

        public void ShowViewCarDriverInfoFragment()
        {
            IPageViewModel.Header.SetHideHeader();
            NextRoute.ShowViewCarDriverInfoFragment();
        }

        public virtual void ShowBookingRating()
        {
            IPageViewModel.Header.SetHideHeader();
            IPageViewModel.ShowView(view: new RatingPage());
        }

        public virtual List<Company> CompaniesByActiveRoute()
        {
            return SessionStore.Current.Companies;
        }

        public virtual List<Company> CompaniesByPromotion()
        {
            // Always a one-element list; if the active booking has no company, that single element
            // is null.
            return new List<Company>(collection: new[] {SessionStore.ActiveBooked.Company});
        }

        public virtual ViewCarTcpProcess CreateViewCarTcpProcess(BookingPageViewModel model)
        {
            return new ViewCarTcpProcess(controller: model);
        }

        public virtual View BookingTopRightView => null;

        public virtual View CreateBookingButtonView(LabelLabelViewModel<string, string, View> viewModel)
        {
            View bookView;
            // IsBookingRectangle picks between two button types. Both bind Text and Command by
            // path, so the view model passed in must expose properties with those names.
            if (SessionStore.Option.IsBookingRectangle)
            {
                bookView = new BookingButtonRectangle();
                bookView.SetBinding(targetProperty: BookingButtonRectangle.TextProperty,
                                    binding: new Binding(path: "Text"));
                bookView.SetBinding(targetProperty: BookingButtonRectangle.CommandProperty,
                                    binding: new Binding(path: "Command"));
            }
            else
            {
                bookView = new BookingButtonView();
                bookView.SetBinding(targetProperty: BookingButtonView.TextProperty,
                                    binding: new Binding(path: "Text"));
                bookView.SetBinding(targetProperty: BookingButtonView.CommandProperty,
                                    binding: new Binding(path: "Command"));
            }

            // The bindings set above resolve against viewModel once it becomes the binding
            // context.
            bookView.BindingContext = viewModel;
            return bookView;
        }

        /// <summary>
        /// Read from the confirm configuration on every access, not cached; the same holds for
        /// IsCheckOffTime.
        /// </summary>
        public bool IsUseWallet => ConfigParam.GetConfirmConfig().IsWallet;

        public bool IsCheckOffTime => ConfigParam.GetConfirmConfig().IsCheckOffTime;

        /// <summary>
        /// Other user, promotion and comment are cleared on both paths. With BackToDashboard, both
        /// destination addresses are cleared and the page is popped; otherwise the vehicle price is
        /// cleared and the booking form reopens in the BackFormConfirm state. param must not be
        /// null, and true is returned either way.
        /// </summary>
        public virtual bool OnBackPressedConfirmFragment(ActiveBookedStore activeBooked, ConfirmFragmentParam param)
        {
            activeBooked.ResetOtherUser();
            activeBooked.ResetPromotion();
            activeBooked.ResetComment();
            if (param.BackToDashboard)
            {
                activeBooked.ResetDstAddress();
                activeBooked.ResetDstAddress2();
                PageMap.Back();
            }
            else
            {
                activeBooked.ResetVehiclePrice();
                ShowBookingFragment(param: new BookingFragmentParam(state: BookingFragmentByTrip.BackFormConfirm));
            }

            return true;
        }
    }
}
