using Shared.Business.Components.Home.Main;
using Shared.Business.Components.Home.Main.Maps;

namespace Shared.Business.Components.Home.BookConfirm
{
    /// <summary>A step that books through BookingConfirmProcess: what the process reads from it.</summary>
    public interface IBookingConfirmProcess
    {
        ConfirmBookingFragmentProperty ConfirmBookingProperty { get; }

        MapManager MapManager { get; }

        NextFragment NextFragment { get; }
    }
}
