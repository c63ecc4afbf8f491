using System;
using System.Diagnostics;
using Xunit;

namespace CulminatingAssignment.Tests
{
    /// <summary>
    /// Each test plays the built game as a process of its own, because all of its state is static and
    /// Main plays one whole game.
    /// </summary>
    public class GameTests
    {
        /// <summary>
        /// Rooms 1 to 9 won: the fight in rooms 1 and 2, then the right item and the fight in each of
        /// rooms 3 to 9.
        /// </summary>
        private const string NINE_ROOMS = "b\nb\na\nrock\nb\na\ngreen cookie\nb\na\ntorch\nb\na\ngold coin\nb\n" +
            "a\nrope\nb\na\nhorn\nb\na\nshrinking potion\nb\n";

        /// <summary>
        /// Starts the game, writes the input to it, closes its standard input and returns what it
        /// printed.
        /// </summary>
        private static string Play(string input)
        {
            var start = new ProcessStartInfo("dotnet", "CulminatingAssignment.dll")
            {
                WorkingDirectory = AppContext.BaseDirectory,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                UseShellExecute = false
            };

            using (Process game = Process.Start(start))
            {
                game.StandardInput.Write(input);

                game.StandardInput.Close();

                string output = game.StandardOutput.ReadToEnd();

                game.WaitForExit();

                Assert.Equal(0, game.ExitCode);

                return output;
            }
        }

        [Fact]
        public void WonGame()
        {
            string output = Play(NINE_ROOMS + "n\n");

            // The dagger is given after room 1 and used in room 2.
            Assert.Contains("You found a dagger!", output);

            Assert.Contains("You did 4 damage to the skeleton warrior", output);

            // The rock used in room 3 leaves the inventory and the rest close up, so room 4 lists
            // the torch it adds right after them.
            Assert.Contains("1 green cookie", output);

            Assert.Contains("3 torch", output);

            int story = output.IndexOf("You enter the tenth and final room.");

            Assert.InRange(story, 0, output.IndexOf("You see a weird pendant on the floor."));

            Assert.Contains("You received the ultimate sword!", output);

            Assert.Contains("The ultimate anime god of life and death has been slain!", output);

            Assert.EndsWith("Congratulations! You have freed yourself from the dungeon!!" + Environment.NewLine, output);
        }

        [Fact]
        public void RoomMenuAndInventory()
        {
            string output = Play("x\na\nsword\na\nrock\na\nb\nb\n");

            string[] steps =
            {
                "That was not an option", "Select what to do", "Type item you want to use",
                "That's not a valid option", "Select what to do", "Type item you want to use", "Nothing happened",
                "Select what to do", "The monster has noticed your presence, prepare for battle!", "The mutant rat appeared"
            };

            int at = 0;

            foreach (string step in steps)
            {
                at = output.IndexOf(step, at);

                Assert.True(at >= 0, "Missing in order: " + step);

                at += step.Length;
            }
        }

        [Fact]
        public void LostFight()
        {
            string output = Play("b\nb\nb\n");

            Assert.Contains("You have failed, you miserable pleb... git gud", output);

            Assert.DoesNotContain("You enter the fourth room", output);
        }

        [Fact]
        public void PendantSummonsTheBoss()
        {
            string output = Play(NINE_ROOMS + "maybe\ny\n");

            Assert.Contains("That isn't a valid selection!", output);

            Assert.Contains("You picked up the pendent!", output);

            Assert.Contains("The talisman vibrates.", output);

            Assert.DoesNotContain("You received the ultimate sword!", output);

            Assert.Contains("You have failed, you miserable pleb... git gud", output);

            Assert.DoesNotContain("Congratulations!", output);
        }
    }
}
