// Stand-in for Android.App.Activity's lifecycle: the device (DeviceHost) creates activities from
// intents and calls OnCreate/OnStart/OnResume, OnPause/OnStop/OnDestroy in Android's order.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;

namespace Android.App
{
    public enum Result { Canceled = 0, Ok = -1, FirstUser = 1 }

    public partial class Activity
    {
        internal bool Created, Started, Resumed, Destroyed;
        internal Activity ResultTo;
        internal int RequestCode = -1;
        internal Result ResultCode = Result.Canceled;
        internal Intent ResultData;
        internal Action<int, Result, Intent> ResultSink;
        internal readonly List<Action> PendingResults = new List<Action>();

        public Activity() { }
        public Activity(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public virtual Intent Intent { get; set; }
        public bool IsFinishing { get; internal set; }
        public Application Application => DeviceHost.Application;
        // Activities are never embedded in another here.
        public Activity Parent => null;

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnPostCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnRestart() { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnStop() { }
        protected virtual void OnDestroy() { }
        protected virtual void OnNewIntent(Intent intent) { }
        protected virtual void OnSaveInstanceState(Bundle outState) { }
        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults) { }
        public virtual void OnBackPressed() => Finish();

        public override void StartActivity(Intent intent) => DeviceHost.StartActivity(intent, this, -1);
        public virtual void StartActivityForResult(Intent intent, int requestCode) => DeviceHost.StartActivity(intent, this, requestCode);
        public void SetResult(Result resultCode) { ResultCode = resultCode; ResultData = null; }
        public void SetResult(Result resultCode, Intent data) { ResultCode = resultCode; ResultData = data; }
        public virtual void Finish() => DeviceHost.Finish(this);
        public void FinishAffinity() => DeviceHost.FinishAffinity(this);
        public void RunOnUiThread(Action action) => Looper.MainLooper.RunOnThread(action);
        /// <summary>
        /// No prompt is shown: each permission's result is whatever CheckSelfPermission returns,
        /// delivered later on the UI looper, whereas Android asks the user first.
        /// </summary>
        public void RequestPermissions(string[] permissions, int requestCode) =>
            Looper.MainLooper.Post(() => OnRequestPermissionsResult(requestCode, permissions,
                Array.ConvertAll(permissions, p => CheckSelfPermission(p))));

        // The calls the device makes, in lifecycle order.
        internal void PerformCreate()
        {
            Created = true;
            // The bundle is always null here, as on a first launch; Android passes the saved state
            // when an activity is recreated.
            OnCreate(null);
            if (!IsFinishing) OnPostCreate(null);
        }
        internal void PerformStart()
        {
            if (Started) return;
            if (Created && Destroyed == false && WasStopped) OnRestart();
            Started = true; OnStart();
        }
        internal bool WasStopped;
        internal void PerformResume()
        {
            if (Resumed) return;
            var results = PendingResults.ToArray();
            PendingResults.Clear();
            foreach (var r in results) r();
            Resumed = true; OnResume();
        }
        internal void PerformPause() { if (!Resumed) return; Resumed = false; OnPause(); }
        internal void PerformStop() { if (!Started) return; Started = false; WasStopped = true; OnStop(); }
        internal void PerformDestroy() { if (Destroyed) return; Destroyed = true; OnDestroy(); }
        internal void DeliverResult(int requestCode, Result resultCode, Intent data) => OnActivityResult(requestCode, resultCode, data);
        internal void PerformNewIntent(Intent intent) { Intent = intent; OnNewIntent(intent); }
    }

    public class Application : ContextWrapper
    {
        public Application() { }
        public Application(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public virtual void OnCreate() { }
    }
}
