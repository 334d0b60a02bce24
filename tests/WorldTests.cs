using UnityEngine;
using Xunit;

namespace Tests
{
	public class WorldTests
	{
		[Fact]
		public void DistanceIsCountedShownAndSaved()
		{
			Play.Level("Fase", 2);
			Play.Run("wait 2");
			Assert.Equal("10m", Play.Script<GUIText>("Metros").text);
			Assert.InRange(PlayerPrefs.GetInt("Metros"), 9, 10);
			Assert.Equal(PlayerPrefs.GetInt("Metros"), PlayerPrefs.GetInt("HighMetros"));
		}
	}
}
