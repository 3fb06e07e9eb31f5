// Stand-ins for the Android sides of Plugin.CurrentActivity, Plugin.Permissions and ZXing.Net.Mobile (not served by NuGet): the current activity, the permission results, and the barcode writer that draws ZXing.Net's matrix on an Android bitmap.
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using ZXing;
using ZXing.Common;
using ZXing.Rendering;

namespace Plugin.CurrentActivity
{
    public class CrossCurrentActivity
    {
        public static CrossCurrentActivity Current { get; } = new CrossCurrentActivity();

        // The activity created last.
        public Activity Activity => Application.Started.LastOrDefault();
    }
}

namespace Plugin.Permissions
{
    public class PermissionsImplementation
    {
        public static PermissionsImplementation Current { get; } = new PermissionsImplementation();

        public void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
            for (int i = 0; i < permissions.Length; i++)
                Android.Util.Log.Info("Permissions", permissions[i] + ": " + grantResults[i]);
        }
    }
}

namespace ZXing.Mobile
{
    public class BarcodeWriter : BarcodeWriter<Bitmap> { }

    public class BitmapRenderer : IBarcodeRenderer<Bitmap>
    {
        public Bitmap Render(BitMatrix matrix, BarcodeFormat format, string content) => Render(matrix, format, content, null);

        public Bitmap Render(BitMatrix matrix, BarcodeFormat format, string content, EncodingOptions options)
        {
            var bitmap = Bitmap.CreateBitmap(matrix.Width, matrix.Height, Bitmap.Config.Argb8888);
            for (int y = 0; y < matrix.Height; y++)
                for (int x = 0; x < matrix.Width; x++)
                    bitmap.SetPixel(x, y, matrix[x, y] ? Color.Black : Color.White);
            return bitmap;
        }
    }
}

namespace ZXing.Net.Mobile.Forms.Android
{
    public static class Platform
    {
        // The scanner view needs nothing more from the host.
        public static void Init() { }
    }
}
