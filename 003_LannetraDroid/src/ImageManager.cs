/*
 * Downloads an image from a URL and decodes the bytes into an Android Bitmap; it returns null when
 * the download yields no bytes.
 */
using System.Net;
using Android.Graphics;
using Android.Views;
using Android.Widget;

namespace LanneTra.Droid
{
    public class ImageManager
    {
        /// <summary>
        /// DownloadData is synchronous, so the calling thread blocks until the whole image arrives.
        /// </summary>
        public Bitmap GetImageBitmapFromUrl(string url)
        {
            Bitmap imageBitmap = null;

            using (WebClient webClient = new WebClient())
            {
                byte[] imageBytes = webClient.DownloadData(url);
                if (imageBytes != null && imageBytes.Length > 0)
                {
                    imageBitmap = BitmapFactory.DecodeByteArray(imageBytes, 0, imageBytes.Length);
                }
            }

            return imageBitmap;
        }
    }

}
