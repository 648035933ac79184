/*
 * Bottom sheet shown as a modal ContentPage through NavigationModal rather than as a popup page.
 * The constructor turns off the iOS safe area and the navigation bar and colours the page
 * background. ShowView then fills the page with a grid that holds a bottom-aligned frame
 * containing a header, a divider and the caller's view. A background tap closes the page when
 * CloseWhenBackgroundIsClicked is true, and a header tap always closes it. In both cases Dismiss
 * closes the keyboard, pops the modal and then runs the cancel callback. Instances come from Get
 * and are configured with chained Set methods before ShowView.
 */
using System.Threading.Tasks;
using Shared.Core.Dependency;
using Shared.Core.Resources;
using Shared.Core.Utilities;
using Shared.Core.Widget;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;

namespace Shared.Core.Dialog
{
    /**
     * No funciona con rg.popup dado que no hay forma de configurar para que no tenga safeareabounds y no deja pantalla en blanco
     */
    public class BottomModal : ContentPage
    {
        private BottomModal()
        {
            // With the safe area off on iOS, the page and its background colour reach the screen
            // edges.
            On<iOS>().SetUseSafeArea(false);
            
            
            Xamarin.Forms.NavigationPage.SetHasNavigationBar(this, false);
            BackgroundColor = Color.FromHex("#40000000");
            CloseWhenBackgroundIsClicked = true;
        }

        private System.Action _cancelAction;
        /// <summary>
        /// Starts true from the constructor and is read at tap time, so a change made after
        /// ShowView still applies.
        /// </summary>
        private bool CloseWhenBackgroundIsClicked { get; set; }

        public static BottomModal Get()
        {
            return new BottomModal();
        }
        public BottomModal SetTitle(string title)
        {
            Title = title;
            return this;
        }
        
        public BottomModal SetCloseWhenBackgroundIsClicked(bool close)
        {
            CloseWhenBackgroundIsClicked = close;
            return this;
        }
        
        public BottomModal SetCancelAction(System.Action cancelAction)
        {
            _cancelAction = cancelAction;
            return this;
        }

        public virtual async Task ShowView(View view)
        {
            var gesturesBackground = new TapGestureRecognizer();
            // A tap on the background closes the page only when closing on background taps is
            // allowed at that moment.
            gesturesBackground.Tapped += (sender, args) => {
                if (!CloseWhenBackgroundIsClicked) return;
                Dismiss();
            };
            // The handler is empty; only the background grid's recognizer and the header close the
            // page.
            var contentTap = new TapGestureRecognizer();
            contentTap.Tapped += (sender, args) => {
               
            };

            var content = new StackLayout()
            {
                Children = {CreateTitle(), new HDivider(), view},
                GestureRecognizers = {contentTap}
            };
            // The grid fills the page, holds the card and carries the background tap recognizer.
            Content = new Grid
            {
                Children = {CreateFrame(content)},
                GestureRecognizers = {gesturesBackground}
            };

            // Waits for NavigationModal to finish presenting this page.
            await NavigationModal.Show(this);
           
        }

        /// <summary>
        /// EndAndExpand places the card at the bottom of the grid, inside an 8 margin.
        /// </summary>
        private Frame CreateFrame(View content) => new Frame()
        {
            CornerRadius = 8,
            Margin = 8,
            VerticalOptions = LayoutOptions.EndAndExpand,
            Padding = 0,
            HasShadow = false,
            Content = content,
            BackgroundColor = Color.White
        };
        
        /// <summary>
        /// A tap anywhere in this header closes the page whatever CloseWhenBackgroundIsClicked is
        /// set to.
        /// </summary>
        View CreateTitle()
        {
            var touch = new TapGestureRecognizer();
            touch.Tapped += (sender, args) =>
            {
                Dismiss();
            };
            
            return new Grid()
            {
                Padding = new Thickness(8),
                ColumnDefinitions = new ColumnDefinitionCollection()
                {
                    new ColumnDefinition
                    {
                        Width = GridLength.Star
                    },
                    new ColumnDefinition
                    {
                        Width = GridLength.Auto
                    }
                },
                GestureRecognizers = {touch},
                
                Children =
                {
                    {
                        new Label
                        {
                            VerticalOptions = LayoutOptions.CenterAndExpand,
                            FontSize = FontDimen.MediumPlus,
                            FontAttributes = FontAttributes.Bold,
                            TextColor = Color.FromHex("#2F3542"),
                            Text = Title ?? Strings.DialogTitle,
                            Padding = new Thickness(8,0),
                            MaxLines = 1,
                            LineBreakMode = LineBreakMode.TailTruncation
                        }, 0, 0
                    },
                    {
                        new Label
                        {
                            WidthRequest = 48,
                            HorizontalOptions = LayoutOptions.EndAndExpand,
                            HorizontalTextAlignment = TextAlignment.Center,
                            VerticalOptions = LayoutOptions.CenterAndExpand,
                            FontSize = FontDimen.Large,
                            TextColor = Color.FromHex("#2F3542"),
                            Text = "\uF00D",
                            FontFamily = FontFamilyCore.FontAwesome6ProLight,
                        }, 1, 0
                    }
                }
            };
        }

        /// <summary>
        /// The cancel callback runs only after the modal pop completes. As an async void method,
        /// its callers do not wait for it and get no task back.
        /// </summary>
        private async void Dismiss()
        {
            await DismissAsync();

            _cancelAction?.Invoke();
        }
        
        /// <summary>
        /// Closes the keyboard before popping the modal. It does not use an instance, so no cancel
        /// callback runs when it is called directly.
        /// </summary>
        public static async Task DismissAsync()
        {
            NativeHelperService.Current.CloseKeyboard();
            
            await NavigationModal.DismissAsync();
        }

        /// <summary>
        /// Closes the page through Dismiss, so the cancel callback runs after the pop.
        /// </summary>
        private void CloseTapped(object sender, System.EventArgs args)
        {
            Dismiss();
        }
    }
}
