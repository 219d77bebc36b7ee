/*
 * Feeds training item names, stored as resource keys, to a draggable list view, which can reorder
 * them in place. SwapItems exchanges two entries, records the dragged item's new index in
 * mMobileCellPosition and refreshes the list. GetView then draws the row at that index invisible.
 * Row text is looked up in the string resources for a culture resolved once in the constructor.
 */
using LanneTra.Resources.Strings;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Support.V4.View;
using System.Resources;
using Android.Graphics;
using System.Threading;

namespace LanneTra.Droid.Adapters
{
    public class DraggableListAdapter : BaseAdapter ,DraggableListView.IDraggableListAdapter 
    {
        private Typeface _nunitoRegularTypeface;
        private ResourceManager _resourceManager;
        private CultureInfo _cultureInfo;

        public List<string> Items { get; set; }
  
        /// <summary>
        /// Index of the dragged row; int.MinValue matches no position, so no row is hidden until
        /// this is set.
        /// </summary>
        public int mMobileCellPosition { get; set; }
        
        private Activity context;

        public DraggableListAdapter(Activity context, List<string> items)
            : base()
        {
            this.Items = items;
            this.context = context;
            this.mMobileCellPosition = int.MinValue;

            _nunitoRegularTypeface = Typeface.CreateFromAsset(context.Assets, "fonts/Nunito/Nunito-Regular.ttf");

            _resourceManager = LanneTra.Resources.Strings.Resources.ResourceManager;
            _cultureInfo = Thread.CurrentThread.CurrentCulture;
            CultureInfoManager cultureInfoManager = new CultureInfoManager();
            _cultureInfo = cultureInfoManager.DetermineCulture(_cultureInfo);
        }
  
        public override Java.Lang.Object GetItem(int position)
        {
            return Items[position];
        }
  
        public override long GetItemId(int position)
        {
            return position;
        }
  
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView;
            if (view == null)
            {
                view = context.LayoutInflater.Inflate(Resource.Layout.listviewitem_yourtraining, parent, false);
            }
  
            var textView = view.FindViewById<TextView>(Resource.Id.itemTextView);
            textView.Typeface = _nunitoRegularTypeface;

            if (textView != null)
            {
                // Items hold resource keys; a key with no matching resource gives null text.
                textView.Text = _resourceManager.GetString(Items.ElementAt(position), _cultureInfo);
            }
  
            // Visibility and translation are reset on every bind because a recycled row may carry
            // state that was set for another position.
            view.Visibility = mMobileCellPosition == position ? ViewStates.Invisible : ViewStates.Visible;
            view.TranslationY = 0;
            return view;
        }
  
        public override int Count { get { return Items.Count; } }
  
        /// <summary>
        /// indexTwo is taken as the dragged item's new position: SwapItems(2, 3) leaves the item at
        /// index 3 and hides row 3.
        /// </summary>
        public void SwapItems(int indexOne, int indexTwo)
        {
            var temp = Items[indexOne];
            Items[indexOne] = Items[indexTwo];
            Items[indexTwo] = temp;
            mMobileCellPosition = indexTwo;
            NotifyDataSetChanged();
        }
    }
}
