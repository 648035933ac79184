/*
 * Stacks the caller's content and five overlays in one Grid cell: a spinner, grey placeholder
 * bars, an error message with retry, a no-result message and a no-network message with retry.
 * UpdateState makes visible only the group that matches State. The ContentView callback moves the
 * content into the grid instead of replacing Content, so the grid stays the sole child. ErrorAlert
 * feeds the error message through a binding and the no-result message through UpdateNoResultText,
 * which falls back to a fixed string.
 */
using System.Windows.Input;
using Shared.Core.MVVM;
using Shared.Core.Resources;
using Xamarin.Forms;

namespace Shared.Core.Widget
{
    /// <summary>
    /// Shows, by State, its ContentView or in its place a loading, the error message (ErrorAlert)
    /// with a retry (ErrorRetryCommand), the no-result message or the no-network message with a
    /// retry. The content stays in the layout while hidden, so its bindings keep working.
    /// </summary>
    [ContentProperty(nameof(ContentView))]
    public class WaitLayout : ContentView
    {
        /// <summary>
        /// Rerun is the default, so a new layout shows the spinner until State is set. The
        /// constructor applies this state itself because the callback does not run for a default
        /// value.
        /// </summary>
        public static readonly BindableProperty StateProperty = BindableProperty.Create(nameof(State), typeof(WaitViewState), typeof(WaitLayout), WaitViewState.Rerun,
            propertyChanged: (bindable, oldValue, newValue) => ((WaitLayout)bindable).UpdateState());

        /// <summary>
        /// Only the no-result text is refreshed here. The error label follows ErrorAlert through
        /// its binding.
        /// </summary>
        public static readonly BindableProperty ErrorAlertProperty = BindableProperty.Create(nameof(ErrorAlert), typeof(string), typeof(WaitLayout), null,
            propertyChanged: (bindable, oldValue, newValue) => ((WaitLayout)bindable).UpdateNoResultText());

        public static readonly BindableProperty ErrorRetryCommandProperty = BindableProperty.Create(nameof(ErrorRetryCommand), typeof(ICommand), typeof(WaitLayout), null);

        public static readonly BindableProperty ContentViewProperty = BindableProperty.Create(nameof(ContentView), typeof(View), typeof(WaitLayout), null,
            propertyChanged: OnContentViewChanged);

        private readonly Grid _grid;
        private readonly ActivityIndicator _loading;
        private readonly View _shimmer;
        private readonly View _error;
        private readonly Label _noResult;
        private readonly View _noNetwork;

        public WaitLayout()
        {
            _loading = new ActivityIndicator
            {
                Color = Colors.Primary,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            _shimmer = CreateShimmer();

            var errorMessage = CreateMessage();
            errorMessage.SetBinding(Label.TextProperty, new Binding(nameof(ErrorAlert), source: this));
            _error = CreateRetryLayout(errorMessage);

            _noResult = CreateMessage();

            var noNetworkMessage = CreateMessage();
            noNetworkMessage.Text = Strings.WaitNoNetwork;
            _noNetwork = CreateRetryLayout(noNetworkMessage);

            _grid = new Grid
            {
                Children = { _loading, _shimmer, _error, _noResult, _noNetwork }
            };
            // Content is set only here. The ContentProperty attribute sends XAML children to
            // ContentView, so this grid is never replaced.
            Content = _grid;
            // Both calls are needed because propertyChanged does not fire for default values.
            // Without them the no-result label would be empty and all five overlays would be
            // visible on a fresh layout.
            UpdateNoResultText();
            UpdateState();
        }

        public WaitViewState State
        {
            get => (WaitViewState)GetValue(StateProperty);
            set => SetValue(StateProperty, value);
        }

        public string ErrorAlert
        {
            get => (string)GetValue(ErrorAlertProperty);
            set => SetValue(ErrorAlertProperty, value);
        }

        public ICommand ErrorRetryCommand
        {
            get => (ICommand)GetValue(ErrorRetryCommandProperty);
            set => SetValue(ErrorRetryCommandProperty, value);
        }

        public View ContentView
        {
            get => (View)GetValue(ContentViewProperty);
            set => SetValue(ContentViewProperty, value);
        }

        private void UpdateState()
        {
            var state = State;
            // These three states all show the content. A state that matches none of the checks
            // below hides every view, content included.
            var isContent = state == WaitViewState.Content || state == WaitViewState.Complete || state == WaitViewState.Finish;
            // ContentView may still be null, as it is during the constructor's call, and then only
            // the overlays are updated.
            if (ContentView != null)
            {
                ContentView.IsVisible = isContent;
            }

            _loading.IsVisible = _loading.IsRunning = state == WaitViewState.Rerun;
            _shimmer.IsVisible = state == WaitViewState.Shimmer;
            _error.IsVisible = state == WaitViewState.Error;
            _noResult.IsVisible = state == WaitViewState.NoResult;
            _noNetwork.IsVisible = state == WaitViewState.NotNetwork;
        }

        private void UpdateNoResultText()
        {
            // A null or empty ErrorAlert shows Strings.NoResult, and any other value replaces it.
            // One error text can therefore appear in both the Error and NoResult states.
            _noResult.Text = string.IsNullOrEmpty(ErrorAlert) ? Strings.NoResult : ErrorAlert;
        }

        private static void OnContentViewChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var layout = (WaitLayout)bindable;
            if (oldValue is View oldView)
            {
                layout._grid.Children.Remove(oldView);
            }

            if (newValue is View newView)
            {
                // Inserting at index 0 puts the content first among the grid's children, so every
                // overlay sits above it in the same cell.
                layout._grid.Children.Insert(0, newView);
            }

            // Reapplying State gives a newly set content the right visibility instead of its own.
            layout.UpdateState();
        }

        private static Label CreateMessage() => new Label
        {
            FontSize = FontDimen.Medium,
            TextColor = Colors.TextColor,
            HorizontalTextAlignment = TextAlignment.Center,
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.Center,
            Margin = new Thickness(16, 0)
        };

        private View CreateRetryLayout(Label message)
        {
            var retry = new Button
            {
                Text = Strings.WaitRetry,
                TextColor = Colors.Primary,
                BackgroundColor = Color.Transparent,
                HorizontalOptions = LayoutOptions.Center
            };
            retry.SetBinding(Button.CommandProperty, new Binding(nameof(ErrorRetryCommand), source: this));
            return new StackLayout
            {
                VerticalOptions = LayoutOptions.Center,
                Children = { message, retry }
            };
        }

        /// <summary>
        /// Grey bars standing for the rows being loaded.
        /// </summary>
        private static View CreateShimmer()
        {
            var rows = new StackLayout
            {
                Padding = 16,
                Spacing = 12,
                VerticalOptions = LayoutOptions.Start
            };
            // Six 48-unit bars with 12 spacing inside 16 padding make a block 16 + 6×48 + 5×12 +
            // 16 = 380 units tall, pinned to the top.
            for (var i = 0; i < 6; i++)
            {
                rows.Children.Add(new BoxView
                {
                    HeightRequest = 48,
                    CornerRadius = 4,
                    Color = Color.FromHex("#EEEEEE")
                });
            }

            return rows;
        }
    }
}
