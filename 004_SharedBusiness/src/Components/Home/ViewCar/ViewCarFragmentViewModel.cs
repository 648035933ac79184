/*
 * Base view model for the view-car screen, showing the route addresses and fetching price and
 * promotion details for the active booking. Setting ToAddress or ToAddress2 also toggles its
 * visibility flag. When the add-destination module is enabled in config, the second destination
 * also decides IsVisibleRight and the marker1 icon. CheckPriceAndSaleOffCode requests pricing,
 * writes the response into the active booking, and builds a price view model for the caller's
 * callback. A null response instead opens a retry dialog.
 */
namespace Shared.Business.Components.Home.ViewCar
{
	using Config;
	using Connect;
	using Connect.Constant;
	using Connect.Controller.OrderTrip;
	using Connect.Model;
	using Core.Dialog;
	using Core.Extender;
	using Core.MVVM;
	using Core.Utilities;
	using Home.Main;
	using Models;
	using Search;
	using Storage.Constant;
	using System;
	using System.Threading.Tasks;
	using ViewCar.TcpProcess;

	public class ViewCarFragmentViewModel : MainViewModel
	{
		private Boolean _isVisibleToAddress;
		public Boolean IsVisibleToAddress
		{
			get => _isVisibleToAddress;
			set => SetProperty(ref _isVisibleToAddress, value);
		}

		private String _fromAddress;
		public String FromAddress
		{
			get => _fromAddress;
			set => SetProperty(ref _fromAddress, value);
		}

		private String _toAddress;
		public String ToAddress
		{
			get => _toAddress;
			set
			{
				SetProperty(ref _toAddress, value);
				IsVisibleToAddress = !String.IsNullOrWhiteSpace(value);
			}
		}

		private String _toAddress2;
		public String ToAddress2
		{
			get => _toAddress2;
			set
			{
				SetProperty(ref _toAddress2, value);
				IsVisibleToAddress2 = !String.IsNullOrWhiteSpace(value);
				// _isModuleAddDstAddress is read only once, in the constructor, so config changes
				// made later have no effect here.
				if (_isModuleAddDstAddress)
				{
					IsVisibleRight = !IsVisibleToAddress2;
					// An empty second destination shows the right-side element and clears marker1;
					// a filled one hides it and uses the end marker icon.
					marker1 = IsVisibleRight ? String.Empty : Resources.Images.IcMarkerEnd1;
				}
			}
		}

		private Boolean _isVisibleRight;
		public Boolean IsVisibleRight
		{
			get => _isVisibleRight;
			set => SetProperty(ref _isVisibleRight, value);
		}

		private Boolean _isVisibleRight2;
		public Boolean IsVisibleRight2
		{
			get => _isVisibleRight2;
			set => SetProperty(ref _isVisibleRight2, value);
		}

		private Boolean _isVisibleToAddress2;
		public Boolean IsVisibleToAddress2
		{
			get => _isVisibleToAddress2;
			set => SetProperty(ref _isVisibleToAddress2, value);
		}

		private readonly bool _isModuleAddDstAddress;

		protected String marker1;

		public ViewCarTcpProcess ViewCarTcpProcess => BookingPageViewModel.ViewCarTcpProcess;

		protected ViewCarFragmentViewModel()
		{
			_isModuleAddDstAddress = ConfigParam.GetBoolean("MODULE_ADD_DST_ADDRESS");
		}

		/// <summary>
		/// Opens address search preset with the second destination, using the first destination as
		/// the default. The picked address is written to the booking before the optional action
		/// receives it.
		/// </summary>
		public void SearchToAddress2(Action<BaAddress> action = null)
		{
			PageMap.ShowSearchAddressPage(new SearchAddressPageParams()
			{
				CurrentAddress = ActiveBooked.DstAddress2,
				DefaultAddress = ActiveBooked.DstAddress,
				Source = SourceSearch.To,
				Back = () => PageMap.Back(),
				HandleAddress = (address, textSearch) =>
				{
					ActiveBooked.DstAddress2 = address;
					action?.Invoke(ActiveBooked.DstAddress2);
				},
			});
		}

		protected async Task CheckPriceAndSaleOffCode(PromotionActionType type, Action<ViewCarPriceViewModel> callbackUpdateInfo)
		{
			var response = await BookingUtils.GetPriceAndSaleOffCodeV5(type, ActiveBooked.PromotionStore?.Code);
			if (response == null)
			{
				// Retrying always uses the CheckPriceAndSaleOffCodeAPI type, whatever type was
				// passed in, and recurses, so each further failure opens another dialog.
				// Background taps don't close it, so the user must accept.
				await UnitDialog.Get()
					.SetMessage(Resources.Strings.FeedbackFail)
					.SetCloseWhenBackgroundIsClicked(false)
					.SetAcceptAction(async popup => { await CheckPriceAndSaleOffCode(PromotionActionType.CheckPriceAndSaleOffCodeAPI, callbackUpdateInfo); })
					.Show();
			}
			else
			{
				BookingUtils.UpdateActiveBooked(response);
				CheckPriceAndSaleOffCodeSuccess(response, callbackUpdateInfo);
			}
		}

		private void CheckPriceAndSaleOffCodeSuccess(CheckPriceAndSaleOffCodeResponseV5 response, Action<ViewCarPriceViewModel> callbackUpdateInfo)
		{
			// Only the child price whose car type matches the booked vehicle is used. With no
			// match, the booking keeps only what UpdateActiveBooked already set, and the callback
			// is not called.
			var child = response.ChildPrices?.Find(item => item.CarType == ActiveBooked.VehicleType.VehicleId);
			if (child == null)
				return;

			ActiveBooked.PromotionStore = new PromotionStore(response);
			ActiveBooked.DistanceAb = response.Distance;
			var distance = "0km";

			// Distance is divided by 1000 before formatting, so 2500 becomes 2.5 with "km"
			// appended. Zero or negative values stay "0km".
			if (response.Distance > 0)
			{
				distance = ((float)response.Distance / 1000).FormatDistanceV2() + "km";
			}

			var percent = ActiveBooked.PromotionStore.PercentSale;
			var titlePrice = Resources.Strings.ViewCarEstimatePrice;
			if (ActiveBooked.BookTripType == BookTripType.BookCallAtHome)
			{
				titlePrice = Resources.Strings.ViewCarPrice;
			}
			// Negative prices are clamped to zero before formatting. The price title gets the sale
			// text only when the promotion is valid, and the promotion title shows a percentage
			// such as "(10%)" only when it is above zero.
			var viewCarPriceViewModel = new ViewCarPriceViewModel
			{
				Distance = distance,
				Price = Utils.FormatMoneyByVnd(child.Price < 0 ? 0 : child.Price),
				TotalPrice = Utils.FormatMoneyByVnd(child.DriverPrice < 0 ? 0 : child.DriverPrice),
				PromotionPrice = Utils.FormatMoneyByVnd(ActiveBooked.PromotionStore.MoneySale),
				TitlePrice = ActiveBooked.IsValidPromotion() ? String.Format(titlePrice, Resources.Strings.SalesHasText) : String.Format(titlePrice, String.Empty),
				TitlePromotion = percent > 0 ? String.Format(Resources.Strings.ViewCarPromotion, "(" + percent.ToString() + "%)") : String.Format(Resources.Strings.ViewCarPromotion, String.Empty),
			};

			MapManager.MoveCenterCamera(ActiveBooked.SrcAddress);
			callbackUpdateInfo?.Invoke(viewCarPriceViewModel);
		}
	}
}
