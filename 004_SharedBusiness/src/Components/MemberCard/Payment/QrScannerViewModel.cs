/*
 * Turns a camera QR read into a card-payment lookup and, on success, opens the card page.
 * Construction starts an asynchronous camera-permission check. If permission is granted it builds
 * the scanner view; otherwise it shows a notice and falls back to the device flashlight API. One
 * IsScanned flag gates reads: the scan command sets it, while parse failures, dialog accepts and
 * page appearance clear it, so one read is handled at a time. Each read is parsed from JSON or URI
 * query parameters into DriverQrCodeModel, filtered on IsStaxi, then sent to the payment
 * controller with the session user's phone.
 */
using System;
using Shared.Connect;
using Shared.Connect.ApiCore;
using Shared.Connect.Constant;
using Shared.Connect.Controller.Wallet;
using Shared.Business.Components.General;
using Shared.Business.Resources;
using Shared.Business.Storage;
using Shared.Business.Utilities;
using Shared.Core.Extender;
using Shared.Core.Log;
using Shared.Core.MVVM;
using Shared.Core.Utilities;
using Shared.Core.Dialog;
using ZXing.Net.Mobile.Forms;
using Newtonsoft.Json;

namespace Shared.Business.Components.MemberCard.Payment
{
    /// <summary>
    /// Exposes the scanner view, flashlight state and back/flash commands as bindable properties,
    /// and hands flashlight work to one of two nested handlers chosen by the permission result.
    /// </summary>
    public class QrScannerViewModel : ViewModel
    {
        private ZXingScannerView _zXingScannerView;

        /// <summary>
        /// Stays null until camera permission is granted; the setter raises change notification, so
        /// a view bound to it sees the scanner once it is created.
        /// </summary>
        public ZXingScannerView ZXingScannerView
        {
            get => _zXingScannerView;
            set => SetProperty(ref _zXingScannerView, value);
        }

        public double LeftWidth { set; get; }

        /// <summary>
        /// Assigned once in InitZXingScannerView and null until the permission check finishes.
        /// </summary>
        private FlashlightPermissionCamera _flashlightVm;

        /// <summary>
        /// When true, the scan command drops every incoming read.
        /// </summary>
        private bool IsScanned { set; get; }

        public DelegateCommand LightFlash { get; set; }

        private bool _isFlashLightOn;

        public bool IsFlashLightOn
        {
            get => _isFlashLightOn;
            set => SetProperty(ref _isFlashLightOn, value);
        }

        /// <summary>
        /// Counts rejected non-IsStaxi reads since the last rejection alert; it is reset only when
        /// that alert is shown.
        /// </summary>
        private int _rejectedReadCount;

        public DelegateCommand BackCommand { get; set; }

        public QrScannerViewModel()
        {
            // Worked example: a device width of 400 gives (400 - 300) / 2 = 50.
            LeftWidth = ((Utils.DeviceWidth - 300) / 2);
            LightFlash = new DelegateCommand(LightFlashExecute, 500);
            BackCommand = new DelegateCommand(PageMap.Back,500);
            // Not awaited, so the constructor returns before the permission result is known.
            InitZXingScannerView();
        }

        private async void InitZXingScannerView()
        {
            var r = await PermissionUtils.CheckCameraPermissionV2();
            if (r == Xamarin.Essentials.PermissionStatus.Granted)
            {
                ZXingScannerView = new ZXingScannerView
                {
                    IsAnalyzing = true,
                    IsScanning = true,
                    HorizontalOptions = Xamarin.Forms.LayoutOptions.Fill,
                    VerticalOptions = Xamarin.Forms.LayoutOptions.Fill,
                    ScanResultCommand = new DelegateCommand<object>(obj =>
                    {
                        // Setting the flag before validating drops further frames of the same code
                        // while this read is handled.
                        if (IsScanned) return;
                        IsScanned = true;
                        ValidateSerialCard(obj.ToString());
                    }, 500),
                };
                _flashlightVm = new FlashlightPermissionCamera(this);
            }
            else
            {
                PairDialog.Get()
                    .SetCloseWhenBackgroundIsClicked(false)
                    .SetMessage(Strings.PermissionCameraDisableDesc)
                    .SetAcceptLabel("Button click")
                    .SetAcceptAction(popup =>
                    {
                        // Turns the flashlight off through the no-permission handler, which uses
                        // the device flashlight API because no scanner view exists here.
                        TurnOffFlashlight();
                    })
                    .ShowAsync();
                _flashlightVm = new FlashlightNoPermissionCamera(this);
            }
        }
        public override void OnAppearView()
        {
            // Re-arms scanning whenever the page shows again, including after returning from the
            // card page.
            IsScanned = false;
        }
        public override void OnDisappearView()
        {
            // Stops handling reads while the page is hidden, for example while the card page is on
            // top.
            IsScanned = true;
        }

