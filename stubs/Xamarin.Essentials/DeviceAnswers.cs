// Stand-in for Xamarin.Essentials: what the text device answers about itself. It is an Android 13
// phone of 1080 x 2340 pixels at density 2.75 on the Internet; the user grants every permission;
// its contacts app waits for the person to pick a number (the device's pick command) or go back;
// it has no torch and no vibrator.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;

namespace Xamarin.Essentials
{
    public enum PermissionStatus
    {
        Granted
    }

    public static class Permissions
    {
        public abstract class BasePermission
        {
        }

        public class Camera : BasePermission
        {
        }

        public class ContactsRead : BasePermission
        {
        }

        public class LocationWhenInUse : BasePermission
        {
        }

        public static Task<PermissionStatus> CheckStatusAsync<TPermission>() where TPermission : BasePermission, new() =>
            Task.FromResult(PermissionStatus.Granted);

        public static Task<PermissionStatus> RequestAsync<TPermission>() where TPermission : BasePermission, new() =>
            Task.FromResult(PermissionStatus.Granted);
    }

    public enum NetworkAccess
    {
        Internet
    }

    public static class Connectivity
    {
        public static NetworkAccess NetworkAccess => NetworkAccess.Internet;
    }

    public readonly struct DisplayInfo
    {
        internal DisplayInfo(double width, double density)
        {
            Width = width;
            Density = density;
        }

        /// <summary>In pixels.</summary>
        public double Width { get; }
        public double Density { get; }
    }

    public static class DeviceDisplay
    {
        public static DisplayInfo MainDisplayInfo => new DisplayInfo(1080, 2.75);
    }

    public static class DeviceInfo
    {
        /// <summary>The Android version.</summary>
        public static Version Version => new Version(13, 0);

        public static DevicePlatform Platform => DevicePlatform.Android;
    }

    public sealed class DevicePlatform
    {
        public static DevicePlatform Android { get; } = new DevicePlatform();
        public static DevicePlatform iOS { get; } = new DevicePlatform();
    }

    public class ContactPhone
    {
        internal ContactPhone(string phoneNumber) => PhoneNumber = phoneNumber;

        public string PhoneNumber { get; }
    }

    public class Contact
    {
        public string DisplayName { get; }
        public List<ContactPhone> Phones { get; } = new List<ContactPhone>();
    }

    public static class Contacts
    {
        static TaskCompletionSource<Contact> _pick;

        /// <summary>Opens the contacts app, which the device prints; the pick comes when the person makes it.</summary>
        public static Task<Contact> PickContactAsync()
        {
            _pick = new TaskCompletionSource<Contact>(TaskCreationOptions.RunContinuationsAsynchronously);
            Platform.Activity.StartActivity(new Intent(Intent.ActionPick, Android.Net.Uri.Parse("content://contacts/people")));
            return _pick.Task;
        }

        /// <summary>In the open contacts app, picks the contact of the number, or goes back (null); false when it is not open.</summary>
        internal static bool Pick(string phoneNumber)
        {
            var pick = Interlocked.Exchange(ref _pick, null);
            pick?.SetResult(phoneNumber == null ? null : new Contact { Phones = { new ContactPhone(phoneNumber) } });
            return pick != null;
        }
    }

    public static class Flashlight
    {
        public static Task TurnOnAsync() => Task.CompletedTask;

        public static Task TurnOffAsync() => Task.CompletedTask;
    }

    public static class Vibration
    {
        public static void Vibrate(TimeSpan duration)
        {
        }
    }
}
