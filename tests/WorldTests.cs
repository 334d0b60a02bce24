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
	
		[Fact]
		public void DivingWithNoCloudSpeedsUpAMetalCube()
		{
			Play.Level("Fase", 2, 2);
			Play.Run("wait 3.5", "press", "wait 0.1");
			Rigidbody metal = Play.Spawn("CubeMetal").rigidbody;
			Play.Run("wait 0.5");
			Assert.Empty(GameObject.FindGameObjectsWithTag("Cloud"));
			Assert.True(metal.velocity.y >= 50);
		}
	}
}
