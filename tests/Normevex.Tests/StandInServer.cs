using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Autofac;
using Normevex.Client;

namespace Normevex.Tests
{
    /// <summary>
    /// Runs the stand-in server (stubs/ServiceHost, built with the solution) on the ports of
    /// App.config for the tests of one class, and stops it after them: each class that takes it
    /// as its fixture starts from the simulated rack of a fresh server.
    /// </summary>
    public sealed class StandInServer : IDisposable
    {
        private readonly Process process;
        private readonly ManualResetEvent running = new ManualResetEvent(false);

        public StandInServer()
        {
            var output = AppDomain.CurrentDomain.BaseDirectory;
            var root = new DirectoryInfo(output);
            while (!File.Exists(Path.Combine(root.FullName, "Normevex.sln")))
            {
                root = root.Parent;
            }
            // The same configuration as the tests: .../bin/<configuration>/net48/.
            var configuration = new DirectoryInfo(output).Parent.Name;
            var exe = Path.Combine(root.FullName, "stubs", "ServiceHost", "bin", configuration, "net48", "ServiceHost.exe");
            var onMono = Type.GetType("Mono.Runtime") != null;
            process = new Process
            {
                StartInfo = new ProcessStartInfo(onMono ? "mono" : exe, onMono ? "\"" + exe + "\"" : "")
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    CreateNoWindow = true
                }
            };
            process.OutputDataReceived += (s, e) =>
            {
                if (e.Data != null && e.Data.Contains("Stand-in server running")) running.Set();
            };
            process.ErrorDataReceived += (s, e) => { };
            process.Start();
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            if (!running.WaitOne(TimeSpan.FromSeconds(60)))
            {
                Dispose();
                throw new InvalidOperationException("The stand-in server did not start: " + exe);
            }
        }

        /// <summary>
        /// A container of the client's own registrations, whose channels reach the server.
        /// </summary>
        public static IContainer ClientContainer()
        {
            var builder = new ContainerBuilder();
            builder.RegisterModule(new ClientModule());
            return builder.Build();
        }

        public void Dispose()
        {
            try
            {
                if (!process.HasExited)
                {
                    process.Kill();
                    process.WaitForExit(5000);
                }
            }
            catch (InvalidOperationException)
            {
                // Already gone.
            }
            process.Dispose();
        }
    }
}
