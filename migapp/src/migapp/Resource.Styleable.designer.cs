#pragma warning disable 1591

namespace migapp {
	
	
	public partial class Resource {
		
		/// <summary>
		/// Styleable attributes that can be used in an xml file.
		/// </summary>
		public partial class Styleable {
			
			public static int[] CardDoubleOutlined = new int[] {
					2130903045,
					2130903046,
					2130903040,
					2130903041,
					2130903042,
					2130903043};
			
			// aapt resource value: 0
			public const int CardDoubleOutlined_label0i = 0;
			
			// aapt resource value: 1
			public const int CardDoubleOutlined_label1i = 1;
			
			// aapt resource value: 2
			public const int CardEntry_canBeError0 = 2;
			
			// aapt resource value: 3
			public const int CardEntry_canBeError1 = 3;
			
			// aapt resource value: 4
			public const int CardEntry_errorMarginX0 = 4;
			
			// aapt resource value: 5
			public const int CardEntry_errorMarginX1 = 5;
			
			public static int[] CardOutlined = new int[] {
					2130903044};
			
			// aapt resource value: 0
			public const int CardOutlined_label0 = 0;
			
			private Styleable() {
			}
		}
		
		public class Xml {
			
			// aapt resource value: 0x7f120000
			public const int image_share_filepaths = 2131886080;
			
			// aapt resource value: 0x7f120001
			public const int provider_paths = 2131886081;
			
			// aapt resource value: 0x7f120002
			public const int provider_paths_2 = 2131886082;
			
			// aapt resource value: 0x7f120003
			public const int xamarin_essentials_fileprovider_file_paths = 2131886083;
			
			static Xml() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Xml() {
			}
		}
	}
}
#pragma warning restore 1591
