/*
 * Base class for popup dialogs built on Rg.Plugins.Popup. Subclasses set the protected fields
 * (message, labels, theme, actions) and override ShowAndroid, ShowAndroidV2, ShowIos or ShowView
 * to build their content, using the helpers here for the card frame, the title and message block,
 * and the accept and cancel controls. Show picks an override from Theme, and the message and view
 * overloads set state first and then take the same path. The ShowAsync variants start the show on
 * the thread pool without giving the caller anything to wait on. A tap on the title pops the top
 * popup and then runs TitleAction, and OnDisappearing forwards to the callback given to
 * SetDisappearing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Services;
using Shared.Core.Resources;
using Shared.Core.Widget;
using Xamarin.Forms;

namespace Shared.Core.Dialog
{
    public abstract class AbstractPopup : Rg.Plugins.Popup.Pages.PopupPage
    {
        /// <summary>
        /// AcceptLabel starts as the shared OK string. Theme starts as BorderButton, which is
        /// neither MaterialiOS nor AndroidButton, so Show falls through to ShowAndroid unless a
        /// subclass changes it.
        /// </summary>
        protected string AcceptLabel = Strings.BtnOk;
        protected AbstractPopupTheme Theme = AbstractPopupTheme.BorderButton;
        protected bool IsAcceptDismiss = true;
        protected string Message;
        /// <summary>
        /// Read by CreateFrame when the frame is built, so a subclass must change it before
        /// building to move the card away from the centre.
        /// </summary>
        protected LayoutOptions VerticalOptions = LayoutOptions.Center;
        /// <summary>
        /// When true, the title label stays visible even with an empty Title; otherwise the label
        /// shows only when Title has text.
        /// </summary>
        protected bool VisibleTitle;
        protected Style AcceptStyle;
        protected Action<AbstractPopup> AcceptAction;
        protected Action<AbstractPopup> TitleAction;
        /// <summary>
        /// May be null; BorderButton then uses a default TitleStyle for the title colour.
        /// </summary>
        protected TitleStyle TitleStyle;

        protected bool CloseWhenActionIsClicked = true;
        protected  bool IsAndroid = true;

        /// <summary>
        /// Set through SetDisappearing and invoked from OnDisappearing with this popup as its
        /// argument.
        /// </summary>
        protected  Action<AbstractPopup> DisappearingAction;
        
        #region Auxiliary methods

        /// <summary>
        /// Wraps content in a white card with rounded corners, a 16 margin, no padding and no
        /// shadow, placed vertically by the VerticalOptions field.
        /// </summary>
        protected Frame CreateFrame(View content) =>
           new Frame() { CornerRadius = 10f, Margin = 16, VerticalOptions = VerticalOptions, Padding = 0, HasShadow = false, Content = content, BackgroundColor = Color.White };

        /// <summary>
        /// The title label gets a tap recognizer wired to TapGestureRecognizer_Title, so tapping it
        /// closes the top popup and runs TitleAction. Example: a null title with isTitle false
        /// hides the label, while the title "Error" shows it whatever isTitle is.
        /// </summary>
        protected StackLayout CreateContent(string title, bool isTitle, string message)
        {
            var tapGestureRecognizerTitle = new TapGestureRecognizer();
            tapGestureRecognizerTitle.Tapped += TapGestureRecognizer_Title;

            return new StackLayout
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Padding = new Thickness(20, 20, 20, 12),
                Spacing = 0,
                Children =
                {
                    new Label()
                    {
                        VerticalOptions = LayoutOptions.Start,
                        Style = Styles.DialogTitle,
                        Text = title,
                        IsVisible = isTitle || !String.IsNullOrEmpty(title),
                        GestureRecognizers = { tapGestureRecognizerTitle }
                    },

                    new Label
                    {
                        VerticalOptions = LayoutOptions.Center,
                        Style = Styles.DialogMessage,
                        Margin = new Thickness(0, 10, 0, 0),
                        Text = message
                        
                    }

                }
            };
        }

        /// <summary>
        /// Reads the current Title, VisibleTitle and Message, so set them before calling.
        /// </summary>
        protected StackLayout CreateContent() =>
          CreateContent(Title, VisibleTitle, Message);

        /// <summary>
        /// A label used as a text button. The text is uppercased, and null text stays null instead
        /// of throwing. Its style is whatever AcceptStyle holds when this is called.
        /// </summary>
        public Label CreateAcceptButton(string text, IGestureRecognizer recognizer) =>
            new Label()
            {
                VerticalOptions = LayoutOptions.End,
                HorizontalOptions = LayoutOptions.End,
                Style = AcceptStyle,
                Text = text?.ToUpper(),
                Padding = 8,
                GestureRecognizers = { recognizer }
            };

        /// <summary>
        /// Button version of the accept control with the shared accept style. The caller's handler
        /// is attached to Clicked and runs on every click.
        /// </summary>
        protected static View CreateAcceptButtonV2(string text, EventHandler clicked)
        {

            var b = new Button
            {
                VerticalOptions = LayoutOptions.End,
                Style = Styles.DialogAcceptButton,
                Text = text?.ToUpper(),
                Padding = new Thickness(8,4),
                CornerRadius = 8

            };

            b.Clicked += clicked;


            return b;
        }


        /// <summary>
        /// Cancel counterpart of CreateAcceptButton, always using the shared cancel label style.
        /// </summary>
        protected static Label CreateCancelButton(string text, IGestureRecognizer recognizer) =>
            new Label()
            {
                VerticalOptions = LayoutOptions.End,
                HorizontalOptions = LayoutOptions.End,
                Style = Styles.DialogCancelLabel,
                Text = text?.ToUpper(),
                GestureRecognizers = { recognizer },
                Padding = 8
            };

        /// <summary>
        /// Button version of the cancel control; the handler is attached to Clicked in the same way
        /// as in CreateAcceptButtonV2.
        /// </summary>
        protected static Button CreateCancelButtonV2(string text, EventHandler clicked)
        {

            var b = new Button
            {
                VerticalOptions = LayoutOptions.End,
                Style = Styles.DialogCancelButton,
                Text = text?.ToUpper(),
                Padding = new Thickness(8, 4),
                CornerRadius = 8

            };

            b.Clicked += clicked;


            return b;
        }

        /// <summary>
        /// Places the views side by side across the full width with no padding or spacing, in the
        /// order the sequence yields them.
        /// </summary>
        protected static StackLayout CreateStackLayoutIos(IEnumerable<View> views)
        {
            var stackLayout = new StackLayout()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal,
                Padding = 0,
                Spacing = 0
            };
            foreach (View view in views)
            {
                stackLayout.Children.Add(view);
            }

            return stackLayout;
        }

        /// <summary>
        /// Pushes the views to the end of the row with a 12 margin on the left, right and bottom,
        /// and keeps the default spacing between them.
        /// </summary>
        protected static StackLayout CreateStackLayoutAndroid(IEnumerable<View> views)
        {
            var stackLayout = new StackLayout()
            {
                HorizontalOptions = LayoutOptions.EndAndExpand,
                Orientation = StackOrientation.Horizontal,
                Margin = new Thickness(12,0,12,12),
            };
            foreach (View view in views)
            {
                stackLayout.Children.Add(view);
            }

            return stackLayout;
        }

        #endregion


        #region Show and utilities

        /// <summary>
        /// Builds a title and message block for a given popup from its Title, VisibleTitle, Message
        /// and TitleStyle. Unlike the base CreateContent, it sets font sizes and colours directly
        /// instead of using the dialog styles.
        /// </summary>
        public class BorderButton
        {
            private readonly AbstractPopup _abstractPopup;
            public BorderButton(AbstractPopup abstractPopup)
            {
                _abstractPopup = abstractPopup;
                
            }
            public StackLayout CreateContent() =>
                  CreateContent(_abstractPopup.Title, _abstractPopup.VisibleTitle, _abstractPopup.Message);

            private  StackLayout CreateContent(string title, bool isTitle, string message)
            {
                var tapGestureRecognizerTitle = new TapGestureRecognizer();
                // Title taps go to the owning popup's handler, so they close the top popup and run
                // that popup's TitleAction.
                tapGestureRecognizerTitle.Tapped += _abstractPopup.TapGestureRecognizer_Title;

                // A null TitleStyle on the popup falls back to a new default instance, so
                // style.TextColor below never reads from null.
                var style = _abstractPopup.TitleStyle ?? new TitleStyle();
                
                return new StackLayout
                {
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    Padding = new Thickness(16, 16, 16, 0),
                    Spacing = 0,
                    Children =
                    {
                        new Label()
                        {
                            VerticalOptions = LayoutOptions.Start,
                            HorizontalOptions = LayoutOptions.CenterAndExpand,
                            FontSize = 19,
                            TextColor = style.TextColor,
                            Text = title,
                            FontAttributes = FontAttributes.Bold,
                            IsVisible = isTitle || !String.IsNullOrEmpty(title),
                            GestureRecognizers = { tapGestureRecognizerTitle }
                        },
                        new Label
                        {
                            VerticalOptions = LayoutOptions.Center,
                            FontSize = FontDimen.MediumPlus,
                            TextColor = Colors.TextColor,
                            Margin = new Thickness(0, 10, 0, 0),
                            Text = message
                        }
                    }
                };
            }
        }

        /// <summary>
        /// MaterialiOS runs ShowIos, AndroidButton runs ShowAndroidV2, and any other theme runs
        /// ShowAndroid. ShowIos and ShowAndroidV2 both default to ShowAndroid, so a subclass that
        /// overrides only ShowAndroid covers every theme.
        /// </summary>
        public virtual async Task Show()
        {
            if (Theme == AbstractPopupTheme.MaterialiOS)
            {
                await ShowIos();
            }
            else if (Theme == AbstractPopupTheme.AndroidButton)
            {
                await ShowAndroidV2();
            }
            else
            {
                await ShowAndroid();
            }
        }

        /// <summary>
        /// Replaces Message before showing, so a later Show() with no argument shows this text
        /// again.
        /// </summary>
        public async Task Show(string msg)
        {
            Message = msg;
            await Show();
        }

        /// <summary>
        /// Message is set right away on the calling thread; the show itself is started through
        /// ShowAsync() and is not awaited.
        /// </summary>
        public void ShowAsync(string msg)
        {
            Message = msg;
             ShowAsync();
        }

        /// <summary>
        /// A non-null view goes to the subclass's ShowView; null falls back to the theme-based
        /// Show.
        /// </summary>
        public async Task Show(View view)
        {
           if (view!=null) 
              await ShowView(view);
           else
               await Show();
        }
        
        /// <summary>
        /// Starts ShowView on the thread pool and returns at once. There is no null check here, so
        /// view reaches ShowView exactly as given.
        /// </summary>
        public void ShowAsync(View view)
        {
            Task.Run(async () =>
            {
                await ShowView(view);
            });
            
        }

        /// <summary>
        /// The default does nothing and completes at once; subclasses that host a custom view
        /// override it.
        /// </summary>
        protected virtual Task ShowView(View view) => Task.CompletedTask;
        
        /// <summary>
        /// Runs Show on the thread pool and returns at once, giving the caller no task to await.
        /// </summary>
        public void ShowAsync()
        {
            Task.Run(async () =>
            {
                await Show();
            });
            
        }

        /// <summary>
        /// Subclasses override this to build their content and push the popup.
        /// </summary>
        protected virtual Task ShowAndroid() => null;

        protected virtual async Task ShowAndroidV2()
        {
            await ShowAndroid();
        }
    
        protected virtual async Task ShowIos()
        {
           await ShowAndroid();
        }

        /// <summary>
        /// Pops whichever popup is on top of the stack, which is this one unless another was pushed
        /// above it, and only when the stack is not empty. TitleAction then runs even if nothing
        /// was popped.
        /// </summary>
        private async void TapGestureRecognizer_Title(object sender, EventArgs e)
        {
            if (PopupNavigation.Instance.PopupStack.Any())
            {
                await PopupNavigation.Instance.PopAsync(true);
            }
            TitleAction?.Invoke(this);
        }

        /// <summary>
        /// Pushes this popup with animation through the plugin's navigation service.
        /// </summary>
        protected async Task ShowThis() =>
            await PopupNavigation.Instance.PushAsync(this, true);

        protected static async Task DismissAsync() =>
            await LfPopupPage.DismissAsync();

        protected static async Task PushAsync(Rg.Plugins.Popup.Pages.PopupPage page) =>
            await  LfPopupPage.PushAsync(page);

        /// <summary>
        /// Does nothing when LfPopupPage reports this popup as already showing, so repeated calls
        /// do not push it a second time.
        /// </summary>
        public async Task ShowOnly()
        {
            if(LfPopupPage.IsShowing(this))
                return;
            await Show();
        }

        /// <summary>
        /// The callback, if any, runs every time this page disappears.
        /// </summary>
        protected override void OnDisappearing()
        {
            DisappearingAction?.Invoke(this);
        }

        public AbstractPopup SetDisappearing(Action<AbstractPopup> disappearingAction)
        {
            DisappearingAction = disappearingAction;
            return this;
        }
#endregion
    }
}
