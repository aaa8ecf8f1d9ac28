// One test a job, through the scene the host builds: press and type as a player does, run frames
// as the host does, and check what the scene then shows.
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

/// <summary>
/// Each test runs on a new instance of this class, so each one starts from its own freshly loaded
/// Menu scene.
/// </summary>
public class JobTests
{
    /// <summary>
    /// Role names in the order a seat's charCount reaches them. charCount 1 is Agent and 11 is
    /// Mercenary; index 0 has no role of its own.
    /// </summary>
    private static readonly string[] Roles =
    {
        "Agent", "Bodyguard", "Medic", "Diver", "Climber", "Geologist", "Scout", "Leader", "Engineer", "Exterminator", "Mercenary",
    };

    /// <summary>
    /// One name for each of the six seats. Turn checks pick from it modulo the number of seats in
    /// play.
    /// </summary>
    private static readonly string[] Names = { "Ann", "Bob", "Cy", "Di", "Ed", "Flo" };

    private readonly SceneHost host = new SceneHost();

    public JobTests()
    {
        // Loads the scene and runs its Start and first Update. The printed lines are dropped, but
        // lastShown is set, so later commands report only changes.
        host.Start();
    }

    // Runs each command as the host does, and gives back all that it printed.
    private List<string> Run(params string[] lines) => lines.SelectMany(host.Run).ToList();

    /// <summary>
    /// Throws if the name is not one that Shown reports. Only texts, images, game objects and
    /// cameras are reported, not scripts or audio sources.
    /// </summary>
    private string Shown(string name) => host.Shown()[name];

    /// <summary>
    /// Read from Objects on every access, because a scene load replaces every script with a new
    /// instance.
    /// </summary>
    private CharManagement Chars => (CharManagement)host.Objects["CharManagement"];

    /// <summary>
    /// The six PlayerInfo objects that Wire created for the current CharManagement, in seat order.
    /// </summary>
    private CharManagement.PlayerInfo[] Seats =>
        new[] { Chars.Player1, Chars.Player2, Chars.Player3, Chars.Player4, Chars.Player5, Chars.Player6 };

    private SetupManager Setup => (SetupManager)host.Objects["SetupManager"];

    [Fact]
    public void PlayerCountStaysWithinOneToSixAndShowsTheFifthAndSixthBoxes()
    {
        // A fresh load starts the count at 1 (the end-game test checks this), so this click checks
        // that the count holds at the floor.
        Run("click SetupManager.subtractPlayerCount");
        Assert.Equal("- 1 -", Shown("SetupManager.playerCountDisplay"));
        for (var count = 2; count <= 6; count++)
        {
            Run("click SetupManager.addPlayerCount");
            Assert.Equal($"- {count} -", Shown("SetupManager.playerCountDisplay"));
            // Box 5 is shown only from five players up, and box 6 only at six.
            Assert.Equal(count >= 5 ? "shown" : "hidden", Shown("SetupManager.Player5Box"));
            Assert.Equal(count == 6 ? "shown" : "hidden", Shown("SetupManager.Player6Box"));
        }
        // A seventh press checks the cap of six.
        Run("click SetupManager.addPlayerCount");
        Assert.Equal("- 6 -", Shown("SetupManager.playerCountDisplay"));
        Run("click SetupManager.subtractPlayerCount");
        Assert.Equal("- 5 -", Shown("SetupManager.playerCountDisplay"));
        Assert.Equal("hidden", Shown("SetupManager.Player6Box"));
    }

    [Fact]
    public void NavigationShiftsTheMainCameraAndBeginLandsBesideTheSessionCamera()
    {
        // After Start, both cameras sit at the origin. Only the main one renders.
        Assert.Equal("(0, 0, 0) rendering", Shown("mainCamera"));
        Assert.Equal("(0, 0, 0) not rendering", Shown("sessionCamera"));
        // The stub's Translate adds offsets, so each button's move is the difference between
        // readings. goNext adds (630, 0, 3), goBack adds (-630, 0, 3), whatsNew adds (-630, 0, 3),
        // and Begin adds (0, 0, -6).
        Run("click Back.goNext");
        Assert.Equal("(630, 0, 3) rendering", Shown("mainCamera"));
        Run("click Back.goBack");
        Assert.Equal("(0, 0, 6) rendering", Shown("mainCamera"));
        Run("click Back.whatsNew");
        Assert.Equal("(-630, 0, 9) rendering", Shown("mainCamera"));
        Run("click Back.Begin");
        Assert.Equal("(-630, 0, 3) rendering", Shown("mainCamera"));
    }

    [Fact]
    public void SessionCompanionMovesTheMainCamera700Right()
    {
        Run("click CameraMovement.loadSessionCompanion");
        Assert.Equal("(700, 0, 3) rendering", Shown("mainCamera"));
    }

