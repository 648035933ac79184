namespace Shared.Business.PartnerComponents.GalteTix
{
    /// <summary>The view model of a tab of the GalteTix home tabs.</summary>
    public interface ITabItem
    {
    }

    /// <summary>A tab that loads its data again when the user asks for it.</summary>
    public interface ITabReload
    {
        void OnTabReload();
    }

    /// <summary>A tab that refreshes its data when what it shows has changed elsewhere.</summary>
    public interface ITabUpdate
    {
        void OnTabUpdate();
    }

    /// <summary>A tab that is told when it is shown and when another tab takes its place.</summary>
    public interface ITabAppear
    {
        void OnTabAppearView();

        void OnTabDisappearView();
    }
}
