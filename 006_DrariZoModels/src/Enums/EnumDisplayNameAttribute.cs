/*
 * An attribute holding a display name string, set on enum members through its DisplayName
 * property.
 */
using System;

namespace DrariZo.Models.Enums
{
    public class EnumDisplayNameAttribute : Attribute
    {
        private string _displayName;

        public string DisplayName
        {
            get { return _displayName; }
            set { _displayName = value; }
        }
    }
}
