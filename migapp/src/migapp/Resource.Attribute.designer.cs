#pragma warning disable 1591

namespace migapp {
	public partial class Resource {
		
		public partial class Attribute {
			
			// aapt resource value: 0x7f030000
			public const int canBeError0 = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int canBeError1 = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int errorMarginX0 = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int errorMarginX1 = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int label0 = 2130903044;
			
			// aapt resource value: 0x7f030005
			public const int label0i = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int label1i = 2130903046;
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		
		public class Boolean {
			
			
			// aapt resource value: 0x7f010000
			public const int abc_action_bar_embed_tabs = 2130968576;
			
			// aapt resource value: 0x7f010001
			public const int abc_config_actionMenuItemAllCaps = 2130968577;
			
			// aapt resource value: 0x7f010002
			public const int config_materialPreferenceIconSpaceReserved = 2130968578;
			
			// aapt resource value: 0x7f010003
			public const int is_tablet = 2130968579;
			
			// aapt resource value: 0x7f010004
			public const int mtrl_btn_textappearance_all_caps = 2130968580;
			
			static Boolean() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Boolean() {
			}
		}
	}
}
#pragma warning restore 1591
