/*
 * Holds an image's source, tint, requested size and opacity for binding, plus a generic variant
 * that also carries a Model value. Both pass the tap action and the click delay straight to
 * ViewViewModel.
 */
using System;
using Xamarin.Forms;

namespace Shared.Core.MVVM
{
    public class ImageViewModel : ViewViewModel
    {
        private ImageSource _source;
        private Color _tintColor;
        // -1 is Xamarin.Forms' "not requested", so an unset size leaves the image its own size.
        private double _widthRequest = -1;
        private double _heightRequest = -1;
        /// <summary>
        /// Starts fully opaque; Xamarin.Forms opacity runs from 0, invisible, to 1.
        /// </summary>
        private double _opacity = 1;

        public ImageViewModel(Action commandExecute = null, long setDelayClick = 0) : base(commandExecute, setDelayClick)
        {
        }

        public ImageSource Source
        {
            get => _source;
            set => SetProperty(ref _source, value);
        }

        public Color TintColor
        {
            get => _tintColor;
            set => SetProperty(ref _tintColor, value);
        }

        public double WidthRequest
        {
            get => _widthRequest;
            set => SetProperty(ref _widthRequest, value);
        }

        public double HeightRequest
        {
            get => _heightRequest;
            set => SetProperty(ref _heightRequest, value);
        }

        public double Opacity
        {
            get => _opacity;
            set => SetProperty(ref _opacity, value);
        }
    }

    /// <summary>
    /// Adds a Model of type T beside the image, set and notified like the other properties.
    /// </summary>
    public class ImageViewModel<T> : ImageViewModel
    {
        private T _model;

        public ImageViewModel(Action commandExecute = null, long setDelayClick = 0) : base(commandExecute, setDelayClick)
        {
        }

        public T Model
        {
            get => _model;
            set => SetProperty(ref _model, value);
        }
    }
}
