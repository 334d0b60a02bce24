using UnityEngine;
using Xunit;

// The engine stand-in's state is static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	public class MetrosTests
	{
		[Fact]
		public void DistanceIsCountedShownAndSaved()
		{
			Host.Reset();
			GameObject display = new GameObject("Metros");
			Metros metros = display.AddComponent<Metros>();
			metros.displayMetros = display.AddComponent<GUIText>();
			for (int i = 0; i < 120; i++)
				Host.Frame(1 / 60f);
			Assert.Equal("10m", metros.displayMetros.text);
			Assert.InRange(PlayerPrefs.GetInt("Metros"), 9, 10);
			Assert.Equal(PlayerPrefs.GetInt("Metros"), PlayerPrefs.GetInt("HighMetros"));
		}
	}
}
