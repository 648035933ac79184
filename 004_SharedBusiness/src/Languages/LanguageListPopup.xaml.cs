using Rg.Plugins.Popup.Pages;
using Shared.Business.Resources;
using Shared.Business.Utilities;
using Shared.Core.Dialog;
using Shared.Core.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Languages
{
    /// <summary>
    /// The languages the config offers; picking another one, once confirmed, switches the texts
    /// and the server's answers to it and opens the app again in that language.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LanguageListPopup : PopupPage
    {
        public LanguageListPopup()
        {
            InitializeComponent();
            LanguageList.ItemsSource = LanguageManager.Languages;
        }

        public static void Show()
        {
            LfPopupPage.ShowAsync(new LanguageListPopup());
        }

        private async void OnLanguageTapped(object sender, ItemTappedEventArgs e)
        {
            if (!(e.Item is Language language))
                return;
            await LfPopupPage.DismissAsync();
            if (language.LocaleLanguage == LanguageManager.Active.LocaleLanguage)
                return;
            PairDialog.Get()
                .SetMessage(string.Format(Strings.SelectLanguageAlert, language.Native))
                .SetAcceptAction(popup =>
                {
                    LanguageManager.Change(language);
                    // The texts are read as the pages are built, so the app starts again.
                    UiUtils.RestartApp();
                })
                .ShowAsync();
        }
    }
}
