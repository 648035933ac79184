/*
 * Runs an address autocomplete box. Each text change goes through OnTextChange, which updates the
 * search and delete icons, enforces the provider's minimum length and serves non-empty cached
 * results; otherwise it hands the text to _process. The provider is chosen once from
 * AutoSearchType.State, and TimerRequest chooses whether text is sent at once or batched by a
 * timer. SearchAddress queries the provider off the UI thread, caches every response by text, and
 * shows it only if it belongs to the latest request. Results reach the owner through
 * AutoCompleteParam.OnTextChangeFinished, and OnCreateView needs Param set first because it reads
 * Param.SearchText.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Shared.Business.Components.Search.ValneFen;
using Shared.Business.Components.Search.ValneFenV2;
using Shared.Business.Components.Search.VietMap;
using Shared.Business.Config;
using Shared.Business.Models;
using Shared.Business.Resources;
using Shared.Connect.ApiCore;
using Shared.Core;
using Shared.Business.Components.Search.Google;
using Shared.Business.Form;
using Shared.Core.Extender;
using Shared.Core.Log;
using Shared.Core.MVVM;
using Shared.Core.Widget;
using Xamarin.Forms;
using Timer = System.Timers.Timer;

namespace Shared.Business.Components.Search
{
    public class AutoCompleteViewModel : ListViewViewModel<BaAddress>
    {
        /// <summary>
        /// Keyed by trimmed search text. It is concurrent because SearchAddress writes it from a
        /// pool thread while OnTextChange reads it on the UI thread. Entries are never removed
        /// here.
        /// </summary>
        private readonly ConcurrentDictionary<string, AutoCompleteCache> _addressCaches;
        
        public ICommand TextChangeCommand { get; set; }
        
        private IconTextViewModel _searchText;
        
        private bool _visibilitySearchIcon;
        
        public ViewViewModel DeleteAddressViewModel { get; set; }
        
        public IconTextViewModel SearchText
        {
            get => _searchText;
            set => SetProperty(ref _searchText, value);
        }
        
        public bool VisibilitySearchIcon
        {
            get => _visibilitySearchIcon;
            set => SetProperty(ref _visibilitySearchIcon, value);
        }
        
        private SpeechToTextProcess SpeechToTextProcess { get; }
        
        public LabelViewModel MicrophoneIcon { get; }
        
        private bool _visibilityListView;

        public bool VisibilityListView
        {
            get => _visibilityListView;
            set => SetProperty(ref _visibilityListView, value);
        }
        
        private IAutoComplete ApiProcess { get; }

        private AutoSearchType AutoSearchType => AutoCompleteParam.AutoSearchType;

        public SearchAddressPageParams Param { get; set; }
        
        private AutoCompleteParam AutoCompleteParam { get; set; }

        public AutoCompleteViewModel(AutoCompleteParam param)
        {
            _visibilitySearchIcon = true;
            AutoCompleteParam = param;
            // Config supplies the search type only when the caller left it null. The caller's
            // param object itself is updated.
            AutoCompleteParam.AutoSearchType ??= ConfigParam.GetAutoSearchType();
            _addressCaches = new ConcurrentDictionary<string, AutoCompleteCache>();
            TextChangeCommand = new Command<string>(OnTextChange);
            DeleteAddressViewModel = new ViewViewModel(OnDeleteSearchAddress);
            DeleteAddressViewModel.IsVisible = false;
            SearchText = new IconTextViewModel()
            {
                BorderColor = Color.Transparent,
                TinColor = Core.Resources.Colors.Primary
            };
            SpeechToTextProcess = new SpeechToTextProcess(this);
            MicrophoneIcon = new LabelViewModel
            {
                Command = new DelegateCommand(() =>
                {
                    // The icon is disabled before recognition starts, so repeated taps do not
                    // start it again while it stays disabled.
                    MicrophoneIcon.IsEnable = false;
                    SpeechToTextProcess.StartSpeechToText();
                })
            };
            // Any type other than Google, VietMap or ValneFenV2 falls back to the ValneFen provider.
            if (AutoSearchType.State == SearchAutoCompleteType.Google)
            {
                ApiProcess = new GoogleAutoCompleteImpl();
            }
            else if (AutoSearchType.State == SearchAutoCompleteType.VietMap)
            {
                ApiProcess = new VietMapAutoCompleteImpl();
            }
            else if (AutoSearchType.State == SearchAutoCompleteType.ValneFenV2)
            {
                ApiProcess = new ValneFenV2AutoCompleteImpl();
            }
            else
            {
                ApiProcess = new ValneFenAutoCompleteImpl();
            }
            // With a TimerRequest of 800, text is batched and sent at most once per 800 ms tick.
            // With 300, each accepted change calls SearchAddress immediately.
            _process = AutoSearchType.TimerRequest >= 500 ? new AutoCompleteProcessByTimer(this) : new AutoCompleteProcessDefault(this);
        }
        
        public void OnTextChange(string text)
        {
            // The gate is checked first, so while searching is blocked, even clearing the text
            // leaves the list and icons unchanged.
            if (!ShouldSearchAddress())
            {
                return;
            }
            // Blank text resets the box to idle and reports a null list with the flag false.
            if (string.IsNullOrWhiteSpace(text))
            {
                DeleteAddressViewModel.IsVisible = false;
                DataSet?.Clear();
                VisibilitySearchIcon = true;
                VisibilityListView = false;
                AutoCompleteParam.OnTextChangeFinished?.Invoke(null, false);
                return;
            }
            text = text.Trim();
            VisibilitySearchIcon = false;
            DeleteAddressViewModel.IsVisible = true;
            // Short text still shows the delete button but sends nothing and keeps the previous
            // list. If the provider's minimum is 3, "ab" stops here.
            if (text.Length < ApiProcess.GetRequestMinLength())
            {
                return;
            }
            var autoCompleteCache = _addressCaches.TryGet(text);
            // A cached empty result does not count as a hit, so the same text is requested again.
            if (autoCompleteCache != null && autoCompleteCache.DataSet != null && autoCompleteCache.DataSet.Count > 0)
            {
                SetSuccess(autoCompleteCache.DataSet);
                return;
            }
            _process.Request(text);
        }

        private bool ShouldSearchAddress()
        {
            // A missing param or predicate means searching is allowed.
            return AutoCompleteParam?.ShouldSearchAddress == null || AutoCompleteParam.ShouldSearchAddress();
        }
        
        private void OnDeleteSearchAddress()
        {
            DataSet?.Clear();
            SearchText.Text = string.Empty;
            // Reports true here, which is the only path that distinguishes a delete-button clear
            // from typing the text away (false).
            AutoCompleteParam.OnTextChangeFinished?.Invoke(null, true);
        }
        
        /// <summary>
        /// Tick count of the most recent request. Every SearchAddress call overwrites it, and the
        /// provider echoes it back in AutoCompleteCache.RequestId.
        /// </summary>
        private long _requestId;
        
        /// <summary>
        /// Runs on a pool thread; SetSuccess and the bindings it updates are posted back to the UI
        /// thread.
        /// </summary>
        private async void SearchAddress(string text)
        {
            await System.Threading.Tasks.Task.Run(async () =>
            {
                // Suppose "ha" starts at tick A and "han" at tick B. If the answer for "ha"
                // arrives last, A differs from B, so it is only cached and never shown.
                _requestId = DateTime.Now.Ticks;
                try
                {
                    var autoCompleteCache = await ApiProcess.GetPlaceAutocomplete(text, AutoSearchType, Param, _requestId);
                    if (autoCompleteCache != null)
                    {
                        // Stale responses are cached too, so typing the same text again is served
                        // from the cache without a request.
                        _addressCaches.Put(text, autoCompleteCache);
                        if (_requestId == autoCompleteCache.RequestId)
                        {
                            Device.BeginInvokeOnMainThread(() => SetSuccess(autoCompleteCache.DataSet));
                        }
                    }
                }
                catch (Exception e)
                {
                    // Failures are only logged, and the list keeps showing the previous results.
                    Logger.Debug("SearchAddress BACHK_SearchAddress_Error: ", e);
                }
            });
        }

        private void SetSuccess(ObservableCollection<BaAddress> addresses)
        {
            // Replaces the bound list, shows it, and reports the list with the flag false.
            DataSet = addresses;
            VisibilityListView = true;
            AutoCompleteParam.OnTextChangeFinished?.Invoke(addresses, false);
        }

        public override void OnCreateView()
        {
            // Pre-fills the box from Param, runs the search for it, then starts the timer if the
            // timer process is in use.
            SearchText.Text = Param.SearchText;
            OnTextChange(SearchText.Text);
            _process.OnAppearView();
        }

        public override void OnAppearView()
        {
            _process.OnAppearView();
        }

        public override void OnDisappearView()
        {
            _process.OnDisappearView();
        }

        /// <summary>
        /// Chosen once in the constructor. The lifecycle overrides forward to it.
        /// </summary>
        private readonly AutoCompleteProcessDefault _process;

        public System.Threading.Tasks.Task<BaAddress> GetPlaceDetail(BaAddress address, AutoSearchType type)
        {
            return ApiProcess.GetPlaceDetail(address, type);
        }

        /// <summary>
        /// Immediate strategy: every request goes straight to SearchAddress, and the lifecycle
        /// hooks do nothing.
        /// </summary>
        private class AutoCompleteProcessDefault : IOnAppearView, IOnDisappearView
        {
            protected AutoCompleteViewModel ViewModel;

            public AutoCompleteProcessDefault(AutoCompleteViewModel viewModel)
            {
                ViewModel = viewModel;
            }
            
            public virtual void Request(string text)
            {
                ViewModel.SearchAddress(text);
            }

            public virtual void OnAppearView()
            {
            }

            public virtual void OnDisappearView()
            {
            }
        }
        
        /// <summary>
        /// Sends, once per tick, the last text typed if the timer has not sent it yet.
        /// </summary>
        private class AutoCompleteProcessByTimer : AutoCompleteProcessDefault
        {
            /// <summary>
            /// Pending text not yet sent, or null once the timer has taken it.
            /// </summary>
            private string _lastText;
            
            /// <summary>
            /// Last text actually sent. It stops the same text being sent twice in a row.
            /// </summary>
            private string _lastTextRequest;
            
            Timer _timer;
            
            public AutoCompleteProcessByTimer(AutoCompleteViewModel viewModel) : base(viewModel)
            {
            }
            
            private void TimerOnElapsed(object sender, System.Timers.ElapsedEventArgs e)
            {
                // If "h", "ha", "han" are typed within one tick, only "han" is sent. If the
                // pending text equals the last sent text, nothing is sent and _lastText stays set.
                if (_lastText == null || _lastTextRequest == _lastText)
                {
                    return;
                }
                _lastTextRequest = _lastText;
                _lastText = null;
                // Elapsed runs on a pool thread, which is why SearchAddress posts its UI updates
                // to the main thread.
                ViewModel.SearchAddress(_lastTextRequest);
            }
            
            public override void Request(string text)
            {
                _lastText = text;
            }
            
            /// <summary>
            /// Stopping first keeps a second appearance from leaving two timers firing.
            /// </summary>
            public override void OnAppearView()
            {
                StopTimer();
                StartTimer();
            }
            
            public override void OnDisappearView()
            {
                StopTimer();
            }
            
            private void StartTimer()
            {
                // AutoReset keeps it ticking every TimerRequest milliseconds. This class is only
                // created when that value is 500 or more.
                _timer = new Timer(){Interval = ViewModel.AutoSearchType.TimerRequest, AutoReset = true};
                _timer.Elapsed += TimerOnElapsed;
                _timer.Start();
            }

            /// <summary>
            /// The closed timer stays referenced until StartTimer replaces it. Stopping it twice is
            /// harmless because the handler is just removed again.
            /// </summary>
            private void StopTimer()
            {
                if (_timer == null)
                {
                    return;
                }
                _timer.Elapsed -= TimerOnElapsed;
                _timer.Stop();
                _timer.Close();
            }
        }
    }
    
    /// <summary>
    /// Owner-supplied settings and callbacks for one autocomplete box.
    /// </summary>
    public class AutoCompleteParam
    {
        /// <summary>
        /// Receives the shown list, or null after a clear. The bool is true only when the clear
        /// came from the delete button.
        /// </summary>
        public Action<ObservableCollection<BaAddress>, bool> OnTextChangeFinished { get; set; }

        public AutoSearchType AutoSearchType { get; set; }
        
        public Func<bool> ShouldSearchAddress { get; set; }
    }
}
