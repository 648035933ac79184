/*
 * Describes one dashboard tab: delegates supply its title and main layout on demand, alongside
 * header visibility and a footer menu position.
 */
using System;
using Xamarin.Forms;

namespace Shared.Business.Components.Dashboard
{
    public class TabItemModel
    {
        /// <summary>
        /// This property is private, and only the constructor sets it.
        /// </summary>
        Func<string> Title { get; set; }
        public Func<Layout<View>> MainGrid { get; set; }
        public bool IsVisibleHeader { get; set; }
        public FooterMenuPosition MenuPosition { get; set; }

        public TabItemModel(Func<string> title, Func<Layout<View>> mainGrid, bool isVisibleHeader = true)
        {
            // MenuPosition is not set here and keeps its default until assigned.
            Title           = title;
            MainGrid        = mainGrid;
            IsVisibleHeader = isVisibleHeader;
        }

    }
}
