using System;
using System.Text.RegularExpressions;

namespace Shared.Core.Utilities
{
    public static class PhoneNumberUtils
    {
        /// <summary>
        /// A Vietnamese mobile number: 0, 84 or +84, then a 3, 5, 7, 8 or 9 network prefix and
        /// eight more digits, e.g. 0912345678 or +84912345678.
        /// </summary>
        private static readonly Regex VnPhonePattern = new Regex(@"^(0|\+?84)[35789]\d{8}$");

        public static bool IsVnPhoneNumber(this string phoneNumber)
        {
            return phoneNumber != null && VnPhonePattern.IsMatch(phoneNumber);
        }

        public static PhoneNumberError IsValid(string phoneNumber)
        {
            if (string.IsNullOrWhiteSpace(phoneNumber))
            {
                return PhoneNumberError.Empty;
            }

            return phoneNumber.IsVnPhoneNumber() ? PhoneNumberError.NoError : PhoneNumberError.WrongFormat;
        }

        /// <summary>Reports the error, if any, to onError and returns whether the number is valid.</summary>
        public static bool IsValid(string phoneNumber, Action<PhoneNumberError> onError)
        {
            var error = IsValid(phoneNumber);
            if (error == PhoneNumberError.NoError)
            {
                return true;
            }

            onError(error);
            return false;
        }
    }
}
