// Stand-in for ZXing.Net.Mobile.Forms: the barcode scanner page, written from its callers only
// (not the real library). There is no camera: the page shows an entry holding what the camera
// "sees" (preset from CameraText, which the start program may set) and a button that scans it.
using Xamarin.Forms;

namespace ZXing.Net.Mobile.Forms
{
    // What a scan found.
    public class ScanResult
    {
        public ScanResult(string text)
        {
            Text = text;
        }

        public string Text { get; }
    }

    public delegate void ScanResultDelegate(ScanResult result);

    public class ZXingScannerPage : ContentPage
    {
        // What the stand-in camera sees when a scanner page opens.
        public static string CameraText { get; set; } = "";

        private readonly Entry _seen;

        public ZXingScannerPage()
        {
            Title = "Scan";
            _seen = new Entry { Text = CameraText, Placeholder = "Code in view" };
            Button scan = new Button { Text = "Scan" };
            scan.Clicked += (sender, e) => Scan();
            Content = new StackLayout { Children = { _seen, scan } };
        }

        public event ScanResultDelegate OnScanResult;

        public bool IsScanning { get; set; } = true;

        // Scans what the camera sees: a result with its text, or null when nothing is in view.
        public void Scan()
        {
            if (!IsScanning)
            {
                return;
            }
            string text = _seen.Text;
            OnScanResult?.Invoke(string.IsNullOrWhiteSpace(text) ? null : new ScanResult(text));
        }
    }
}
