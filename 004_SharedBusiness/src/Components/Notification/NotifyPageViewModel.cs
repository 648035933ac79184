using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Shared.Business.Form.OldUi;
using Shared.Business.Resources;
using Shared.Connect.Controller;
using Shared.Core.MVVM;

namespace Shared.Business.Components.Notification
{
    /// <summary>The server's news, newest first; a tap shows one in the news popup.</summary>
    public class NotifyPageViewModel : WaitListViewViewModel<NewsV3>
    {
        public override void OnCreateView()
        {
            base.OnCreateView();
            _ = LoadNews();
        }

        protected override Task RefreshRequest() => LoadNews();

        private Task LoadNews() => GetNews(news =>
        {
            if (news.Count == 0)
                SetNoResult(Strings.CustomerNewsEmpty);
            else
                SetDataSuccess(news);
        }, SetError, RefreshComplete);

        public override void ItemTappedExecute(NewsV3 news)
        {
            _ = NewsPopup.Show(news);
        }

        /// <summary>
        /// The server's news, newest first, for this list, the news popup of the home and the
        /// GalteTix notifications tab.
        /// </summary>
        public static Task GetNews(Action<List<NewsV3>> onNews, Action<string> onError = null, Action onFinish = null)
        {
            return new GetNewsV3Controller()
                .OnSubscribe(new GetNewsV3Request())
                .OnError((code, response) => onError?.Invoke(response?.Message))
                .OnFinish(onFinish)
                .OnComplete(response => onNews(response.Models ?? new List<NewsV3>()));
        }
    }
}
