/*
 * Wraps one saved AddressHistory record as a list row: the constructor copies the record's name,
 * picks the line to display, and looks up the icon and star colour from the record's type. The
 * parameterless constructor leaves Model null, which is the empty state RemoveAddress checks for.
 * The three commands are settable properties that whoever builds the row assigns.
 */
using System.Collections.Generic;
using Shared.Business.Config;
using Shared.Business.Resources;
using Shared.Business.Storage.Bo;
using Shared.Core.Dialog;
using Shared.Core.MVVM;
using Shared.Core.Constant;
using Shared.Core.Extender;
using Shared.Data.RealmEntity;
using Xamarin.Forms;
using Colors = Shared.Business.Resources.Colors;

namespace Shared.Business.Components.Search
{
    public class AddressHistoryViewModel : LabelViewModel<string, AddressHistory>
    {
        private string _addressDisplay;
        private string _icon;

        /// <summary>
        /// Icon string for each address type. It is shared by all instances and read once per row
        /// in the model constructor.
        /// </summary>
        private static Dictionary<AddressHistoryType,string> iconDictionary = new Dictionary<AddressHistoryType, string>()
        {
            {AddressHistoryType.Funny, "\uF005"},
            {AddressHistoryType.History, "\uF1DA"},
            {AddressHistoryType.Marker, "\uF549"},
            {AddressHistoryType.Company, "\uF0B1"},
            {AddressHistoryType.Home, "\uF015"}
        };
        
        public string AddressDisplay
        {
            get => _addressDisplay;
            set => SetProperty(ref _addressDisplay, value);
        }
        
        public string Icon
        {
            get => _icon;
            set => SetProperty(ref _icon, value);
        }

        private Color _starColor;

        public Color StarColor
        {
            get => _starColor;
            set => SetProperty(ref _starColor, value);
        }

        public AddressHistoryType AddressType { get; set; }

        public DelegateCommand AddCommand { get; set; }

        public DelegateCommand EditCommand { get; set; }

        public DelegateCommand RemoveCommand { get; set; }

        /// <summary>
        /// Builds a row with no Model, so a later RemoveAddress call shows the toast instead of
        /// clearing anything.
        /// </summary>
        public AddressHistoryViewModel() : base(null, 500)
        {
        }

        public AddressHistoryViewModel(AddressHistory model) : base(null, 500)
        {
            Model = model;
            Text = model.GetAddressName();
            // AddressName is shown only when the GET_BY_ADDRESS_NAME flag is on and the name is
            // not blank. With the flag on and AddressName "   ", the row falls back to
            // FormatAddress.
            AddressDisplay = ConfigParam.GetBoolean("GET_BY_ADDRESS_NAME") && !string.IsNullOrWhiteSpace(model.AddressName) ? model.AddressName : model.FormatAddress;
            Icon = iconDictionary.TryGet(model.AddressType);
            AddressType = model.AddressType;
            // Starred addresses (History, the kind the search page's star sets) get the yellow
            // star; all others are white.
            StarColor = model.AddressType == AddressHistoryType.History ? Colors.ColorYellowMain : Color.White;
        }
        
        /// <summary>
        /// Clears only this row's Model and display text and leaves Text, Icon and StarColor as
        /// they were. Storage is not touched here. On a row with no Model, alertEmpty is shown as a
        /// short toast instead.
        /// </summary>
        public void RemoveAddress(string alertEmpty)
        {
            if (Model == null)
            {
                Toast.Show(alertEmpty,ToastDuration.Short);
            }
            else
            {
                Model = null;
                AddressDisplay = Strings.SearchAddAddress;
            }
        }
    }
}
