/*
 * Bottom-anchored popup sheet that is configured with chained calls. Get creates an instance, the
 * Set methods store the title, background-tap closing and a cancel callback and return the same
 * instance, and ShowView or ShowMessage builds the content and hands the page to
 * LfPopupPage.ShowAsync. The content is a header row, a divider and the body, all inside a white
 * rounded frame at the bottom of the screen. A tap anywhere on the header dismisses through
 * LfPopupPage and then runs the cancel callback. ShowMessage also sets an animation that slides
 * the sheet in and out at the bottom edge.
 */
using System.Threading.Tasks;
using Rg.Plugins.Popup.Animations;
using Rg.Plugins.Popup.Enums;
using Shared.Core.Resources;
using Shared.Core.Widget;
using Xamarin.Forms;

namespace Shared.Core.Dialog
{
    public class BottomDialog : Rg.Plugins.Popup.Pages.PopupPage
    {
        /// <summary>
        /// Private so that instances come only from Get; closing on a background tap is on by
        /// default.
        /// </summary>
        private BottomDialog()
        {
            SetCloseWhenBackgroundIsClicked(true);
        }

        /// <summary>
        /// Run after a header tap has dismissed the dialog; when null, the tap only dismisses.
        /// </summary>
        private System.Action _cancelAction;


        public static BottomDialog Get()
        {
            return new BottomDialog();
        }
        public BottomDialog SetTitle(string title)
        {
            // Read by CreateTitle when the content is built, so it must be set before ShowView or
            // ShowMessage.
            Title = title;
            return this;
        }
        
        public BottomDialog SetCloseWhenBackgroundIsClicked(bool close)
        {
            CloseWhenBackgroundIsClicked = close;
            return this;
        }
        
        public BottomDialog SetCancelAction(System.Action cancelAction)
        {
            _cancelAction = cancelAction;
            return this;
        }

        /// <summary>
        /// The caller's view follows the header and divider with the default spacing.
        /// LfPopupPage.ShowAsync is not awaited here.
        /// </summary>
        public virtual async Task ShowView(View view)
        {

            var content = new StackLayout()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Children = {CreateTitle(), new HDivider(), view}
            };
            
            Content = CreateFrame(content);
            LfPopupPage.ShowAsync(this);
           
        }
        
        /// <summary>
        /// Zero spacing keeps the divider flush with the header. The message goes in an 8-padded
        /// stack.
        /// </summary>
        public virtual async Task ShowMessage(string s)
        {

          

            var content = new StackLayout()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Spacing = 0,
                Children =
                {
                    CreateTitle(),
                    new HDivider(),
                    new StackLayout
                    {
                        Padding =8,
                        Children =
                        {
                            new Label()
                            {
                                VerticalOptions = LayoutOptions.Center,
                                Style = Styles.DialogMessage,
                                Text = s
                            }
                        }
                    }
                }
                
            };

            Content = CreateFrame(content);

            // Set before the page is shown so that the opening also slides. Both directions take
            // 300 ms at the bottom edge, with SinOut easing on entry, SinIn on exit, and an
            // animated background.
            Animation = new MoveAnimation()
            {
                DurationIn = 300U,
                DurationOut = 300U,
                EasingOut = Easing.SinIn,
                EasingIn = Easing.SinOut,
                HasBackgroundAnimation = true,
                PositionIn = MoveAnimationOptions.Bottom,
                PositionOut = MoveAnimationOptions.Bottom
            };
            
         LfPopupPage.ShowAsync(this);

         
            
        }

        /// <summary>
        /// EndAndExpand pushes the card to the bottom of the page, and Fill stretches it across the
        /// width inside its 8 margin.
        /// </summary>
        private Frame CreateFrame(View content) => new Frame()
        {
            HorizontalOptions = LayoutOptions.Fill,
            CornerRadius = 8,
            Margin = 8,
            VerticalOptions = LayoutOptions.EndAndExpand,
            Padding = 0,
            HasShadow = false,
            Content = content,
            BackgroundColor = Color.White
        };
        
        /// <summary>
        /// The title sits in the star column, cut to one truncated line. The auto column holds a
        /// 48-wide glyph label. The recognizer is on the whole grid, so a tap on either column
        /// closes the dialog.
        /// </summary>
        View CreateTitle()
        {
            var touch = new TapGestureRecognizer();
            // Dismisses first and then runs the cancel callback.
            touch.Tapped += (sender, args) =>
            {
                LfPopupPage.Dismiss();
                _cancelAction?.Invoke();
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
         /// Runs the same dismiss-then-cancel sequence as the header tap.
         /// </summary>
         void CloseTapped(object sender, System.EventArgs args)
         {
             LfPopupPage.Dismiss();
             _cancelAction?.Invoke();
        }
    }
}
