// Stand-in for Android.Views.IMenu, IMenuItem and MenuInflater (Mono.Android): menus keep their
// items (from code or Resources/menu/<name>.xml); the device chooses them by id name, number or title.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Content;

namespace Android.Views
{
    /// <summary>
    /// Unlike Android's MenuInflater, inflating here reads only each item's id, title and
    /// orderInCategory. It drops icons, showAsAction, groups and visibility, and puts items of
    /// submenus flat into the same menu.
    /// </summary>
    [Flags]
    public enum ShowAsAction { Never = 0, IfRoom = 1, Always = 2, WithText = 4, CollapseActionView = 8 }

    public interface IMenu : Android.Runtime.IJavaObject
    {
        IMenuItem Add(int groupId, int itemId, int order, string title);
        IMenuItem Add(string title);
        IMenuItem FindItem(int id);
        IMenuItem GetItem(int index);
        void RemoveItem(int id);
        void Clear();
        int Size();
    }

    public interface IMenuItem : Android.Runtime.IJavaObject
    {
        int ItemId { get; }
        string TitleFormatted { get; }
        IMenuItem SetTitle(string title);
        IMenuItem SetIcon(int iconRes);
        void SetShowAsAction(ShowAsAction actionEnum);
    }

    /// <summary>Menu of an activity, toolbar or navigation view.</summary>
    public class Menu : Java.Lang.Object, IMenu
    {
        internal readonly List<MenuItem> Items = new List<MenuItem>();

        public IMenuItem Add(int groupId, int itemId, int order, string title)
        {
            var item = new MenuItem { ItemId = itemId, Order = order, TitleFormatted = title };
            int at = Items.FindIndex(i => i.Order > order);
            if (at < 0) Items.Add(item); else Items.Insert(at, item);
            return item;
        }
        public IMenuItem Add(string title) => Add(0, 0, 0, title);
        public IMenuItem FindItem(int id) => Items.FirstOrDefault(i => i.ItemId == id);
        public IMenuItem GetItem(int index) => Items[index];
        public void RemoveItem(int id) => Items.RemoveAll(i => i.ItemId == id);
        public void Clear() => Items.Clear();
        public int Size() => Items.Count;

        /// <summary>Stand-in: the item whose id name, number or title is key.</summary>
        public IMenuItem Find(string key) => Items.FirstOrDefault(i => AppResources.Name("id", i.ItemId) == key || i.ItemId.ToString() == key || string.Equals(i.TitleFormatted, key, StringComparison.OrdinalIgnoreCase));

        /// <summary>Stand-in: one line per visible item, e.g. "  menu share_item "Share"".</summary>
        public string Describe(string indent)
        {
            var lines = Items.Select(i => $"{indent}menu {AppResources.Name("id", i.ItemId) ?? i.ItemId.ToString()} \"{i.TitleFormatted}\"");
            return string.Join("\n", lines);
        }
    }

    public class MenuItem : Java.Lang.Object, IMenuItem
    {
        public int ItemId { get; internal set; }
        internal int Order;
        public string TitleFormatted { get; internal set; }
        public int Icon { get; private set; }
        public ShowAsAction ShowAsAction { get; private set; }
        public IMenuItem SetTitle(string title) { TitleFormatted = title; return this; }
        public IMenuItem SetIcon(int iconRes) { Icon = iconRes; return this; }
        public void SetShowAsAction(ShowAsAction actionEnum) { ShowAsAction = actionEnum; }
    }

    public class MenuInflater : Java.Lang.Object
    {
        public MenuInflater(Context context) { }

        public void Inflate(int menuRes, IMenu menu)
        {
            int order = 0;
            foreach (var e in AppResources.LoadXml("menu", menuRes).Root.Descendants().Where(x => x.Name.LocalName == "item"))
            {
                var a = new XmlAttributeSet(e);
                // Items without orderInCategory get 0, 1, 2 and so on in file order here, where
                // Android gives them 0.
                menu.Add(0, AppResources.RefId(a.Get("id")), int.TryParse(a.Get("orderInCategory"), out var o) ? o : order++, a.Text("title"));
            }
        }
    }
}
