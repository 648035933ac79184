/*
 * Holds the avatar's greeting, name and photo as properties stored through the base SetProperty
 * for the views bound to them. The optional click action and click delay, null and 0 by default,
 * pass unchanged to ViewViewModel.
 */
using System;
using Shared.Core.MVVM;
using Xamarin.Forms;

namespace Shared.Business.Form
{
    /// <summary>The signed-in user's picture and name, with a greeting (Title) above the name.</summary>
    public class AvatarViewModel : ViewViewModel
    {
        private string _title;
        private string _fullName;
        private ImageSource _uriPhoto;

        public AvatarViewModel(Action commandExecute = null, long setDelayClick = 0) : base(commandExecute, setDelayClick)
        {
        }

        public string Title
        {
            get => _title;
            set => SetProperty(ref _title, value);
        }

        public string FullName
        {
            get => _fullName;
            set => SetProperty(ref _fullName, value);
        }

        public ImageSource UriPhoto
        {
            get => _uriPhoto;
            set => SetProperty(ref _uriPhoto, value);
        }
    }
}
