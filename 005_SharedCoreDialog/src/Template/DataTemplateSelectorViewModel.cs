using Shared.Core.MVVM;
using Xamarin.Forms;

namespace Shared.Core.Template
{
    /// <summary>
    /// Picks SpecificDataTemplate for an item whose view model is selected (ViewViewModel.IsSelected)
    /// and DefaultTemplate for the others.
    /// </summary>
    public class DataTemplateSelectorViewModel : DataTemplateSelector
    {
        public DataTemplate DefaultTemplate { get; set; }

        public DataTemplate SpecificDataTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            return item is ViewViewModel viewModel && viewModel.IsSelected ? SpecificDataTemplate : DefaultTemplate;
        }
    }
}
