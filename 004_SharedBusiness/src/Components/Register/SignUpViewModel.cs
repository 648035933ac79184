/*
 * Defines a sign-up view model that inherits all its behavior from RegisterPageViewModel and adds
 * nothing of its own.
 */
using System.Net.Http;

using Xamarin.Forms;
using Newtonsoft.Json.Linq;
using Shared.Connect;
using Xamarin.Essentials;
using Newtonsoft.Json;
using Shared.Data;
using System.Security.Authentication;


namespace Shared.Business.Components.Register
{
    public class SignUpViewModel : RegisterPageViewModel
    {
        /// <summary>
        /// The empty body leaves setup to the parameterless base constructor, which runs implicitly
        /// first.
        /// </summary>
        public SignUpViewModel()
        {
            
        }
    }
}
