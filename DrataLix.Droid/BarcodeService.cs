/*
 * Renders text as a CODE_39 barcode bitmap through ZXing and returns it as a PNG in a memory
 * stream that the caller owns.
 */
using System.IO;
using Xamarin.Forms;
using DrataLix;
using DrataLix.Core;
using ZXing;
using ZXing.Mobile;

[assembly: Dependency(typeof(DrataLix.Droid.BarcodeService))]

namespace DrataLix.Droid
{
    public class BarcodeService : IBarcodeService
    {
        public Stream ConvertImageStream(string text, int width = 600, int height = 100)
        {
            var barcodeWriter = new BarcodeWriter();
            barcodeWriter.Format = ZXing.BarcodeFormat.CODE_39;
            barcodeWriter.Options = new ZXing.Common.EncodingOptions
            {
                Width = width,
                Height = height,
                Margin= 1
            };
            barcodeWriter.Renderer = new BitmapRenderer();
            var bitmap = barcodeWriter.Write(text);
            var stream = new MemoryStream();
            bitmap.Compress(Android.Graphics.Bitmap.CompressFormat.Png, 100, stream);
            // The native bitmap is freed once its PNG bytes are in the stream.
            bitmap.Dispose();
            // Compress leaves the position at the end, so without rewinding a reader would get no
            // bytes.
            stream.Position = 0;
            return stream;
        }

    }
}
