#pragma warning disable 1591

namespace migapp
{
	public partial class Resource
	{
		
		public partial class Style
		{
			
			// aapt resource value: 0x7f100000
			public const int OutlinedNo = 2131755008;
			
			static Style()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style()
			{
			}
		}
	}
}
#pragma warning restore 1591
