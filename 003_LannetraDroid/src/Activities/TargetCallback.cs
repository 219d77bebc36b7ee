/*
 * Receives the image loaded by Picasso, cuts it to a 1080×1080 thumbnail, rotates it by the
 * activity's camera orientation when that is nonzero, and passes it to the owning
 * SharePictureActivity. It then runs the activity's fit handler and enables its buttons.
 */
using System.Collections.Generic;

using Android.Graphics;
using Android.Widget;

using Square.Picasso;

namespace LanneTra.Droid.Activities
{
    public class TargetCallback : Java.Lang.Object, ITarget
    {
        private ImageView _imageView;
        private List<Button> _buttonsToEnable;
        private Bitmap _bitmap;
        SharePictureActivity _activity;

        public TargetCallback(SharePictureActivity activity)
        {
            _activity = activity;
        }

        /// <summary>
        /// Builds a new filtered bitmap rotated by the given degrees, then recycles the input, so
        /// callers must not reuse the bitmap they pass in.
        /// </summary>
        private Bitmap RotateBitmap(Bitmap img, int degree)
        {
            Matrix matrix = new Matrix();
            matrix.PostRotate(degree);
            Bitmap rotatedImg = Bitmap.CreateBitmap(img, 0, 0, img.Width, img.Height, matrix, true);
            img.Recycle();
            return rotatedImg;
        }

        public void OnBitmapLoaded(Bitmap p0, Picasso.LoadedFrom p1)
        {
            if  (_activity.CameraOrientationDegree != 0)
            {
                _activity.SetBitmap(RotateBitmap(Android.Media.ThumbnailUtils.ExtractThumbnail(p0, 1080, 1080), _activity.CameraOrientationDegree));
            } else
            {
                _activity.SetBitmap(Android.Media.ThumbnailUtils.ExtractThumbnail(p0, 1080, 1080));
            }

            // Runs after the bitmap is set, calling the fit click handler directly with null
            // sender and arguments.
            _activity._fitButton_Click(null, null);
            _activity.EnableButtons();
        }

        /// <summary>
        /// On a failed load nothing happens, so the buttons are not enabled here.
        /// </summary>
        public void OnBitmapFailed(Android.Graphics.Drawables.Drawable p0)
        {
        }

        public void OnPrepareLoad(Android.Graphics.Drawables.Drawable p0)
        {
        }
    }
}
