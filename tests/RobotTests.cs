using UnityEngine;
using Xunit;

namespace Tests
{
	public class RobotTests
	{
		[Fact]
		public void OnlyAPontosColisorTriggerAddsAPoint()
		{
			Play.Level("Fase", 1);
			Play.Run("wait 0.1");
			Play.Spawn("StarRed");
			Play.Run("contact Player StarRed(Clone)", "wait 0.1");
			Assert.Equal(0, Play.Script<PlayerPontos>("Player").QuantPontos);
			Assert.DoesNotContain("play pointgetsound", Host.printed);
		}
	}
}
