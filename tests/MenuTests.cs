using UnityEngine;
using Xunit;

// The engine stand-in's state is static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	public class MenuTests
	{
		[Fact]
		public void PlayLoadsSelect()
		{
			Play.Level("Menu");
			Play.Run("click Play");
			Assert.Contains("level Select", Host.printed);
		}
	}
}
