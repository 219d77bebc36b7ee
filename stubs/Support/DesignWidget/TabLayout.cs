// Stand-in for Android.Support.Design.Widget.TabLayout (design support library): tabs with their
// texts, one selected; set up with a pager, its tabs follow the pager's pages and select them.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Support.V4.View;
using Android.Util;
using Android.Views;

namespace Android.Support.Design.Widget
{
    public class TabLayout : ViewGroup
    {
        public interface IOnTabSelectedListener : Android.Runtime.IJavaObject
        {
            void OnTabSelected(Tab tab);
            void OnTabUnselected(Tab tab);
            void OnTabReselected(Tab tab);
        }

        public sealed class Tab : Java.Lang.Object
        {
            internal TabLayout Parent;
            public string Text { get; private set; }
            public int Position => Parent?.tabs.IndexOf(this) ?? -1;
            public Tab SetText(string text) { Text = text; return this; }
        }

        public class TabSelectedEventArgs : EventArgs
        {
            public TabSelectedEventArgs(Tab tab) { Tab = tab; }
            public Tab Tab { get; }
        }

        readonly List<Tab> tabs = new List<Tab>();
        Tab selected;
        ViewPager pager;

        public TabLayout(Context context) : base(context) { }
        public TabLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<TabSelectedEventArgs> TabSelected;

        public Tab NewTab() => new Tab();
        Tab GetTabAt(int index) => index >= 0 && index < tabs.Count ? tabs[index] : null;

        public void AddTab(Tab tab)
        {
            tab.Parent = this;
            tabs.Add(tab);
            if (selected == null) Select(tab);
        }

        void Select(Tab tab)
        {
            // Selecting the selected tab again does nothing here, and no unselected or reselected
            // event is raised, while Android's TabLayout reports the previous tab as unselected
            // and a repeat as reselected.
            if (tab == selected) return;
            selected = tab;
            TabSelected?.Invoke(this, new TabSelectedEventArgs(tab));
            if (pager != null && pager.CurrentItem != tab.Position) pager.CurrentItem = tab.Position;
        }

        public void SetupWithViewPager(ViewPager viewPager)
        {
            if (pager != null) pager.PageSelected -= PageSelected;
            pager = viewPager;
            tabs.Clear();
            selected = null;
            if (pager == null) return;
            pager.PageSelected += PageSelected;
            var a = pager.Adapter;
            for (int i = 0; a != null && i < a.Count; i++) AddTab(NewTab().SetText(a.GetPageTitle(i)));
            if (GetTabAt(pager.CurrentItem) is Tab t) Select(t);
        }

        void PageSelected(object sender, ViewPager.PageSelectedEventArgs e) { if (GetTabAt(e.Position) is Tab t) Select(t); }

        public override string DumpState => tabs.Count == 0 ? null : "tabs " + string.Join(" | ", tabs.Select(t => (t == selected ? "*" : "") + "\"" + t.Text + "\""));

        public override bool DeviceItem(int n)
        {
            if (GetTabAt(n) is not Tab t) return false;
            Select(t);
            return true;
        }
    }
}
