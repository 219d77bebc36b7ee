// Stand-in for Android.Text (Html, ISpanned) and Android.Text.Format in Mono.Android: HTML turns
// into its plain text.
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;

namespace Android.Text
{
    /// <summary>
    /// FromHtml keeps no spans here: it drops every tag, turns br and closing p tags into line
    /// breaks and trims the text, while Android keeps the styling as spans.
    /// </summary>
    public interface ISpanned : Java.Lang.ICharSequence { }

    public static class Html
    {
        sealed class Spanned : Java.Lang.Object, ISpanned
        {
            readonly Java.Lang.String text;
            public Spanned(string s) { text = new Java.Lang.String(s); }
            public char CharAt(int index) => text.CharAt(index);
            public int Length() => text.Length();
            public Java.Lang.ICharSequence SubSequenceFormatted(int start, int end) => text.SubSequenceFormatted(start, end);
            public IEnumerator<char> GetEnumerator() => text.GetEnumerator();
            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => text.GetEnumerator();
            public override string ToString() => text.ToString();
        }

        public static ISpanned FromHtml(string source)
        {
            var s = Regex.Replace(source ?? "", @"<br\s*/?>|</p>", "\n", RegexOptions.IgnoreCase);
            return new Spanned(WebUtility.HtmlDecode(Regex.Replace(s, "<[^>]*>", "")).Trim());
        }
    }
}

namespace Android.Text.Format
{
    public class DateFormat : Java.Lang.Object { }
}
