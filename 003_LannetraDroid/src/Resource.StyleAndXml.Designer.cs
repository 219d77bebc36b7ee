#pragma warning disable 1591

namespace LanneTra.Droid
{
	
	public partial class Resource
	{
		
		public partial class Style
		{
			
			static Style()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style()
			{
			}
		}

        public partial class Xml
        {
            // aapt resource value: 0x7f070000
            public const int file_paths = 2131165184;

            public const int Preferences = 2131165185;

            public const int VoiceNotificationsPreferences = 2131165186;

            static Xml()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Xml()
            {
            }
        }

    }
}
#pragma warning restore 1591