    [Fact]
    public void DifficultyStepsThroughItsThreeNamesAndStopsAtEitherEnd()
    {
        // The expected sequence takes NORMAL as the lowest name. Two adds from it reach EXPERT,
        // and a third add holds there.
        var steps = new[]
        {
            ("subtract", "- NORMAL -"), ("add", "- HARD -"), ("add", "- EXPERT -"), ("add", "- EXPERT -"), ("subtract", "- HARD -"),
        };
        foreach (var (button, name) in steps)
        {
            Run($"click SetupManager.{button}DifficultyCount");
            Assert.Equal(name, Shown("SetupManager.difficultyDisplay"));
        }
    }

    [Fact]
    public void EachExpansionButtonFlipsItsOwnFlagAndBlip()
    {
        // Each flag is read through a lambda, so the check sees the live value after each click.
        var expansions = new (string, Func<bool>)[]
        {
            ("investigation", () => Setup.investigationSelected),
            ("annihilation", () => Setup.annihilationSelected),
            ("extraction", () => Setup.extractionSelected),
        };
        foreach (var (expansion, selected) in expansions)
        {
            // Every round ends with its blip hidden and its flag false again, so each expansion
            // starts from the loaded state.
            Assert.Equal("hidden", Shown($"SetupManager.{expansion}Blip"));
            Run($"click SetupManager.{expansion}Button");
            Assert.Equal("shown", Shown($"SetupManager.{expansion}Blip"));
            Assert.True(selected());
            Run($"click SetupManager.{expansion}Button");
            Assert.Equal("hidden", Shown($"SetupManager.{expansion}Blip"));
            Assert.False(selected());
        }
    }

    [Fact]
    public void DieRollShowsTheFaceItRolledUntilConfirmed()
    {
        Assert.Equal("hidden", Shown("SetupManager.DiceRollWindow"));
        // Sixty rolls make it likely that every face is drawn. Each roll must leave the window
        // shown and set the image sprite to match the rolled face.
        for (var roll = 0; roll < 60; roll++)
        {
            Run("click SetupManager.RollDice");
            Assert.Equal("shown", Shown("SetupManager.DiceRollWindow"));
            Assert.InRange(Setup.diceShow, 1, 6);
            Assert.Equal($"D{Setup.diceShow}", Shown("SetupManager.DiceImage"));
        }
        Run("click SetupManager.DiceRollConfirmButton");
        Assert.Equal("hidden", Shown("SetupManager.DiceRollWindow"));
    }

    [Fact]
    public void EveryRoleOfEverySeatShowsItsTitleArtAndHealthAndTakesTheTypedName()
    {
        for (var n = 1; n <= 6; n++)
        {
            var seat = Seats[n - 1];
            // The test expects seat n to start on role n. Its running index is kept in step with
            // charCount.
            var index = n;
            var taken = seat.PlayerName;
            // Up past the last role, then down past the first.
            var presses = Enumerable.Repeat(1, 12 - n).Concat(Enumerable.Repeat(-1, 12));
            foreach (var (step, press) in presses.Select((press, step) => (step, press)))
            {
                var typed = $"Seat {n} step {step}";
                // The name is typed before the click, so it is taken only by a click that leaves a
                // role selected.
                Run($"type CharManagement.Player{n}.PlayerNameString {typed}",
                    $"click CharManagement.Player{n}.{(press > 0 ? "AddCount" : "RemoveCount")}");
                index = Math.Clamp(index + press, 0, 11);
                Assert.Equal(index, seat.charCount);
                // At 0 nothing else changes: the first role stays shown and the name stays as it was.
                var role = Roles[Math.Max(index, 1) - 1];
                taken = index > 0 ? typed : taken;
                Assert.Equal($"- THE {role.ToUpper()} -", Shown($"CharManagement.Player{n}.CharName"));
                Assert.Equal(role, Shown($"CharManagement.Player{n}.PlayerArt"));
                // Bodyguard has a health cap of 5 and every other role has 3. Any role change
                // resets health to the cap.
                Assert.Equal(role == "Bodyguard" ? 5 : 3, seat.healthCap);
                Assert.Equal(seat.healthCap, seat.PlayerHealth);
                Assert.Equal(taken, seat.PlayerName);
            }
        }
    }

    [Fact]
    public void NamesAreTakenOnNextAndShownOnTheTurnDisplay()
    {
        for (var n = 1; n <= 6; n++)
        {
            Run($"type CharManagement.Player{n}.PlayerNameString {Names[n - 1]}");
        }
        // Typed names stay unread until goNext, so the display still shows its starting text.
        Assert.Equal("Caver", Shown("CharManagement.nameDisplay"));
        Run("click CharManagement.goNext");
        Assert.Equal("Ann", Shown("CharManagement.nameDisplay"));
        Assert.Equal(Names, Seats.Select(seat => seat.PlayerName));
    }

