// Resource ids of the files under Resources/ (written by hand in the form the Android build generates).
#pragma warning disable 1591

namespace DecksAndDungeon_Android
{
	public class Resource
	{
		
		static Resource()
		{
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public Resource()
		{
		}
		
		public class Drawable
		{
			
			// aapt resource value: 0x7f010000
			public static int IngameIconNoBG = 2130771968;
			
			// aapt resource value: 0x7f010001
			public static int icon_android_small = 2130771969;
			
			static Drawable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable()
			{
			}
		}
		
		public class Layout
		{
			
			// aapt resource value: 0x7f020000
			public static int activity_main = 2130837504;
			
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout()
			{
			}
		}
	}
}
#pragma warning restore 1591
