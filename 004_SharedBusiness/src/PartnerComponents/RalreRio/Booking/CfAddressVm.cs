/*
 * View model for one selectable address in a booking list. It keeps its own Lat, Lng,
 * FormattedAddress and Name beside an AddressWithId Model. Only IsSelected raises change
 * notification, through BindableBase.SetProperty. Both filling constructors derive a display name
 * when the source has none, and ToBaAddress turns the item back into a BaAddress.
 */
using System;
using Shared.Connect.Http;
using Shared.Business.Models;
using Shared.Core.MVVM;
using Xamarin.Forms.GoogleMaps;
using Shared.Connect.Model;

namespace Shared.Business.PartnerComponents.RalreRio.Booking
{
    public class CfAddressVm : BindableBase
    {
        public AddressWithId Model;

        /// <summary>
        /// Recomputed from the float Lat and Lng on each read.
        /// </summary>
        public Position Position
        {
            get
            {
                return new Position(Lat, Lng);
            }
        }
        public float Lat { get; set; }
        public float Lng { get; set; }
        public string FormattedAddress { get; set; }
        public string Name { get; set; }

        public string Icon { get; set; } = "\uF3C5";

        private bool _isSelected;
        public bool IsSelected { get => _isSelected; set => SetProperty(ref _isSelected, value); }
        

        /// <summary>
        /// Either coordinate being exactly zero counts as unset, the same test as
        /// PositionExtender.IsOrigin.
        /// </summary>
        public bool IsOrigin()
        {
            return Lat.Equals(0) || Lng.Equals(0);
        }

        /// <summary>
        /// Starts with an empty Model so ToBaAddress can read it; coordinates stay zero, so
        /// IsOrigin is true.
        /// </summary>
        public CfAddressVm() {
            Model = new AddressWithId();
        }


        /// <summary>
        /// Copies the address into a new Model, so this item does not hold the caller's object. A
        /// blank name with a non-blank formatted address takes the text before the first comma: 12
        /// Le Loi, Q1 gives 12 Le Loi. With no comma, or a comma at index 0, the whole formatted
        /// address is used.
        /// </summary>
        public CfAddressVm(Address address)
        {
            Model = new AddressWithId()
            {
                Lat = address.Lat,
                Lng = address.Lng,
                Name = address.Name,
                FormattedAddress = address.FormattedAddress
            };

            Lat = address.Lat;
            Lng = address.Lng;
            FormattedAddress = address.FormattedAddress;

            if (string.IsNullOrWhiteSpace(address.Name) && !string.IsNullOrWhiteSpace(address.FormattedAddress))
            {
                int index = address.FormattedAddress.IndexOf(',');
                if (index > 0)
                {
                    Name = address.FormattedAddress.Substring(0, index);
                }
                else
                {
                    Name = address.FormattedAddress;
                }
            }
            else
            {
                Name = address.Name;
            }


        }
        /// <summary>
        /// Keeps the passed object itself as Model, so changes through either reference are shared;
        /// the name rule matches the Address constructor.
        /// </summary>
        public CfAddressVm(AddressWithId address)
        {
            Model = address;

            Lat = address.Lat;
            Lng = address.Lng;
            FormattedAddress = address.FormattedAddress;

            if (string.IsNullOrWhiteSpace(address.Name) && !string.IsNullOrWhiteSpace(address.FormattedAddress))
            {
                int index = address.FormattedAddress.IndexOf(',');
                if (index > 0)
                {
                    Name = address.FormattedAddress.Substring(0, index);
                }
                else
                {
                    Name = address.FormattedAddress;
                }
            }
            else
            {
                Name = address.Name;
            }
        }

        /// <summary>
        /// Coordinates come from this item, but name and formatted address come from Model, so a
        /// name derived in a constructor is not carried over.
        /// </summary>
        public BaAddress ToBaAddress()
        {
            return new BaAddress
            {
                Lat = this.Lat,
                Lng = this.Lng,
                FormattedAddress = this.Model.FormattedAddress,
                Name = this.Model.Name,
            };
        }
    }
}