        /// <summary>
        /// Builds the model from the text. A JSON read is deserialized directly. Any other read is
        /// treated as a URI whose query parameters fill the model.
        /// </summary>
        private void ValidateSerialCard(string text)
        {
            Logger.Debug("QR Scanner = ", text);

            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            DriverQrCodeModel model = null;
            try
            {
                if (text.IsJson())
                {
                    model = JsonConvert.DeserializeObject<DriverQrCodeModel>(text);
                }
                else
                {
                    // Text that is neither JSON nor an absolute URI throws here; the catch leaves
                    // model null and the read is dropped silently.
                    var uri = new Uri(text);
                    var q = System.Web.HttpUtility.ParseQueryString(uri.Query);
                    var bookId = q.Get("BookId");
                    var totalMoney = q.Get("TotalMoney");
                    var tripTime = q.Get("TripTime");
                    var isStaxi = q.Get("IsStaxi");
                    var qrSource = q.Get("QrSource");

                    model = new DriverQrCodeModel
                    {
                        IsStaxi = isStaxi.ParseBool(),
                        BookId = bookId,
                        TotalMoney = Convert.ToDouble(totalMoney),
                        TripTime = (long)Convert.ToDouble(tripTime),
                        QrSource = (QrcodeSourceGenerator)qrSource.ParseInt()
                    };
                }
            }
            catch (Exception ex)
            {
                Logger.Debug("QR Scanner Exception= ", ex.ToString());
            }

            // A failed parse re-arms scanning, so the next code the camera reads is handled.
            if (model == null)
            {
                IsScanned = false;
                return;
            }
            if (!model.IsStaxi)
            {
                // The first ten rejected reads are ignored silently: the flag stays false and the
                // counter goes from 0 to 10. On the eleventh, the flag stays true, the counter
                // resets and an alert is shown, whose accept re-arms scanning.
                IsScanned = _rejectedReadCount >= 10;

                if (_rejectedReadCount < 10)
                {
                    _rejectedReadCount++;
                    return;
                }

                _rejectedReadCount = 0;
                ShowAlert(Strings.CannotScanQrCode);
                return;
            }

            // IsScanned stays true here, so no other read is processed while the payment request
            // runs.
            MediaManager.Current.PlayVibrator(1);
            CheckMemberCard(model);
        }
        /// <summary>
        /// Sends the session phone as both UserName and Mobile, with the booking id and amount from
        /// the QR code.
        /// </summary>
        private async void CheckMemberCard(DriverQrCodeModel model)
        {
            await new QrScannerForPaymentController()
                .IsWaiting()
                .OnSubscribe(new QrScannerForPaymentRequest
                {
                    UserName = SessionStore.User.Phone,
                    Mobile = SessionStore.User.Phone,
                    BookId = model.BookId,
                    TotalMoney = model.TotalMoney
                })
                .OnError((err, response) =>
                {
                    // Uses the server's error message, or a generic fallback; ShowAlert's accept
                    // re-arms scanning.
                    ShowAlert(response.GetErrorMessage(Shared.Core.Resources.Strings.SNotServerInfo));
                })
                .OnResponse(response =>
                 {
                     // On success the card page opens, and scanning resumes only through
                     // OnAppearView when the user comes back. Any other status shows the server
                     // message instead.
                     if (response.Data.Status == CardPaymentStatus.CardPaymentSuccessfully)
                     {
                         ShowAppCard(new AppCardPageParam
                         {
                             TotalMoney = model.TotalMoney,
                             CardPaymentModel = new CardPaymentModel
                             {
                                 BookId = model.BookId,
                                 CreatedTripTime = model.TripTime,
                                 CardId = response.Data.CardId,
                                 ContractId = response.Data.ContractId,
                                 PartnerName = response.Data.PartnerName,
                                 Serial = response.Data.Serial,
                                 ExpireDate = response.Data.ExpireDate,
                                 Money = response.Data.Money,
                                 CurrentMoney = response.Data.CurrentMoney,
                                 Note = response.Data.Note,
                                 Mobile = response.Data.Mobile,
                                 PaidMethod = response.Data.PaidMethod,
                                 Limit = response.Data.Limit,
                                 LimitName = response.Data.LimitName,
                                 IsCardTypeShow = response.Data.IsCardTypeShow
                             },
                             DriverQrCode = model
                         });
                     }
                     else
                         ShowAlert(response.Data.Message);
                 });
        }
        private void ShowAppCard(AppCardPageParam param)
        {
            PageMap.Next(new AppCardPage(param));
        }
        /// <summary>
        /// Background taps are disabled, so scanning resumes through the accept action that clears
        /// IsScanned.
        /// </summary>
        private void ShowAlert(string s)
        {
            UnitDialog.Get()
                .SetCloseWhenBackgroundIsClicked(false)
                .SetMessage(s)
                .SetAcceptAction(popup =>
                {
                    IsScanned = false;
                })
                .ShowAsync();
        }