    [Theory]
    [InlineData(2, 4)]
    [InlineData(5, 5)]
    [InlineData(6, 6)]
    public void TurnsWalkTheSeatsFromPlayerOneAndEachRoundPassesTheLeadOn(int players, int seats)
    {
        // Starting from 1, players - 1 presses set the count.
        Run(Enumerable.Repeat("click SetupManager.addPlayerCount", players - 1).ToArray());
        for (var n = 1; n <= 6; n++)
        {
            Run($"type CharManagement.Player{n}.PlayerNameString {Names[n - 1]}");
        }
        // goNext takes the names. Confirm and startCompanion then put the companion on its first
        // turn.
        Run("click CharManagement.goNext", "click Soundboard.Confirm", "click CharManagement.startCompanion");
        for (var round = 1; round <= 3; round++)
        {
            for (var turn = 0; turn < seats; turn++)
            {
                // Round r starts with seat r - 1. For example, with four seats, round 2, turn 3
                // gives Names[(1 + 3) % 4], which is Ann.
                Assert.Equal(Names[(round - 1 + turn) % seats], Shown("CharManagement.nameDisplay"));
                Assert.Equal("hidden", Shown("hazardPrompt"));
                Run("click CharManagement.nextPlayer");
            }
            Assert.Equal($"Round {round + 1}", Shown("CharManagement.roundDisplay"));
            // After the round's last turn the round number goes up and the hazard prompt appears.
            // Confirm hides it before the next round.
            Assert.Equal("shown", Shown("hazardPrompt"));
            Run("click Soundboard.Confirm");
        }
    }

    [Fact]
    public void HealthChangesTheShownPlayerWithinZeroAndTheRoleCap()
    {
        // Player 1 becomes Bodyguard with cap 5, and Player 2 becomes Medic with cap 3. Before the
        // companion starts, the health display follows Player 1.
        Run("click CharManagement.Player1.AddCount", "click CharManagement.Player2.AddCount");
        Assert.Equal("- 5 HEALTH -", Shown("CharManagement.healthDisplay"));
        Run("click CharManagement.healthAdd");
        Assert.Equal("- 5 HEALTH -", Shown("CharManagement.healthDisplay"));
        // Six removals from 5 check that health holds at the floor of 0.
        Run(Enumerable.Repeat("click CharManagement.healthRemove", 6).ToArray());
        Assert.Equal("- 0 HEALTH -", Shown("CharManagement.healthDisplay"));
        Run("click CharManagement.healthAdd");
        Assert.Equal("- 1 HEALTH -", Shown("CharManagement.healthDisplay"));

        // nextPlayer moves the display to Player 2 at 3, so the removal gives 2. Player 1 keeps
        // its 1.
        Run("click CharManagement.startCompanion", "click CharManagement.nextPlayer", "click CharManagement.healthRemove");
        Assert.Equal("- 2 HEALTH -", Shown("CharManagement.healthDisplay"));
        Assert.Equal(1, Chars.Player1.PlayerHealth);
    }

    [Theory]
    [InlineData("", "Flood CaveIn Gas Tremor Horror OutOfTime")]
    [InlineData("investigation", "Flood CaveIn Gas Tremor Horror OutOfTime Doom")]
    [InlineData("extraction", "Flood CaveIn Gas Tremor Horror OutOfTime Leaper")]
    [InlineData("investigation extraction", "Flood CaveIn Gas Tremor Horror OutOfTime Leaper Doom")]
    public void SoundboardWalksTheCardsTheExpansionsAllowAndConfirmPlaysTheShownOne(string expansions, string cards)
    {
        // An empty list of expansions splits to nothing, so no button is clicked.
        Run(expansions.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(e => $"click SetupManager.{e}Button").ToArray());
        var expected = cards.Split(' ');
        // Repeating the last card adds one extra Next, which checks that the walk stops at the
        // end. The base game takes six clicks plus one.
        foreach (var card in expected.Append(expected.Last()))
        {
            Run("click Soundboard.Next");
            Assert.Equal(card, Shown("Soundboard.Card"));
        }
        Assert.Equal("shown", Shown("hazardPrompt"));
        // Confirm plays the clip named after the shown card with SD added. It is read from the
        // line that Frame prints for the audio source.
        Assert.Contains($"Soundboard.audioPlay: played {expected.Last()}SD", Run("click Soundboard.Confirm"));
        Assert.Equal("hidden", Shown("hazardPrompt"));
        // This walks back from the last card. Ending on the first card twice checks that Previous
        // also stops.
        foreach (var card in expected.Reverse().Skip(1).Append(expected[0]))
        {
            Run("click Soundboard.Previous");
            Assert.Equal(card, Shown("Soundboard.Card"));
        }
    }

    [Fact]
    public void EndGameBuildsTheMenuSceneAfresh()
    {
        // A snapshot of everything shown after the first load.
        var start = host.Shown();
        Run("click SetupManager.addPlayerCount", "click SetupManager.addDifficultyCount", "click Back.goNext",
            "type CharManagement.Player1.PlayerNameString Ann", "click CharManagement.goNext");
        Assert.NotEqual(start, host.Shown());
        // endGame requests Menu, and Frame carries out the load after Update.
        Assert.Contains("scene: Menu loaded", Run("click CharManagement.endGame"));
        // The dictionaries are compared by content, so every text, image, object and camera is
        // back to its loaded value.
        Assert.Equal(start, host.Shown());
        // Setup reads the new SetupManager from the rebuilt Objects, not the one whose count was
        // raised.
        Assert.Equal(1, Setup.playerCount);
    }
}
