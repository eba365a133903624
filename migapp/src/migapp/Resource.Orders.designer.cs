#pragma warning disable 1591

namespace migapp {
	
	
	public partial class Resource {
		
		public partial class Id {
			
			public const int menuAnnullaApertura = 2131292161;
			
			public const int menuApprovaProgr = 2131292162;
			
			public const int menuValida = 2131292163;
			
			public const int menuChangeResp = 2131292164;
			
			public const int menuQRCode = 2131292165;
			
			public const int menuReso = 2131292166;
		}
	}
}
