#pragma warning disable 1591

[assembly: Android.Runtime.ResourceDesignerAttribute("QSF.Resource", IsApplication=false)]

namespace QSF
{
	
	
	/// <summary>Helper class that provides access to the assets included in this project.</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "12.3.99.0")]
	public partial class Resource
	{
		
		static Resource()
		{
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
	}
}
#pragma warning restore 1591