        private void LightFlashExecute()
        {
            _flashlightVm.LightFlashExecute();
        }

        private void TurnOffFlashlight()
        {
            _flashlightVm.SetFlashLight(false);
        }

        #region Class Override
        /// <summary>
        /// Handler for when permission is granted: the torch is driven through the scanner view,
        /// and IsFlashLightOn mirrors it for binding.
        /// </summary>
        private class FlashlightPermissionCamera : BindableBase
        {
            protected QrScannerViewModel ViewModel { set; get; }

            public FlashlightPermissionCamera(QrScannerViewModel viewModel)
            {
                ViewModel = viewModel;
            }

            public virtual void LightFlashExecute()
            {
                // Toggles from the view's actual torch state, not from IsFlashLightOn.
                SetFlashLight(!ViewModel.ZXingScannerView.IsTorchOn);
            }

            public virtual void SetFlashLight(bool b)
            {
                ViewModel.ZXingScannerView.IsTorchOn = b;
                ViewModel.IsFlashLightOn = b;
            }
        }

        /// <summary>
        /// Handler for when permission is denied: no scanner view exists, so it drives the device
        /// flashlight directly.
        /// </summary>
        private class FlashlightNoPermissionCamera : FlashlightPermissionCamera
        {
            public FlashlightNoPermissionCamera(QrScannerViewModel viewModel) : base(viewModel)
            {
            }

            public override void LightFlashExecute()
            {
                // With no scanner view to query, the bound IsFlashLightOn is the only state to
                // toggle from.
                SetFlashLight(!ViewModel.IsFlashLightOn);
            }

            public override void SetFlashLight(bool b)
            {
                try
                {
                    if (b)
                        Xamarin.Essentials.Flashlight.TurnOnAsync();
                    else
                        Xamarin.Essentials.Flashlight.TurnOffAsync();
                }
                catch (Exception)
                {
                }
                // Updated even when the flashlight call throws, so the bound state follows the
                // request.
                ViewModel.IsFlashLightOn = b;
            }
        }

        #endregion

    }

    /// <summary>
    /// Fields of one QR read. The JSON names match the query parameter names that the URI branch of
    /// ValidateSerialCard reads.
    /// </summary>
    public class DriverQrCodeModel
    {
        [JsonProperty("BookId")]
        public string BookId { set; get; }

        [JsonProperty("TotalMoney")]
        public double TotalMoney { set; get; }

        [JsonProperty("IsStaxi")]
        public bool IsStaxi { set; get; }

        [JsonProperty("TripTime")]
        public long TripTime { set; get; }

        [JsonProperty("QrSource")]
        public QrcodeSourceGenerator QrSource { set; get; }
    }
}
