/*
 * Adapts the Facebook SDK callback interface to three settable C# delegates for cancel, error and
 * success, and ignores any event whose delegate is unset. Each handler reads its delegate into a
 * local once, so the same delegate is both checked and invoked.
 */
using System;
using Android.Locations;
using Android.OS;
using Android.Runtime;
using Plugin.BLE.Abstractions.Contracts;
using Xamarin.Facebook;
using Xamarin.Facebook.Share;

namespace LanneTra.Droid
{
    class FacebookCallback<TResult> : Java.Lang.Object, IFacebookCallback where TResult : Java.Lang.Object
    {
        public Action HandleCancel { get; set; }
        public Action<FacebookException> HandleError { get; set; }
        public Action<TResult> HandleSuccess { get; set; }

        public void OnCancel()
        {
            var c = HandleCancel;

            if (c != null)
            {
                c();
            }
        }

        public void OnError(FacebookException error)
        {
            var c = HandleError;

            if (c != null)
            {
                c(error);
            }
        }

        public void OnSuccess(Java.Lang.Object result)
        {
            var c = HandleSuccess;

            if (c != null)
            {
                // The SDK hands the result over as a plain Java object, and JavaCast converts it
                // to TResult before the success delegate receives it.
                c(result.JavaCast<TResult>());
            }
        }
    }
}
