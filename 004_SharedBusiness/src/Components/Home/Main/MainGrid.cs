using System;
using Xamarin.Forms;

namespace Shared.Business.Components.Home.Main
{
    /// <summary>
    /// View of a step (fragment) of the home page; its BindingContext is a MainViewModel. The
    /// step's panel reports its size through OnSizeChanged.
    /// </summary>
    public class MainGrid : Grid
    {
        protected void OnSizeChanged(object sender, EventArgs e)
        {
            if (sender is View view)
                (BindingContext as MainViewModel)?.OnViewSizeChanged(view.Width, view.Height);
        }

        /// <summary>The page has put another step in this one's place; a step lets go of what it holds here.</summary>
        public virtual void Dispose()
        {
        }
    }
}
