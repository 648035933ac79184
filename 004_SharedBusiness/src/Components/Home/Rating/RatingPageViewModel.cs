/*
 * The star control's tap sets Rating, and every set recomputes RateType and, unless a note is
 * written, RateInfo. The note editor stores _note and switches the colour and text. SetContent
 * only fills the driver's name and picture from ActiveBooked. Sending, the back button and a
 * successful send all leave through BackExecute.
 */
using Shared.Business.Components.Home.Book;
using Shared.Business.Components.Home.Main;
using Shared.Business.Components.Home.ViewCar.Popups;
using Shared.Business.Models;
using Shared.Business.Resources;
using Shared.Core.Dialog;
using Shared.Core.MVVM;
using Shared.Core.Utilities;
using Shared.Core.Widget;
using Syncfusion.SfRating.XForms;
using Xamarin.Forms;

namespace Shared.Business.Components.Home.Rating
{
    /// <summary>
    /// The rating of the driver after the trip: the stars name the rating and a word to the rider;
    /// the rider may write a note. Sending goes on the trip's channel; leaving goes back to the
    /// booking form, the trip done.
    /// </summary>
    public class RatingPageViewModel : MainViewModel
    {
        private string _driverImage;
        private string _driverName;
        private double _rating;
        private string _rateType;
        /// <summary>
        /// The note's prompt until stars or a note replace it.
        /// </summary>
        private string _rateInfo = Strings.DialogRateContentNote;
        /// <summary>
        /// Gray while no note is written, black once one is.
        /// </summary>
        private Color _ratingColor = Color.Gray;
        /// <summary>
        /// Null until the editor returns; whitespace counts as no note.
        /// </summary>
        private string _note;

        public RatingPageViewModel()
        {
            TappedCommand = new DelegateCommand<object>(TappedExecute);
            RatingDriverCommand = new DelegateCommand(RatingDriverExecute, 500);
            BackCommand = new DelegateCommand(BackExecute, 500);
            SendRatingCommand = new DelegateCommand(SendRatingExecute, 500);
        }

        public DelegateCommand<object> TappedCommand { get; }
        public DelegateCommand RatingDriverCommand { get; }
        public DelegateCommand BackCommand { get; }
        public DelegateCommand SendRatingCommand { get; }

        public string DriverImage
        {
            get => _driverImage;
            set => SetProperty(ref _driverImage, value);
        }

        public string DriverName
        {
            get => _driverName;
            set => SetProperty(ref _driverName, value);
        }

        public double Rating
        {
            get => _rating;
            set
            {
                // UpdateRateType runs on every set, even when SetProperty finds the value
                // unchanged.
                SetProperty(ref _rating, value);
                UpdateRateType();
            }
        }

        public string RateType
        {
            get => _rateType;
            set => SetProperty(ref _rateType, value);
        }

        /// <summary>The rider's note, else what the stars say to the rider, else the note's prompt.</summary>
        public string RateInfo
        {
            get => _rateInfo;
            set => SetProperty(ref _rateInfo, value);
        }

        public Color RatingColor
        {
            get => _ratingColor;
            set => SetProperty(ref _ratingColor, value);
        }

        protected override void SetContent()
        {
            // A trip without driver info leaves the fields empty rather than failing.
            var driver = ActiveBooked.DriverInfo ?? new DriverInfo();
            DriverName = driver.Name;
            // An avatar path that fails the check falls back to the menu user icon.
            DriverImage = Utils.IsValidImagePath(driver.AvatarLink) ? driver.AvatarLink : Resources.Images.IcUserMenu;
        }

        private void TappedExecute(object args)
        {
            // Only the rating control's ValueEventArgs carries a value; other arguments are
            // ignored.
            if (args is ValueEventArgs valueArgs)
                Rating = valueArgs.Value;
        }

        private void UpdateRateType()
        {
            // Math.Round rounds halves to even: 2.5 gives 2, 3.5 gives 4, and 4.4 gives 4, which
            // is RatingGreat.
            var stars = (int)System.Math.Round(_rating);
            switch (stars)
            {
                case 1:
                    RateType = Strings.RatingLow;
                    break;
                case 2:
                    RateType = Strings.RatingModerate;
                    break;
                case 3:
                    RateType = Strings.RatingGood;
                    break;
                case 4:
                    RateType = Strings.RatingGreat;
                    break;
                case 5:
                    RateType = Strings.RatingExcellent;
                    break;
                // Zero or anything outside 1 to 5 clears the label.
                default:
                    RateType = null;
                    break;
            }

            // A written note keeps its text here. Two stars reuse the one-star text, and 0 brings
            // the prompt back.
            if (string.IsNullOrWhiteSpace(_note))
                RateInfo = stars >= 5 ? Strings.Rating5Stars
                    : stars == 4 ? Strings.Rating4Stars
                    : stars == 3 ? Strings.Rating3Stars
                    : stars >= 1 ? Strings.Rating1Stars
                    : Strings.DialogRateContentNote;
        }

        private async void RatingDriverExecute()
        {
            // The editor opens with the current note, so the rider can change it.
            await LfPopupPage.Show(new EditorPopupPage(new EditorPopupParam(Strings.DialogRateContentNote, text =>
            {
                _note = text;
                // Clearing the note restores gray and puts back the text for the stars.
                if (string.IsNullOrWhiteSpace(text))
                {
                    RatingColor = Color.Gray;
                    UpdateRateType();
                }
                else
                {
                    RatingColor = Color.Black;
                    RateInfo = text;
                }
            })
            {
                CurrentText = _note
            }));
        }

        private void SendRatingExecute()
        {
            // The check is on the unrounded value, so 0.6 is refused even though it would round to
            // 1.
            if (Rating < 1)
            {
                Toast.Show(Strings.DialogRateContentNull);
                return;
            }

            var process = BookingPageViewModel.ViewCarTcpProcess;
            // A missing process or a false result shows the failure toast, and the page stays open
            // for another try.
            if (process != null && process.SendRating((int)System.Math.Round(Rating), _note))
            {
                Toast.Show(Strings.DialogRateSendSuccess);
                BackExecute();
            }
            else
                Toast.Show(Strings.DialogRateSendFail);
        }

        private void BackExecute()
        {
            // The trip's channel is closed before the booking form is shown.
            BookingPageViewModel.ViewCarTcpProcess?.Close();
            NextFragment.ShowBookingFragmentOfTrip(BookingFragmentByTrip.BackWithDoneStatus);
        }

        public override bool OnBackButtonPressed()
        {
            // Returning true consumes the system back, so leaving always goes through BackExecute.
            BackExecute();
            return true;
        }
    }
}
