/*
 * Checks the ping display, the speed-hack report, and that a game option survives a restart.
 * Restarted starts a second Player process on the same data and drives it over its console. It
 * writes show until the output holds a given text, then writes the given command lines. The last
 * test uses it to log in afresh and read back the option that an earlier test saved.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using ETHotfix;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    /// <summary>Frame rate and ping, the speed-hack report, and the game options kept across a restart.</summary>
    public partial class Jobs
    {
        [Fact, Order(860)]
        public void ThePingDelayIsShownAndASpeedHackIsReported()
        {
            Text ping = Player.Program.Find("MainCanvas/FPS/PingText").GetComponent<Text>();
            // Clearing the text first makes Until wait for a value written after this point rather
            // than one shown before.
            ping.text = "";
            Assert.True(this.client.Until(() => ping.text.EndsWith("ms")));
            // The loopback answers in well under 128 ms: all four bars.
            Assert.Equal("wifi_4_32", Player.Program.Find("MainCanvas/FPS/PingIcon").GetComponent<Image>().sprite.name);

            // Forty seconds of game time in a moment: the game runs faster than the clock.
            int before = this.client.ServerLines;
            // 2400 frames, sixty for each of the forty seconds, are run in one go.
            this.client.Frames(40 * 60);
            this.client.WaitServerSaid("Arthur reports: Account anomaly detected speedhack", before);
        }

        /// <summary>
        /// Each game option is a Toggle under GameSetCanvas, found by its child name.
        /// </summary>
        private Toggle Option(string name) => Player.Program.Find("GameSetCanvas/" + name).GetComponent<Toggle>();

        [Fact, Order(861)]
        public void AGameOptionIsSavedInTheLocalDataFile()
        {
            // The settings button is only found once the menu is expanded, so the menu is clicked
            // first when the button is missing.
            if (Player.Program.Find("MainCanvas/DCenter/Frame_Setting_Test") == null)
            {
                this.client.Click("MainCanvas/DCenter/Frame_Menu_Test");
            }
            this.client.Click("MainCanvas/DCenter/Frame_Setting_Test");
            this.client.Shows("GameSetCanvas");
            // Nothing was saved at the start: the options are GameSetConfigInfo's defaults, read into the "close" toggles.
            Assert.True(this.Option("Toggle_CloseSound").isOn && this.Option("Toggle_CloseMusic").isOn);
            Assert.False(this.Option("Toggle_RefuseTeam").isOn);

            this.client.Click("GameSetCanvas/Toggle_RefuseTeam");
            // The click updates GameSetInfoTools at once, while the file is checked only after the
            // canvas is shut.
            Assert.True(GameSetInfoTools.IsRefuseTeam);
            this.client.Click("GameSetCanvas/ShutBtn");
            // The file name joins LocalBinaryData with the application's company name and sits
            // under Unity's persistent data path.
            Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "LocalBinaryData" + Application.companyName + ".bin")));
        }

        /// <summary>Player started again on the same data, as a user would, with its options; its console is read for what it shows.</summary>
        private sealed class Restarted : IDisposable
        {
            /// <summary>
            /// The player process, killed when the instance is disposed.
            /// </summary>
            private readonly Process process;
            /// <summary>
            /// Console output that the output handler collects and When clears; every use locks on
            /// it because the handler runs on another thread.
            /// </summary>
            private readonly StringBuilder output = new StringBuilder();

            public Restarted(string options = "")
            {
                // Runs Player.dll from the test's own directory under dotnet, with stdin and
                // stdout redirected so that When can type commands and read the output.
                this.process = Process.Start(new ProcessStartInfo("dotnet", $"\"{Path.Combine(AppContext.BaseDirectory, "Player.dll")}\" {options}")
                {
                    RedirectStandardInput = true, RedirectStandardOutput = true, UseShellExecute = false,
                });
                this.process.OutputDataReceived += (s, e) =>
                {
                    lock (this.output)
                    {
                        this.output.AppendLine(e.Data);
                    }
                };
                // Starts the asynchronous reads that feed the handler above; without this call no
                // output is collected.
                this.process.BeginOutputReadLine();
            }

            /// <summary>Shows the screen until it holds the text, then types the lines.</summary>
            public void When(string shown, params string[] lines)
            {
                // The restarted program has twenty seconds to show the text before the test fails
                // with what it printed in the last round.
                Stopwatch clock = Stopwatch.StartNew();
                while (true)
                {
                    lock (this.output)
                    {
                        // The buffer is cleared whether or not the text matched, so each round
                        // searches only what arrived after the previous show.
                        if (this.output.ToString().Contains(shown))
                        {
                            this.output.Clear();
                            break;
                        }
                        Assert.True(clock.Elapsed.TotalSeconds < 20, $"the restarted program never showed {shown}:\n{this.output}");
                        this.output.Clear();
                    }
                    // Asks the program to print its screen again, then gives the output 300 ms to
                    // arrive.
                    this.process.StandardInput.WriteLine("show");
                    Thread.Sleep(300);
                }
                // The lines are typed only once the text has been seen, all in one burst.
                foreach (string line in lines)
                {
                    this.process.StandardInput.WriteLine(line);
                }
            }

            public void Dispose() => this.process.Kill();
        }

        [Fact, Order(990)]
        public void TheSavedOptionIsBackAfterARestart()
        {
            // Gawain's account is created on the server first, so the restarted program can log in
            // with it.
            this.client.Server("account Gawain secret3");
            using Restarted again = new Restarted();
            again.When("AnnouncementCanvas", "click AnnouncementCanvas/StartBtn");
            again.When("LoginEnterBtn", "type LoginCanvas/Login/LoginAccountInput Gawain", "type LoginCanvas/Login/LoginPasswordInput secret3", "click LoginCanvas/Login/LoginEnterBtn");
            again.When("Line 1", "click ChooseServerCanvas/ZoneContent/Item0", "click ChooseServerCanvas/LineContent/Item0");
            again.When("ChooseRoleCanvas", "click ChooseRoleCanvas/CreateBtn", "click CreateRoleCanvas/Toggroups/Knight",
                    "type CreateRoleCanvas/NameInputField Gawain", "click CreateRoleCanvas/StartBtn");
            again.When("Frame_Menu_Test", "click MainCanvas/DCenter/Frame_Menu_Test", "click MainCanvas/DCenter/Frame_Setting_Test");
            // The shown screen must mark the toggle as on, meaning the option saved by the earlier
            // test was read back at startup.
            again.When("Toggle_RefuseTeam (on)");
        }
    }
}
