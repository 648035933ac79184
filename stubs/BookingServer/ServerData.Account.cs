// Part of the booking-server stand-in: the accounts' rules (data/account.json) and the SMS
// gateway, whose messages go to the console and to SentSms, where a person or a test reads them;
// the customers' feedback goes to the console and to Feedbacks.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using Newtonsoft.Json;
using Shared.Connect.Controller;
using Shared.Core.Utilities;

namespace BookingServer
{
    public sealed partial class ServerData
    {
        readonly List<Sms> _sentSms = new List<Sms>();
        AccountRules _accountRules;

        /// <summary>The feedback the customers sent, oldest first.</summary>
        public List<SendFeedbackRequest> Feedbacks { get; } = new List<SendFeedbackRequest>();

        public AccountRules Account => _accountRules ??= JsonConvert.DeserializeObject<AccountRules>(File.ReadAllText(Path.Combine(Folder, "account.json")));

        /// <summary>The SMS the server sent, newest last.</summary>
        public IReadOnlyList<Sms> SentSms
        {
            get
            {
                lock (_sentSms)
                    return _sentSms.ToList();
            }
        }

        /// <summary>The number as the accounts keep it (0 then nine digits), or null when it is no Vietnamese mobile number.</summary>
        public static string AccountPhone(string text)
        {
            var phone = text?.Replace(" ", "").Trim();
            if (!phone.IsVnPhoneNumber())
                return null;
            return phone.StartsWith("0") ? phone : "0" + phone.Substring(phone.StartsWith("+") ? 3 : 2);
        }

        /// <summary>The customer with this phone (any form AccountPhone reads), or null.</summary>
        public Customer CustomerByPhone(string phone)
        {
            phone = AccountPhone(phone);
            lock (Customers)
                return phone == null ? null : Customers.Values.FirstOrDefault(customer => customer.Phone == phone);
        }

        /// <summary>Sends the phone a new code; the codes sent before stop counting.</summary>
        public Sms SendCode(string phone)
        {
            var digits = Account.SmsCodeDigits;
            var code = RandomNumberGenerator.GetInt32((int)Math.Pow(10, digits)).ToString("D" + digits);
            var sms = new Sms
            {
                Phone = phone,
                Code = code,
                Text = string.Format(Account.SmsText, code, Account.SmsCodeSeconds / 60),
                SentAt = DateTime.UtcNow,
                ExpiresAt = DateTime.UtcNow.AddSeconds(Account.SmsCodeSeconds)
            };
            lock (_sentSms)
                _sentSms.Add(sms);
            Console.WriteLine($"SMS to {sms.Phone}: {sms.Text}");
            return sms;
        }

        /// <summary>The code that the phone may still enter: its newest, when unused and not expired; else null.</summary>
        public Sms WaitingCode(string phone)
        {
            lock (_sentSms)
            {
                var last = _sentSms.LastOrDefault(sms => sms.Phone == phone);
                return last != null && !last.IsUsed && DateTime.UtcNow < last.ExpiresAt ? last : null;
            }
        }
    }

    /// <summary>One SMS with a code.</summary>
    public sealed class Sms
    {
        public string Phone { get; set; }
        public string Code { get; set; }
        public string Text { get; set; }
        public DateTime SentAt { get; set; }
        public DateTime ExpiresAt { get; set; }

        /// <summary>Entered right once; a code serves one sign-in.</summary>
        public bool IsUsed { get; set; }
    }

    /// <summary>data/account.json.</summary>
    public sealed class AccountRules
    {
        /// <summary>How long a code counts: the app's default SMS wait (AccountConfig.WaitSmsTime).</summary>
        public int SmsCodeSeconds { get; set; }

        public int SmsCodeDigits { get; set; }

        /// <summary>{0} the code, {1} its minutes.</summary>
        public string SmsText { get; set; }

        /// <summary>Given to a new account when its first code comes back.</summary>
        public int SignUpPoints { get; set; }

        /// <summary>Given to the referrer when an active account names them: at its first code, or later in its profile.</summary>
        public int ReferralPoints { get; set; }

        public BookForOtherRule BookForOther { get; set; }
    }

    /// <summary>Whether a customer may book for another person: the default, and the phones that differ.</summary>
    public sealed class BookForOtherRule
    {
        public bool Enable { get; set; }
        public bool Editable { get; set; }
        public List<BookForOtherPhone> Phones { get; set; }
    }

    public sealed class BookForOtherPhone
    {
        public string Phone { get; set; }
        public bool Enable { get; set; }
        public bool Editable { get; set; }
    }
}
