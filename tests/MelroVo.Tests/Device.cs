using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MelroVo.Tests
{
    /// <summary>
    /// One device stand-in (stubs/device.py) for the whole test run, on a virtual serial line made
    /// with socat. The program's end is Device.Port; SetValues rewrites the stand-in's value file
    /// (input registers, coils), which it reads again on the next request.
    /// </summary>
    public static class Device
    {
        static readonly string Dir = Path.Combine(Path.GetTempPath(), "melrovo-test-" + Process.GetCurrentProcess().Id);
        static readonly string Values = Path.Combine(Dir, "values.txt");
        public static readonly string Port = Start();

        static string Start()
        {
            Socat(Dir);
            File.WriteAllText(Values, "");
            Process device = Run("python3", Path.Combine(Root, "stubs", "device.py") + " " + Dir + "/B --values " + Values);
            EndWithRun(device);
            return Dir + "/A";
        }

        /// <summary>A second virtual line with nothing on its far end but the test itself.</summary>
        public static string Line(out FileStream farEnd)
        {
            string dir = Path.Combine(Dir, Guid.NewGuid().ToString("N"));
            Socat(dir);
            farEnd = new FileStream(dir + "/B", FileMode.Open, FileAccess.ReadWrite);
            return dir + "/A";
        }

        /// <summary>A virtual serial line with its ends at dir/A and dir/B.</summary>
        static void Socat(string dir)
        {
            Directory.CreateDirectory(dir);
            Process socat = Run("socat", "pty,raw,echo=0,link=" + dir + "/A pty,raw,echo=0,link=" + dir + "/B");
            EndWithRun(socat);
            for (int i = 0; i < 50 && !File.Exists(dir + "/B"); i++)
                Thread.Sleep(100);
        }

        /// <summary>Ends p when the test run ends: xunit runs the tests in an AppDomain of their own, unloaded before the process exits.</summary>
        static void EndWithRun(Process p)
        {
            EventHandler end = (s, e) => { try { p.Kill(); } catch { } };
            AppDomain.CurrentDomain.ProcessExit += end;
            AppDomain.CurrentDomain.DomainUnload += end;
        }

        public static void SetValues(string lines)
        {
            File.WriteAllText(Values, lines);
            File.SetLastWriteTimeUtc(Values, DateTime.UtcNow.AddSeconds(1));
        }

        public static RemoteMCU NewMCU()
        {
            return new RemoteMCU(1, Port, 19200, System.IO.Ports.Parity.None, 3000);
        }

        /// <summary>The checkout's root, found from this file's own path at build time.</summary>
        public static string Root
        {
            get { return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(SourceFile()), "..", "..")); }
        }

        static string SourceFile([System.Runtime.CompilerServices.CallerFilePath] string path = "")
        {
            return path;
        }

        static Process Run(string file, string args)
        {
            return Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
        }
    }
}
