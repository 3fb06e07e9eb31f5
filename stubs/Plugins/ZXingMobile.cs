// Stand-in for ZXing.Net.Mobile's Forms scanner view (not served by NuGet): the camera is the platform's, and each frame it hands in is decoded by ZXing.Net.
using System;
using Xamarin.Forms;

namespace ZXing.Net.Mobile.Forms
{
    public class ZXingScannerView : View
    {
        public event Action<Result> OnScanResult;

        public bool IsScanning { get; set; }

        // Called by the platform camera with each frame while the view is shown.
        public void ProcessFrame(LuminanceSource frame)
        {
            if (!IsScanning)
                return;
            var result = new BarcodeReaderGeneric().Decode(frame);
            if (result != null)
                OnScanResult?.Invoke(result);
        }
    }
}
