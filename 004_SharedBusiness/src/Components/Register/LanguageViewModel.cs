using System;
using Shared.Business.Languages;
using Shared.Core.MVVM;

namespace Shared.Business.Components.Register
{
    /// <summary>The active language shown by its flag; the command opens the language choice.</summary>
    public class LanguageViewModel : ViewViewModel
    {
        public LanguageViewModel(Language language, Action showLanguages) : base(showLanguages, 500)
        {
            Flag = language.Flag;
        }

        public string Flag { get; }
    }
}
