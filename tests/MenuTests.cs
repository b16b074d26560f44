using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void MenuStartShowsBannerWhileAdsAreNotRemoved ()
	{
		new GameObject ("IC_Mainmenu").AddComponent<IC_Mainmenu> ();
		Engine.Frame ();
		Assert.True (GSSdk.Instance.admobBanner);
		Assert.Contains ("GSSdk: ad sequence 0", Output);
	}
}
