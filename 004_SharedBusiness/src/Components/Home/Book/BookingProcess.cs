namespace Shared.Business.Components.Home.Book
{
    /// <summary>The booking step's way on: the nearby cars stop and the confirm step shows.</summary>
    public class BookingProcess : BookingSuperProcess
    {
        public BookingProcess(BookingFragmentViewModel viewModel) : base(viewModel.BookingPageViewModel)
        {
        }

        public void ShowConfirmFragment()
        {
            StopNearCarRealtime();
            NextFragment.ShowConfirmFragment();
        }
    }
}
