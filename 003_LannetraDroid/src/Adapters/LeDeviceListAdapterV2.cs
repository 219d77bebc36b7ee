/*
 * Keeps a list of discovered Bluetooth devices and shows each device's name in a list row.
 * AddDevice filters incoming devices and Clear empties the list. Neither method notifies the list
 * view, so the caller has to refresh it. GetView reuses rows through a ViewHolder stored in the
 * view's Tag.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.Widget;
using Android.Content;
using Android.Views;
using Android.Bluetooth;
using Android.Graphics;

namespace LanneTra.Droid.Adapters
{
	public class LeDeviceListAdapterV2 : BaseAdapter 
	{
		private LayoutInflater mInflator;

		// Associated context
		Context context;

		/// <summary>
		/// The public setter lets callers replace the whole list that Count, GetItem and GetView
		/// read.
		/// </summary>
		public List<BluetoothDevice> mLeDevices { get; set; }

		public LeDeviceListAdapterV2(Context c)
		{
			context = c;
			mLeDevices = new List<BluetoothDevice>();
			mInflator = LayoutInflater.From(context);
		}

		public void AddDevice(BluetoothDevice device)
		{
			// Skips devices already in the list, using List.Contains equality, and devices whose
			// name is null or empty.
			if (!mLeDevices.Contains (device) && !string.IsNullOrEmpty(device.Name)) {
				mLeDevices.Add (device);
			}
		}

		public BluetoothDevice GetDevice(int position)
		{
			return mLeDevices [position];
		}

		public void Clear()
		{
			mLeDevices.Clear();
		}

		public override int Count
		{
			get { return mLeDevices.Count; }
		}

		public override Java.Lang.Object GetItem(int position)
		{
			return mLeDevices[position];
		}

		public override long GetItemId(int position)
		{
			return position;
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			ViewHolder viewHolder;

			// General ListView optimization code.
			if (convertView == null)
			{
				// Only new rows inflate the layout, look up the views and load the font asset. A
				// reused row takes all of these from its ViewHolder.
				convertView = mInflator.Inflate(Resource.Layout.listview_ble, null);

				viewHolder = new ViewHolder();

				viewHolder.DeviceName = convertView.FindViewById<TextView>(Resource.Id.name);
				viewHolder.DeviceName.Typeface = Typeface.CreateFromAsset(context.Assets, "fonts/RobotoCondensed/RobotoCondensed-Light.ttf");
				viewHolder.Container = convertView.FindViewById<LinearLayout>(Resource.Id.ll);

				convertView.Tag = viewHolder;
			} 
			else
			{
				// No need to re-create the row with all the inflations and finds, so just get a handle on the ViewHolder
				viewHolder = (ViewHolder)convertView.Tag;
			}

			// Get the current device
			var deviceName = mLeDevices[position].Name;
			// A device whose name is null or empty when the row is drawn gets a fixed fallback
			// label.
			if (deviceName != null && deviceName.Length > 0) {
				viewHolder.DeviceName.Text = deviceName;
			} else {
				viewHolder.DeviceName.Text = "Périphérique Inconnu";
			}

			return convertView;
		}

		/// <summary>
		/// Derives from Java.Lang.Object so that it can be stored in a view's Tag.
		/// </summary>
		private class ViewHolder : Java.Lang.Object
		{
			public TextView DeviceName { get; set; }
			public LinearLayout Container { get; set;}
		}
	}
}
