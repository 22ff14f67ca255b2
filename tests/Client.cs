using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ETHotfix;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestCaseOrderer("Tests.ByOrder", "Tests")]

namespace Tests
{
    /// <summary>The order of a test among the jobs: the program is started once and the tests follow the way a user goes.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class OrderAttribute : Attribute
    {
        public OrderAttribute(int order)
        {
            this.Order = order;
        }

        public int Order { get; }
    }

    public class ByOrder : ITestCaseOrderer
    {
        public IEnumerable<TTestCase> OrderTestCases<TTestCase>(IEnumerable<TTestCase> testCases) where TTestCase : ITestCase
        {
            return testCases.OrderBy(t => t.TestMethod.Method.GetCustomAttributes(typeof(OrderAttribute).AssemblyQualifiedName).FirstOrDefault()?.GetNamedArgument<int>("Order") ?? 0);
        }
    }

    [CollectionDefinition("Program")]
    public class ProgramCollection : ICollectionFixture<Client>
    {
    }

    /// <summary>
    /// The program, started once the way Player starts it (ETModel.Init on the frame loop), against the server
    /// stand-in on a loopback port; the tests act on it as a user would, through Player's commands.
    /// </summary>
    public sealed class Client : IDisposable
    {
        private readonly Process server;
        private readonly List<string> serverLines = new List<string>();

        public Client()
        {
            string data = Path.Combine(Path.GetTempPath(), "client-tests-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", data);
            this.Port = FreePorts();
            Environment.SetEnvironmentVariable("LOGIN_ADDRESS", $"127.0.0.1:{this.Port}");
            this.server = Process.Start(new ProcessStartInfo("dotnet", $"\"{Path.Combine(AppContext.BaseDirectory, "GameServer.dll")}\" {this.Port}")
            {
                RedirectStandardInput = true, RedirectStandardOutput = true, UseShellExecute = false,
            });
            this.server.OutputDataReceived += (s, e) =>
            {
                lock (this.serverLines)
                {
                    this.serverLines.Add(e.Data ?? "");
                }
            };
            this.server.BeginOutputReadLine();
            Assert.True(this.WaitFor(() => this.ServerSaid("listening") != null), "the server stand-in didn't start");
            this.Init = new GameObject("Init").AddComponent<ETModel.Init>();
            this.Frames(2);
        }

        public int Port { get; }
        public ETModel.Init Init { get; }

        /// <summary>Two free loopback ports in a row: the server stand-in takes port and port + 1.</summary>
        private static int FreePorts()
        {
            while (true)
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                int port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                try
                {
                    TcpListener next = new TcpListener(IPAddress.Loopback, port + 1);
                    next.Start();
                    next.Stop();
                    return port;
                }
                catch (SocketException)
                {
                }
            }
        }

        /// <summary>
        /// Runs frames of a sixtieth of a second. The program runs as it does under Player, without the test
        /// runner's synchronization context (which would wait for the program's async methods to end).
        /// </summary>
        public void Frames(int count)
        {
            SynchronizationContext.SetSynchronizationContext(null);
            for (int i = 0; i < count; i++)
            {
                EngineLoop.Tick(1 / 60f);
            }
        }

        /// <summary>
        /// Runs frames at about the pace of the real clock until the condition holds, letting the network deliver
        /// between them; false after ten seconds.
        /// </summary>
        public bool Until(Func<bool> condition)
        {
            Stopwatch clock = Stopwatch.StartNew();
            while (clock.Elapsed.TotalSeconds < 10)
            {
                this.Frames(1);
                if (condition())
                {
                    return true;
                }
                Thread.Sleep(15);
            }
            return false;
        }

        private bool WaitFor(Func<bool> condition)
        {
            Stopwatch clock = Stopwatch.StartNew();
            while (clock.Elapsed.TotalSeconds < 20 && !condition())
            {
                Thread.Sleep(10);
            }
            return condition();
        }

        /// <summary>A user's command, as Player takes it (click, type, show).</summary>
        public string Do(string command)
        {
            SynchronizationContext.SetSynchronizationContext(null);
            string result = Player.Program.Run(command);
            this.Frames(1);
            return result;
        }

        public void Click(string path)
        {
            string result = this.Do("click " + path);
            Assert.True(result == "ok", $"click {path}: {result}; the screen:\n{Player.Program.Show()}");
        }

        public void Type(string path, string text) => Assert.Equal("ok", this.Do($"type {path} {text}"));

        public bool Visible(string ui) => UGUIComponent.Instance.GetUI(ui)?.Panel.activeInHierarchy == true;

        /// <summary>Waits for the UI to show.</summary>
        public void Shows(string ui) => Assert.True(this.Until(() => this.Visible(ui)), $"{ui} didn't show; the screen:\n{Player.Program.Show()}");

        /// <summary>The text at that path, once the UI shows it.</summary>
        public string Text(string path) => Player.Program.Find(path)?.GetComponents<Text>().FirstOrDefault()?.text;

        /// <summary>Waits for the text at that path to say that.</summary>
        public void Says(string path, string text) => Assert.True(this.Until(() => this.Text(path) == text), $"{path} says \"{this.Text(path)}\", not \"{text}\"; the screen:\n{Player.Program.Show()}");

        /// <summary>Types a line on the server stand-in's console.</summary>
        public void Server(string command) => this.server.StandardInput.WriteLine(command);

        /// <summary>How many lines the server stand-in has printed.</summary>
        public int ServerLines
        {
            get
            {
                lock (this.serverLines)
                {
                    return this.serverLines.Count;
                }
            }
        }

        /// <summary>The last line the server stand-in printed after the first lines that holds the text, or null.</summary>
        public string ServerSaid(string text, int after = 0)
        {
            lock (this.serverLines)
            {
                return this.serverLines.Skip(after).LastOrDefault(l => l.Contains(text));
            }
        }

        /// <summary>Runs frames until the server stand-in prints a line with the text after the first lines, and gives it.</summary>
        public string WaitServerSaid(string text, int after = 0)
        {
            Assert.True(this.Until(() => this.ServerSaid(text, after) != null), $"the server never said \"{text}\"");
            return this.ServerSaid(text, after);
        }

        public void Dispose()
        {
            this.server.Kill();
        }
    }
}
