/*
 * Sets a prepared MediaPlayer to loop, so its video starts again whenever it reaches the end.
 */
using System;
using Android.Media;
using Android.Runtime;

namespace LanneTra.Droid.Fragments
{
    class FirstTestIntroButtKicksFragmentVideoLoop:Java.Lang.Object, MediaPlayer.IOnPreparedListener
    {
        public void OnPrepared(MediaPlayer mp)
        {
            mp.Looping = true;
        }
    }
}
