// One test a job, through the scene the host builds: press and type as a player does, run frames
// as the host does, and check what the scene then shows.
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class JobTests
{
    private readonly SceneHost host = new SceneHost();

    public JobTests()
    {
        host.Start();
    }

    // Runs each command as the host does, and gives back all that it printed.
    private List<string> Run(params string[] lines) => lines.SelectMany(host.Run).ToList();

    private string Shown(string name) => host.Shown()[name];

    [Fact]
    public void PlayerCountStaysWithinOneToSixAndShowsTheFifthAndSixthBoxes()
    {
        Run("click SetupManager.subtractPlayerCount");
        Assert.Equal("- 1 -", Shown("SetupManager.playerCountDisplay"));
        for (var count = 2; count <= 6; count++)
        {
            Run("click SetupManager.addPlayerCount");
            Assert.Equal($"- {count} -", Shown("SetupManager.playerCountDisplay"));
            Assert.Equal(count >= 5 ? "shown" : "hidden", Shown("SetupManager.Player5Box"));
            Assert.Equal(count == 6 ? "shown" : "hidden", Shown("SetupManager.Player6Box"));
        }
        Run("click SetupManager.addPlayerCount");
        Assert.Equal("- 6 -", Shown("SetupManager.playerCountDisplay"));
        Run("click SetupManager.subtractPlayerCount");
        Assert.Equal("- 5 -", Shown("SetupManager.playerCountDisplay"));
        Assert.Equal("hidden", Shown("SetupManager.Player6Box"));
    }
}
