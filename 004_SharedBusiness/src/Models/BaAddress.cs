/*
 * Address model extended with place metadata, a map polyline and a custom name. It also holds a
 * private five-slot array of address parts, indexed by the Number to Province constants, which
 * ToString, GetShortAddress and GetCustomAddress join into display strings. AddNumber fills slot
 * 0, and ToString also overwrites FormattedAddress with the text it builds. Constructors copy
 * coordinates and text from an AddressHistory or a connect-layer Address, and Clone gives a
 * shallow copy.
 */
using Newtonsoft.Json;
using Rg.Plugins.Popup.Pages;
using Shared.Business.Config;
using Shared.Business.Storage.Bo;
using Shared.Connect;
using Shared.Connect.Model;
using Shared.Core;
using System;
using Xamarin.Forms;
using Xamarin.Forms.GoogleMaps;

namespace Shared.Business.Models
{
    public class BaAddress : Address, ICloneable
    {

        /// <summary>
        /// Slot indexes into Fields; the string builders walk or pick slots by these values.
        /// </summary>
        private const int Number = 0;
        private const int Road = 1;
        private const int Commue = 2;
        private const int District = 3;
        private const int Province = 4;

        public string KindName { get; set; }
        public string PlaceId { get; set; }

        [JsonIgnore]
        public Polyline Polyline { get; set; }

        public string AutoCompleteAddress { get; set; }
        public string PlaceAddress { get; set; }
        public string CustomName { get; set; }

        /// <summary>
        /// Always five entries, one per slot constant; entries start null, and the builders treat
        /// null and empty alike as absent.
        /// </summary>
        [JsonIgnore]
        private string[] Fields = new string[5];

        public BaAddress()
        {

        }

        /// <summary>
        /// Copies coordinates, formatted text, name and custom name from a stored history entry;
        /// KindName, PlaceId and the slots stay unset.
        /// </summary>
        public BaAddress(Shared.Business.Storage.Bo.AddressHistory addressHistory)
        {
            Lat = addressHistory.AddressLatitude;
            Lng = addressHistory.AddressLongitude;
            FormattedAddress = addressHistory.FormatAddress;
            Name = addressHistory.AddressName;
            CustomName = addressHistory.CustomName;
        }

        /// <summary>
        /// Copies only coordinates, formatted text and name, so CustomName stays null and
        /// GetCustomName falls back to Name.
        /// </summary>
        public BaAddress(Shared.Connect.Model.Address address)
        {
            Lat = address.Lat;
            Lng = address.Lng;
            FormattedAddress = address.FormattedAddress;
            Name = address.Name;
        }

        /// <summary>
        /// Built anew from Lat and Lng on every read and kept out of JSON.
        /// </summary>
        [JsonIgnore]
        public Position Position
        {
            get
            {
                return new Position(Lat, Lng);
            }
        }

        /// <summary>
        /// Zero stores an empty string, which the builders then skip; 12 stores the prefixed text
        /// for 12.
        /// </summary>
        private void AddNumber(int number)
        {
            if (number != 0)
            {
                Fields[Number] = $"Số {number}";
            }
            else
            {
                Fields[Number] = "";
            }
        }


        /// <summary>
        /// Joins the non-empty slots in slot order, adding ", " after each one except slot 4. It
        /// writes the running text into FormattedAddress on every pass, so afterwards
        /// FormattedAddress equals the result, and all-empty slots leave it empty. Example: slots
        /// Số 12, Le Loi, empty, Q1, HCM give Số 12, Le Loi, Q1, HCM.
        /// </summary>
        public override string ToString()
        {
            string result = "";
            string resultAddress = "";
            string item;
            int fieldsLength = Fields.Length;
            for (int i = 0; i < fieldsLength; i++)
            {
                item = Fields[i];
                if (!string.IsNullOrEmpty(item))
                {
                    resultAddress += item;

                    if (i != fieldsLength - 1)
                    {
                        resultAddress += ", ";
                    }
                }

                FormattedAddress = resultAddress;


            }

            return FormattedAddress;
        }

        /// <summary>
        /// Shallow copy: the clone shares the same Fields array and Polyline as the original, so
        /// writing a slot in one shows in the other.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        /// <summary>
        /// Takes the first two non-empty slots joined by ", " and stops; slots empty, Le Loi, P5,
        /// Q1, empty give Le Loi, P5. When only one slot is set, the separator after it is still
        /// added.
        /// </summary>
        public string GetShortAddress()
        {
            string result = "";
            int count = 0;

            int fieldsLength = Fields.Length;
            for (int i = 0; i < fieldsLength; i++)
            {
                string item = Fields[i];
                if (!string.IsNullOrEmpty(item))
                {
                    result += item;
                    count++;
                    if (count != 2)
                    {
                        result += ", ";
                    }
                }
                if (count == 2) break;
            }
            return result;
        }

        /// <summary>
        /// Picks slots by which leading part is set: with a number, it uses number, road and
        /// district; otherwise with a road, it uses road, commune and district. Otherwise it
        /// returns commune and district joined by a literal ", ", even when either is empty.
        /// Example: road Le Loi, commune P5, district Q1 give Le Loi, P5, Q1.
        /// </summary>
        public string GetCustomAddress()
        {
            string result = "";

            string[] strings = new string[2] { Fields[Commue], Fields[District] };
            if (!string.IsNullOrEmpty(Fields[Number]))
            {
                string[] address = new string[3] { Fields[Number], Fields[Road], Fields[District] };
                result = AppendAddress(address);
            }
            else if (!string.IsNullOrEmpty(Fields[Road]))
            {
                string[] address = new string[3] { Fields[Road], Fields[Commue], Fields[District] };
                result = AppendAddress(address);
            }
            else
            {
                result += strings[0];
                result += ", ";
                result += strings[1];
            }

            return result;
        }

        /// <summary>
        /// Joins non-empty entries with ", " and leaves the separator off only after the third kept
        /// entry, so fewer than three kept entries end in ", ".
        /// </summary>
        private string AppendAddress(string[] str)
        {
            string address = "";
            int count = 0;
            string item = "";

            for (int i = 0; i < str.Length; i++)
            {
                item = str[i];
                if (!string.IsNullOrEmpty(item))
                {
                    address += item;
                    count++;
                    if (count != 3)
                    {
                        address += ", ";
                    }
                }
            }

            return address;
        }



        /// <summary>
        /// A null, empty or formatted-address-equal name yields an empty string, so only a distinct
        /// place name is returned.
        /// </summary>
        public string GetOriginalName()
        {
            if (string.IsNullOrEmpty(Name) || Name.Equals(this.FormattedAddress))
                return string.Empty;
            return Name;
        }

        /// <summary>
        /// CustomName wins when non-empty; otherwise Name is returned as it is, possibly null.
        /// </summary>
        public string GetCustomName()
        {
            if (!string.IsNullOrEmpty(CustomName))
                return CustomName;
            return Name;
        }


    }
}
