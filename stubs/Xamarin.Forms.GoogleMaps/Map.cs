// Stand-in for Xamarin.Forms.GoogleMaps: the map view. It keeps its camera, pins and lines; a move
// by the code or by the user's drag (the device's "map LAT LNG") ends, as on a real map, with
// CameraIdled raised on the main thread with the new camera.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

[assembly: InternalsVisibleTo("AndroidHost")]

namespace Xamarin.Forms.GoogleMaps
{
    public class Map : View
    {
        public IList<Pin> Pins { get; } = new ObservableCollection<Pin>();
        public IList<Polyline> Polylines { get; } = new ObservableCollection<Polyline>();

        public bool MyLocationEnabled { get; set; }

        public CameraPosition CameraPosition { get; private set; } = new CameraPosition(new Position(0, 0), 0);

        public event EventHandler<CameraIdledEventArgs> CameraIdled;
        public event EventHandler<PinClickedEventArgs> PinClicked;

        public void MoveCamera(CameraUpdate cameraUpdate)
        {
            Move(cameraUpdate.Apply(CameraPosition), null);
        }

        /// <summary>Completes when the camera has stopped, after CameraIdled.</summary>
        public Task AnimateCamera(CameraUpdate cameraUpdate)
        {
            var stopped = new TaskCompletionSource<bool>();
            Move(cameraUpdate.Apply(CameraPosition), () => stopped.SetResult(true));
            return stopped.Task;
        }

        /// <summary>The device: the user dragged the map until its centre is on the target.</summary>
        internal void SendCameraMovedByUser(Position target)
        {
            Move(new CameraPosition(target, CameraPosition.Zoom), null);
        }

        /// <summary>
        /// The device: the user tapped the pin. Unless a handler marks it handled, the map does what
        /// Google Maps does by default and centres the camera on the pin.
        /// </summary>
        internal void SendPinClicked(Pin pin)
        {
            var args = new PinClickedEventArgs(pin);
            PinClicked?.Invoke(this, args);
            if (!args.Handled)
                MoveCamera(CameraUpdateFactory.NewPosition(pin.Position));
        }

        void Move(CameraPosition position, Action stopped)
        {
            CameraPosition = position;
            Device.BeginInvokeOnMainThread(() =>
            {
                CameraIdled?.Invoke(this, new CameraIdledEventArgs(position));
                stopped?.Invoke();
            });
        }
    }

    public sealed class CameraIdledEventArgs : EventArgs
    {
        internal CameraIdledEventArgs(CameraPosition position)
        {
            Position = position;
        }

        public CameraPosition Position { get; }
    }

    public sealed class PinClickedEventArgs : EventArgs
    {
        internal PinClickedEventArgs(Pin pin)
        {
            Pin = pin;
        }

        public Pin Pin { get; }

        /// <summary>Set by a handler to keep the map's default behaviour from running.</summary>
        public bool Handled { get; set; }
    }
}
