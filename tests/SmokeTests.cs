using Xunit;
namespace Tests { public class SmokeTests { [Fact] public void Device() { GameThread.Run(() => Assert.NotNull(GameThread.Device)); } } }
