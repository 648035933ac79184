using System;
using System.IO;
using System.Text.RegularExpressions;
using AndroidHost;
using Xamarin.Forms;

namespace PrideZo.Tests
{
    /// <summary>
    /// A person using the device: starts the app, reads the screen and acts on what it shows.
    /// </summary>
    sealed class Phone
    {
        readonly AndroidDevice _device;

        /// <summary>Starts the app; a phone given the folder of another keeps that phone's files (a restart).</summary>
        public Phone(string dataFolder = null)
        {
            DataFolder = dataFolder ?? Directory.CreateTempSubdirectory("pridezo-").FullName;
            _device = new AndroidDevice(DataFolder);
            Screen = _device.Launch();
        }

        /// <summary>
        /// A phone whose app holds the customer's login, started again so that it opens on the
        /// booking home, its news popup closed; the customer is one the booking server knows. Given
        /// a data folder, the customer signs in on that phone.
        /// </summary>
        public static Phone SignedIn(string name = "Lan", string dataFolder = null)
        {
            var id = Guid.NewGuid().ToString("N");
            var number = "09" + new Random().Next(10000000, 99999999);
            ThisMachine.BookingServer.Data.Customers[id] = new BookingServer.Customer { Id = id, Phone = number, Name = name, IsActive = true };
            var first = new Phone(dataFolder);
            // Stored once the first start is on sign-in, so that start does not go on to a booking home of its own.
            first.WaitFor("SignInPageOfG7");
            first.OnMainThread(() => Shared.Business.Storage.Dao.UserDao.Insert(new Shared.Business.Storage.Bo.User { Id = id, Phone = number, Name = name }));
            var phone = new Phone(first.DataFolder);
            phone.CloseNews();
            phone.WaitFor("BookingPageOfG7");
            return phone;
        }

        /// <summary>The app's private folder on this phone.</summary>
        public string DataFolder { get; }

        /// <summary>What the device showed after the last command.</summary>
        public string Screen { get; private set; }

        public string Do(string command) => Screen = _device.Execute(command);

        /// <summary>Taps the item whose line on the screen holds the text.</summary>
        public string Tap(string text) => Do($"tap {IndexOf(text)}");

        public string Type(string field, string text) => Do($"type {IndexOf(field)} {text}");

        /// <summary>Runs code of the app's own on its main thread, as a platform callback would.</summary>
        public string OnMainThread(Action action)
        {
            Device.BeginInvokeOnMainThread(action);
            return Do("screen");
        }

        /// <summary>Closes the newest news, which the booking home shows once after the app's start.</summary>
        public string CloseNews()
        {
            WaitFor("== NewsPopup");
            return Tap(Shared.Business.Resources.Strings.BtnCancel.ToUpper());
        }

        /// <summary>Looks at the screen again until it holds the text.</summary>
        public string WaitFor(string text, double seconds = 10)
        {
            for (var waited = 0.0; !Screen.Contains(text) && waited < seconds; waited += 0.2)
                Do("wait 0.2");
            Xunit.Assert.Contains(text, Screen);
            return Screen;
        }

        /// <summary>Lets time pass on the phone until the condition holds.</summary>
        public void WaitUntil(Func<bool> condition, double seconds = 10)
        {
            for (var waited = 0.0; !condition() && waited < seconds; waited += 0.2)
                Do("wait 0.2");
            Xunit.Assert.True(condition(), "the phone never got there:\n" + Screen);
        }

        int IndexOf(string text)
        {
            foreach (Match line in Regex.Matches(Screen, @"^\[(\d+)\] (.*)$", RegexOptions.Multiline))
                if (line.Groups[2].Value.Contains(text))
                    return int.Parse(line.Groups[1].Value);
            throw new InvalidOperationException($"\"{text}\" is not on the screen:\n{Screen}");
        }
    }
}
