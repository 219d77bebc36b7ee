// Stand-in for Picasso (Square.Picasso), the image loader: a load reads the resource or the file
// on the UI thread, as the real loader answers, and hands it to the image view or target; nothing
// is cached, so invalidating does nothing.
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Widget;

namespace Square.Picasso
{
    public interface ITarget : IJavaObject
    {
        void OnBitmapLoaded(Bitmap p0, Picasso.LoadedFrom p1);
        void OnBitmapFailed(Drawable p0);
        void OnPrepareLoad(Drawable p0);
    }

    public class Picasso : Java.Lang.Object
    {
        public sealed class LoadedFrom : Java.Lang.Object
        {
            LoadedFrom() { }
            public static readonly LoadedFrom Disk = new LoadedFrom();
        }

        readonly Context context;
        Picasso(Context context) { this.context = context; }

        /// <summary>
        /// Each call builds a new loader in this stub, while Picasso hands out one shared instance.
        /// </summary>
        public static Picasso With(Context context) => new Picasso(context);

        public RequestCreator Load(int resourceId) => new RequestCreator(context, resourceId, null);
        public RequestCreator Load(Java.IO.File file) => new RequestCreator(context, 0, file.AbsolutePath);

        public void Invalidate(Java.IO.File file) { }
    }

    public class RequestCreator : Java.Lang.Object
    {
        readonly Context context;
        readonly int resourceId;
        readonly string path;

        internal RequestCreator(Context context, int resourceId, string path) { this.context = context; this.resourceId = resourceId; this.path = path; }

        /// <summary>
        /// These three return the request unchanged in this stub, while Picasso resizes or crops
        /// the image to fit the view.
        /// </summary>
        public RequestCreator Fit() => this;
        public RequestCreator CenterCrop() => this;
        public RequestCreator CenterInside() => this;

        public void Into(ImageView target) => Post(() =>
        {
            if (path == null) target.SetImageResource(resourceId);
            else target.SetImageBitmap(BitmapFactory.DecodeFile(path));
        });

        public void Into(ITarget target)
        {
            target.OnPrepareLoad(null);
            Post(() =>
            {
                Bitmap bitmap = path == null ? BitmapFactory.DecodeResource(context.Resources, resourceId) : BitmapFactory.DecodeFile(path);
                if (bitmap == null) target.OnBitmapFailed(null);
                else target.OnBitmapLoaded(bitmap, Picasso.LoadedFrom.Disk);
            });
        }

        static void Post(Action action) => new Handler(Looper.MainLooper).Post(action);
    }
}
