// Stand-in for the Facebook SDK's sharing (Xamarin.Facebook.Share, .Model, .Widget): the share
// dialog prints what would be shared as "[share] ..." and the share then succeeds.
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Graphics;
using Xamarin.Facebook.Share.Model;

namespace Xamarin.Facebook.Share
{
    public sealed class SharerResult : Java.Lang.Object
    {
        internal SharerResult() { }
    }
}

namespace Xamarin.Facebook.Share.Model
{
    public abstract class ShareContent : Java.Lang.Object
    {
        internal abstract string Describe();
    }

    public sealed class SharePhoto : Java.Lang.Object
    {
        SharePhoto(Bitmap bitmap) { Bitmap = bitmap; }
        public Bitmap Bitmap { get; }

        public sealed class Builder : Java.Lang.Object
        {
            Bitmap bitmap;
            public Builder SetBitmap(Bitmap value) { bitmap = value; return this; }
            public SharePhoto Build() => new SharePhoto(bitmap);
        }
    }

    public sealed class SharePhotoContent : ShareContent
    {
        SharePhotoContent(List<SharePhoto> photos) { Photos = photos; }
        public IList<SharePhoto> Photos { get; }
        internal override string Describe() => "photos: " + string.Join(", ", Photos.Select(p => p.Bitmap == null ? "none" : $"{p.Bitmap.Width}x{p.Bitmap.Height}"));

        public sealed class Builder : Java.Lang.Object
        {
            readonly List<SharePhoto> photos = new List<SharePhoto>();
            public Builder AddPhoto(SharePhoto photo) { photos.Add(photo); return this; }
            public SharePhotoContent Build() => new SharePhotoContent(photos);
        }
    }

    public sealed class ShareOpenGraphObject : Java.Lang.Object
    {
        ShareOpenGraphObject(List<KeyValuePair<string, string>> values) { Values = values; }
        public IList<KeyValuePair<string, string>> Values { get; }

        public sealed class Builder : Java.Lang.Object
        {
            readonly List<KeyValuePair<string, string>> values = new List<KeyValuePair<string, string>>();
            public Builder PutString(string key, string value) { values.RemoveAll(v => v.Key == key); values.Add(new KeyValuePair<string, string>(key, value)); return this; }
            public ShareOpenGraphObject Build() => new ShareOpenGraphObject(values);
        }
    }

    public sealed class ShareOpenGraphAction : Java.Lang.Object
    {
        ShareOpenGraphAction(string type, Dictionary<string, ShareOpenGraphObject> objects) { ActionType = type; Objects = objects; }
        public string ActionType { get; }
        public IDictionary<string, ShareOpenGraphObject> Objects { get; }

        public sealed class Builder : Java.Lang.Object
        {
            string type;
            readonly Dictionary<string, ShareOpenGraphObject> objects = new Dictionary<string, ShareOpenGraphObject>();
            public Builder SetActionType(string actionType) { type = actionType; return this; }
            public Builder PutObject(string key, ShareOpenGraphObject value) { objects[key] = value; return this; }
            public ShareOpenGraphAction Build() => new ShareOpenGraphAction(type, objects);
        }
    }

    public sealed class ShareOpenGraphContent : ShareContent
    {
        ShareOpenGraphContent(string previewPropertyName, ShareOpenGraphAction action) { PreviewPropertyName = previewPropertyName; Action = action; }
        public string PreviewPropertyName { get; }
        public ShareOpenGraphAction Action { get; }
        internal override string Describe() => Action.ActionType + " " + string.Join(" ", Action.Objects.Select(o =>
            o.Key + " {" + string.Join(", ", o.Value.Values.Select(v => v.Key + "=" + v.Value)) + "}"));

        public sealed class Builder : Java.Lang.Object
        {
            string preview;
            ShareOpenGraphAction action;
            public Builder SetPreviewPropertyName(string name) { preview = name; return this; }
            public Builder SetAction(ShareOpenGraphAction value) { action = value; return this; }
            public ShareOpenGraphContent Build() => new ShareOpenGraphContent(preview, action);
        }
    }
}

namespace Xamarin.Facebook.Share.Widget
{
    public class ShareDialog : Java.Lang.Object
    {
        public sealed class Mode : Java.Lang.Object
        {
            Mode() { }
            public static readonly Mode Automatic = new Mode();
        }

        IFacebookCallback callback;

        public ShareDialog(Activity activity) { }

        /// <summary>
        /// CanShow always gives true here for any content type. In the real SDK, the answer depends
        /// on whether a share mode for that content type is available on the phone.
        /// </summary>
        public static bool CanShow(Java.Lang.Class contentType) => true;

        public static void Show(Activity activity, ShareContent content) => new ShareDialog(activity).Show(content, Mode.Automatic);

        /// <summary>
        /// The callback manager is ignored. The real SDK hands the share result to the callback
        /// through the manager's OnActivityResult, but here Show posts it to the callback directly.
        /// </summary>
        public void RegisterCallback(ICallbackManager callbackManager, IFacebookCallback callback) { this.callback = callback; }

        /// <summary>
        /// The mode is ignored and no dialog or activity is started. The real dialog opens a share
        /// screen, and the user can cancel it or it can fail; here the result is always a success.
        /// </summary>
        public void Show(ShareContent content, Mode mode)
        {
            DeviceHost.Print("share", content.Describe());
            var c = callback;
            Login.LoginManager.Post(() => c?.OnSuccess(new SharerResult()));
        }
    }
}
