namespace Shared.Business.Components.Search
{
    /// <summary>
    /// The microphone of the search field. The platform services offer no speech recogniser, so
    /// nothing is heard: the microphone is offered again at once and the text stays as it is.
    /// </summary>
    public class SpeechToTextProcess
    {
        private readonly AutoCompleteViewModel _viewModel;

        public SpeechToTextProcess(AutoCompleteViewModel viewModel)
        {
            _viewModel = viewModel;
        }

        public void StartSpeechToText()
        {
            _viewModel.MicrophoneIcon.IsEnable = true;
        }
    }
}
