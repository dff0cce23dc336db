using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Telveria.Tests
{
    /// <summary>
    /// The calibrator stand-in (stubs/Calibrator) of the given kind on its own port link, reporting
    /// the given firmware or its default, until disposed; the test process needs LD_PRELOAD=libptyshim.so, as .ci/run sets it.
    /// </summary>
    internal sealed class CalibratorStandIn : IDisposable
    {
        readonly Process _process;
        readonly string _port;

        public CalibratorStandIn(string kind, string port, string version = null)
        {
            _port = port;
            _process = Process.Start(new ProcessStartInfo("mono", "Calibrator.exe " + kind + " " + port + (version == null ? "" : " \"" + version + "\""))
            {
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory, UseShellExecute = false, RedirectStandardOutput = true
            });
            Assert.EndsWith(port, _process.StandardOutput.ReadLine());
        }

        public void Dispose()
        {
            _process.Kill();
            _process.WaitForExit();
            File.Delete(_port);
        }
    }
}
