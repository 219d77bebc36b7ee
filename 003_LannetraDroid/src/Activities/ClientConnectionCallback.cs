/*
 * Passes the Google API client's connect event to a settable action, which runs on a thread-pool
 * task.
 */
using Android.Gms.Common.Apis;
using System;
using System.Threading.Tasks;

namespace LanneTra.Droid.Activities
{
	class ClientConnectionCallback : Java.Lang.Object, GoogleApiClient.IConnectionCallbacks
	{
		public Action OnConnectedImpl
		{
			get; set;
		}
		public void OnConnected(Android.OS.Bundle connectionHint)
		{
			// If OnConnectedImpl is null, Task.Run throws.
			Task.Run(OnConnectedImpl);
		}
		public void OnConnectionSuspended(int cause)
		{
		}
	}
}
