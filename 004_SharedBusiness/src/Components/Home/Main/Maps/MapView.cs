/*
 * Adds a start camera and a pin-tap callback to the Google Maps control, both settable by binding.
 * A change to either InitialPosition or InitialZoom moves the camera straight away using both
 * current values, so binding both runs two moves, and the first uses whichever value is still at
 * its default. The constructor builds the one MapManager tied to this map and passes each
 * PinClicked on to the OnPinClicked action.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.GoogleMaps;

namespace Shared.Business.Components.Home.Main.Maps
{
    /// <summary>
    /// The app's map: it opens on InitialPosition at InitialZoom, hands pin taps to OnPinClicked,
    /// and is driven through its MapManager.
    /// </summary>
    public class MapView : Map
    {
        /// <summary>
        /// The change callback reads InitialZoom as it stands; until it is set the move uses its
        /// default zoom of 0.
        /// </summary>
        public static readonly BindableProperty InitialPositionProperty = BindableProperty.Create(
            nameof(InitialPosition), typeof(Position), typeof(MapView), default(Position),
            propertyChanged: (bindable, oldValue, newValue) => ((MapView)bindable).MoveToInitialCamera());

        public static readonly BindableProperty InitialZoomProperty = BindableProperty.Create(
            nameof(InitialZoom), typeof(double), typeof(MapView), 0d,
            propertyChanged: (bindable, oldValue, newValue) => ((MapView)bindable).MoveToInitialCamera());

        /// <summary>
        /// No default and no change callback: the action is only read when a pin is tapped.
        /// </summary>
        public static readonly BindableProperty OnPinClickedProperty = BindableProperty.Create(
            nameof(OnPinClicked), typeof(Action<object, PinClickedEventArgs>), typeof(MapView));

        public MapView()
        {
            // Created in the constructor, so the manager exists before any binding or step uses
            // it.
            MapManager = new MapManager(this);
            // OnPinClicked is read at each tap, so an action bound later still gets taps; while it
            // is null, a tap is dropped.
            PinClicked += (sender, args) => OnPinClicked?.Invoke(sender, args);
        }

        public MapManager MapManager { get; }

        public Position InitialPosition
        {
            get => (Position)GetValue(InitialPositionProperty);
            set => SetValue(InitialPositionProperty, value);
        }

        public double InitialZoom
        {
            get => (double)GetValue(InitialZoomProperty);
            set => SetValue(InitialZoomProperty, value);
        }

        public Action<object, PinClickedEventArgs> OnPinClicked
        {
            get => (Action<object, PinClickedEventArgs>)GetValue(OnPinClickedProperty);
            set => SetValue(OnPinClickedProperty, value);
        }

        /// <summary>The part of the map that panels cover; the camera centres on the rest.</summary>
        public Thickness Padding { get; set; }

        private void MoveToInitialCamera()
        {
            // MoveCamera jumps without animating, unlike the manager's AnimateCamera moves.
            MoveCamera(CameraUpdateFactory.NewPositionZoom(InitialPosition, InitialZoom));
        }
    }
}
