// Stand-in for ZXing.Net.Mobile.Forms: the camera scanner view. The text device has no camera
// picture; its "scan TEXT" command is the user pointing the camera at a code holding TEXT.
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Xamarin.Forms;

[assembly: InternalsVisibleTo("AndroidHost")]

namespace ZXing
{
    /// <summary>A decoded code.</summary>
    public class Result
    {
        internal Result(string text)
        {
            Text = text;
        }

        public string Text { get; }

        public override string ToString() => Text;
    }
}

namespace ZXing.Net.Mobile.Forms
{
    public class ZXingScannerView : View
    {
        public static readonly BindableProperty IsScanningProperty = BindableProperty.Create(nameof(IsScanning), typeof(bool), typeof(ZXingScannerView), false);
        public static readonly BindableProperty IsAnalyzingProperty = BindableProperty.Create(nameof(IsAnalyzing), typeof(bool), typeof(ZXingScannerView), true);
        public static readonly BindableProperty IsTorchOnProperty = BindableProperty.Create(nameof(IsTorchOn), typeof(bool), typeof(ZXingScannerView), false);
        public static readonly BindableProperty ScanResultCommandProperty = BindableProperty.Create(nameof(ScanResultCommand), typeof(ICommand), typeof(ZXingScannerView));

        /// <summary>The camera is on.</summary>
        public bool IsScanning
        {
            get => (bool)GetValue(IsScanningProperty);
            set => SetValue(IsScanningProperty, value);
        }

        /// <summary>The frames are decoded.</summary>
        public bool IsAnalyzing
        {
            get => (bool)GetValue(IsAnalyzingProperty);
            set => SetValue(IsAnalyzingProperty, value);
        }

        /// <summary>Only kept: the text device has no torch.</summary>
        public bool IsTorchOn
        {
            get => (bool)GetValue(IsTorchOnProperty);
            set => SetValue(IsTorchOnProperty, value);
        }

        /// <summary>Executed with the ZXing.Result of each code read.</summary>
        public ICommand ScanResultCommand
        {
            get => (ICommand)GetValue(ScanResultCommandProperty);
            set => SetValue(ScanResultCommandProperty, value);
        }

        /// <summary>
        /// The device: the camera sees a code holding the text. It is read only while the camera is
        /// on and analyzing; returns whether it was read.
        /// </summary>
        internal bool SendScanResult(string text)
        {
            if (!IsScanning || !IsAnalyzing)
                return false;
            var result = new Result(text);
            var command = ScanResultCommand;
            if (command != null && command.CanExecute(result))
                command.Execute(result);
            return true;
        }
    }
}
