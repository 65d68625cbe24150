using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ConfigQuantum.Tests
{
    /// <summary>
    /// Runs the meter stand-in (stubs/Meter) as a child process until disposed.
    /// </summary>
    public sealed class MeterProcess : IDisposable
    {
        /// <summary>
        /// This is the child process handle. Pause and Dispose both act on it.
        /// </summary>
        private readonly Process _process;

        /// <summary>
        /// The TCP port the meter listens on. It is 0 for a meter started on a serial device.
        /// </summary>
        public int Port { get; }

        private MeterProcess(Process process, int port)
        {
            _process = process;
            Port = port;
        }

        /// <summary>
        /// Walks up from the test assembly's folder, one parent at a time, until a folder
        /// containing stubs/Meter is found. If the walk reaches the file system root it throws
        /// instead of returning null.
        /// </summary>
        public static string RepoRoot
        {
            get
            {
                string dir = Path.GetDirectoryName(typeof(MeterProcess).Assembly.Location);
                while (dir != null && !Directory.Exists(Path.Combine(dir, "stubs", "Meter")))
                    dir = Path.GetDirectoryName(dir);
                return dir ?? throw new DirectoryNotFoundException("stubs/Meter");
            }
        }

        /// <summary>
        /// Binding to port 0 makes the OS pick a free loopback port. The listener is stopped at
        /// once, so the meter can then bind that port number itself.
        /// </summary>
        public static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// Starts a meter on a free loopback port with the given options and waits for its
        /// listening line.
        /// </summary>
        public static MeterProcess StartNet(params string[] options)
        {
            int port = FreePort();
            // The options follow the port argument, for example "--port 5000 --firmware x5.101".
            return Start(port, $"--port {port} " + string.Join(" ", options));
        }

        /// <summary>
        /// Starts a meter on a serial device path (one end of a pseudo-terminal pair).
        /// </summary>
        public static MeterProcess StartSerial(string device, params string[] options)
        {
            // Port stays 0 here, because the meter is reached through the device and not over TCP.
            return Start(0, $"--serial {device} " + string.Join(" ", options));
        }

        private static MeterProcess Start(int port, string arguments)
        {
            // The meter executable is expected at a fixed Debug/net48 build path under the
            // repository root.
            string exe = Path.Combine(RepoRoot, "stubs", "Meter", "bin", "Debug", "net48", "Meter.exe");
            // Both output streams are redirected so the listening line can be detected. Without
            // UseShellExecute set to false the streams could not be redirected.
            Process process = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\" {arguments}")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            });
            MeterProcess meter = new MeterProcess(process, port);
            ManualResetEventSlim ready = new ManualResetEventSlim();
            // The handler runs on a thread-pool thread for each line of output. Only the first
            // line containing "listening", matched case-insensitively, has an effect, since Set is
            // idempotent.
            process.OutputDataReceived += (s, e) =>
            {
                if (e.Data != null && e.Data.IndexOf("listening", StringComparison.OrdinalIgnoreCase) >= 0)
                    ready.Set();
            };
            process.BeginOutputReadLine();
            // Standard error is read as well, so the child does not stall writing to a pipe that
            // no one drains.
            process.BeginErrorReadLine();
            // If no listening line arrives within 20 seconds the process is killed through
            // Dispose, and a TimeoutException naming the arguments is thrown.
            if (!ready.Wait(TimeSpan.FromSeconds(20)))
            {
                meter.Dispose();
                throw new TimeoutException("The meter stand-in did not start: " + arguments);
            }
            return meter;
        }

        /// <summary>
        /// Stops the meter process without closing its line, so it no longer answers.
        /// </summary>
        public void Pause()
        {
            // SIGSTOP suspends the process, so its port or device stays open but it no longer
            // answers. This lets tests check timeouts. WaitForExit waits only for the kill
            // command, not for the meter.
            Process.Start("kill", "-STOP " + _process.Id).WaitForExit();
        }

        public void Dispose()
        {
            try
            {
                // HasExited and Kill throw InvalidOperationException when no process is associated
                // or it has already gone, and that exception is swallowed here.
                if (!_process.HasExited)
                {
                    _process.Kill();
                    // Waits up to five seconds for the killed process to end.
                    _process.WaitForExit(5000);
                }
            }
            catch (InvalidOperationException)
            {
            }
            // The handle is released whether or not the kill succeeded.
            _process.Dispose();
        }
    }

    /// <summary>
    /// A pseudo-terminal pair joined by socat, which also logs the traffic between the two ends.
    /// </summary>
    public sealed class PtyPair : IDisposable
    {
        private readonly Process _process;
        /// <summary>
        /// Appended on socat's stderr reader thread and read by Traffic on the test thread, so
        /// every access takes this lock.
        /// </summary>
        private readonly StringBuilder _traffic = new StringBuilder();

        public string First { get; }
        public string Second { get; }

        public string Traffic
        {
            get { lock (_traffic) return _traffic.ToString(); }
        }

        public PtyPair()
        {
            // With -d -d, socat reports each pseudo-terminal it opens as a line containing "PTY is
            // <path>". With -v it writes the transferred data to stderr as well. The raw,echo=0
            // options keep the line from altering or echoing bytes.
            _process = Process.Start(new ProcessStartInfo("socat", "-d -d -v pty,raw,echo=0 pty,raw,echo=0")
            {
                UseShellExecute = false,
                RedirectStandardError = true,
            });
            List<string> ptys = new List<string>();
            // Counts down once for each of the two pseudo-terminal lines. The constructor blocks
            // on it until both paths are known.
            CountdownEvent ready = new CountdownEvent(2);
            _process.ErrorDataReceived += (s, e) =>
            {
                // A null Data marks the end of the stream and carries no line.
                if (e.Data == null)
                    return;
                lock (_traffic)
                    _traffic.AppendLine(e.Data);
                int at = e.Data.IndexOf("PTY is ", StringComparison.Ordinal);
                // The CurrentCount check stops a third matching line from calling Signal on a zero
                // count, which would throw.
                if (at >= 0 && ready.CurrentCount > 0)
                {
                    lock (ptys)
                        ptys.Add(e.Data.Substring(at + 7).Trim());
                    ready.Signal();
                }
            };
            _process.BeginErrorReadLine();
            // If both paths are not known within 10 seconds, socat is killed and the constructor
            // throws.
            if (!ready.Wait(TimeSpan.FromSeconds(10)))
            {
                Dispose();
                throw new TimeoutException("socat did not open the pseudo-terminals.");
            }
            // First and Second follow the order in which socat reported the terminals.
            First = ptys[0];
            Second = ptys[1];
        }

        public void Dispose()
        {
            try
            {
                // Unlike MeterProcess, this Dispose does not wait for socat to exit after the
                // kill.
                if (!_process.HasExited)
                    _process.Kill();
            }
            catch (InvalidOperationException)
            {
            }
            _process.Dispose();
        }
    }
}
