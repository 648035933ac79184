#pragma warning disable 1591

namespace PrideZo.Droid {
	
	
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "13.2.2.120")]
	public partial class Resource {
		static Resource() {
            Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public partial class Style {
			
			// aapt's ids for Resources/values/styles.xml
			public const int MainTheme = 0x7f030000;
			
			public const int Theme_Splash = 0x7f030001;
			
			static Style() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
	}
}
#pragma warning restore 1591
