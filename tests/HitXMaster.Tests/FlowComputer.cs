using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace HitXMaster.Tests
{
    /// <summary>
    /// Runs the flow-computer stand-in (stubs/flowcomputer.py) on a port link of the test's own
    /// and collects the lines it prints, one per request served. Dispose stops it with SIGTERM,
    /// which removes the link.
    /// </summary>
    public sealed class FlowComputer : IDisposable
    {
        private readonly Process _process;
        private readonly List<string> _lines = new List<string>();

        public FlowComputer(string link)
        {
            this.Link = link;
            string script = Path.Combine(RepoRoot, "stubs", "flowcomputer.py");
            var startInfo = new ProcessStartInfo("python3", "\"" + script + "\" --link \"" + link + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            this._process = Process.Start(startInfo);
            this._process.OutputDataReceived += (sender, e) =>
            {
                if (e.Data != null)
                {
                    lock (this._lines)
                    {
                        this._lines.Add(e.Data);
                    }
                }
            };
            this._process.BeginOutputReadLine();
            // The stand-in prints LISTENING once its link is made.
            if (!this.WaitForLine("LISTENING", 10000))
            {
                this.Dispose();
                throw new InvalidOperationException("The flow computer did not make " + link);
            }
        }

        /// <summary>
        /// The folder holding HitXMaster.sln, found upwards from the test assembly's folder.
        /// </summary>
        public static string RepoRoot
        {
            get
            {
                // CodeBase, not Location: xunit may run a shadow copy of the assembly.
                string dir = Path.GetDirectoryName(new Uri(typeof(FlowComputer).Assembly.CodeBase).LocalPath);
                while (!File.Exists(Path.Combine(dir, "HitXMaster.sln")))
                {
                    dir = Path.GetDirectoryName(dir);
                }
                return dir;
            }
        }

        public string Link { get; }

        /// <summary>
        /// The lines printed so far. The stand-in prints a line just before it replies, and the
        /// line reaches this list a moment after the program has the reply: the getter waits for it.
        /// </summary>
        public List<string> Lines
        {
            get
            {
                Thread.Sleep(50);
                return this.Printed;
            }
        }

        private List<string> Printed
        {
            get
            {
                lock (this._lines)
                {
                    return new List<string>(this._lines);
                }
            }
        }

        /// <summary>
        /// True once a printed line contains text; false when none has after timeoutMs.
        /// </summary>
        public bool WaitForLine(string text, int timeoutMs = 5000)
        {
            var watch = Stopwatch.StartNew();
            while (!this.Printed.Exists(line => line.Contains(text)))
            {
                if (watch.ElapsedMilliseconds > timeoutMs)
                {
                    return false;
                }
                Thread.Sleep(20);
            }
            return true;
        }

        public void Dispose()
        {
            // Process.Kill sends SIGKILL, which would leave the link behind.
            using (var kill = Process.Start(new ProcessStartInfo("kill", "-TERM " + this._process.Id) { UseShellExecute = false }))
            {
                kill.WaitForExit();
            }
            this._process.WaitForExit();
            this._process.Dispose();
        }
    }
}
