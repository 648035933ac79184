/*
 * Loads help topics from the server into a waiting list view; tapping one opens its link in an
 * in-app web page. Loading runs from OnCreateView through GenerateSupportItemInfo, which shows the
 * no-network state without sending a request when offline. HelperNewItem picks each topic's title,
 * icon and link from the paired language fields through SessionStore.GetDefaultStrings.
 */
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Shared.Business.Form;
using Shared.Business.Resources;
using Shared.Connect.Http;
using Shared.Connect.Http.Core;
using Shared.Core.MVVM;
using Shared.Business.Storage;
using Syncfusion.DataSource.Extensions;

namespace Shared.Business.Components.Support
{
    public class SupportViewModel : WaitListViewViewModel<HelperNewItem>
    {
        private readonly GetCustomerHelperRequest _request;
        
        public SupportViewModel()
        {
            _request = new GetCustomerHelperRequest();
        }

        /// <summary>
        /// async void, so the page creation that calls this does not wait for the load to finish.
        /// </summary>
        public override async void OnCreateView()
        {
            base.OnCreateView();
            await GenerateSupportItemInfo();
        }
        
        private async Task GenerateSupportItemInfo()
        {
            if (!IsNetConnected())
            {
                SetNotNetwork();
                return;
            }
            await new GetCustomerHelperController()
                .OnSubscribe(_request)
                .IsError(response => response.Helpers == null || response.Helpers.Count == 0)
                .OnNoResult(r => SetNoResult(Strings.SupportEmpty))
                .OnError((i, response) => SetError(Strings.SupportEmpty))
                .OnFinish(RefreshComplete)
                .OnComplete(response =>
                {
                    SetSuccess(response.Helpers?.Select(newResponse => new HelperNewItem(newResponse)).ToObservableCollection());
                });
        }
        
        public override void ItemTappedExecute(HelperNewItem helper)
        {
            base.ItemTappedExecute(helper);
            // Opens the topic's Link in a web page, with its Title as the page title and its Icon
            // as the image, under the Support header.
            PageMap.Next(new WebViewPage(new WebViewPageParams
            {
                Title = helper.Title,
                Header = Strings.SSupport,
                IsVisibleTitle = true,
                VisibleImage = true,
                ImageSource = helper.Icon,
                TintColor = Core.Resources.Colors.Primary,
                WebUrl = helper.Link
            }));
        }
    }

    public class HelperNewItem : BindableBase
    {
        public string Title { get; set; }
        public string Link { get; set; }
        public string Icon { get; set; }
        
        public HelperNewItem(HelperNewResponse helper)
        {
            // Each of the three values is chosen from its Vi/En pair by the same SessionStore
            // rule.
            Title = SessionStore.GetDefaultStrings(helper.TitleVi, helper.TitleEn);
            Icon = SessionStore.GetDefaultStrings(helper.IconVi, helper.IconEn);
            Link = SessionStore.GetDefaultStrings(helper.LinkVi, helper.LinkEn);
        }
    }
}
