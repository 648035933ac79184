using System.Collections.ObjectModel;
using System.Linq;
using Shared.Connect.Controller.Account.Model;
using Shared.Core.Dialog;
using Shared.Core.MVVM;

namespace Shared.Business.Components.MemberCard.AssociateCard
{
    /// <summary>The genders to pick from; a pick closes the bottom modal and goes to the param's Accept.</summary>
    public class GenderViewModel : BindableBase
    {
        private GenderParam _param = new GenderParam();

        public GenderViewModel()
        {
            DataSet = new ObservableCollection<LabelViewModel<string, GenderEnum>>(
                MemberCardUtils.MapGenderEnum.Select(pair =>
                {
                    var item = new LabelViewModel<string, GenderEnum>
                    {
                        Text = pair.Value,
                        Model = pair.Key
                    };
                    item.CommandExecute = () => Select(item.Model);
                    return item;
                }));
        }

        public ObservableCollection<LabelViewModel<string, GenderEnum>> DataSet { get; }

        public void UpdateParam(GenderParam param)
        {
            _param = param;
        }

        private async void Select(GenderEnum gender)
        {
            // The form reads the gender when it shows again, so it is set before the modal closes.
            _param.Accept?.Invoke(gender);
            await BottomModal.DismissAsync();
        }
    }
}
