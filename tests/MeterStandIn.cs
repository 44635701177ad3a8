/*
 * Runs a Python meter simulator as a child process and feeds it a register table through a JSON
 * file. The constructor loads the sample registers, writes the file, starts the simulator with the
 * port and file paths, and waits for the port to appear. Update can be called again to change
 * registers while it runs, and Dispose ends the process.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Web.Script.Serialization;
using ITCAT.CATCommon;
using Xunit;

namespace velleTo.Tests
{
    /// <summary>Runs stubs/meter_sim.py on the sample loop's port, with a register table the test sets.</summary>
    sealed class MeterStandIn : IDisposable
    {
        public const string Port = "/tmp/velleto-meters/ttyS0";
        /// <summary>
        /// Slave address to register number to value; changes reach the simulator only through
        /// Update.
        /// </summary>
        public readonly Dictionary<int, Dictionary<int, int>> Registers = new Dictionary<int, Dictionary<int, int>>();
        readonly string _file = Path.Combine(Path.GetTempPath(), "velleto-test-registers.json");
        readonly Process _process;
        static readonly JavaScriptSerializer Json = new JavaScriptSerializer();

        public static string Repo
        {
            get
            {
                // Walks up from the test binaries' folder to the first folder holding
                // stubs/meter_sim.py.
                DirectoryInfo d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                while (!File.Exists(Path.Combine(d.FullName, "stubs", "meter_sim.py"))) d = d.Parent;
                return d.FullName;
            }
        }

        /// <summary>Loads the sample loop, meter type and meters of stubs/sample.sql.</summary>
        public static void LoadSample()
        {
            DbMgr.exeNonQuery(File.ReadAllText(Path.Combine(Repo, "stubs", "sample.sql")));
        }

        /// <summary>Starts with the registers of stubs/sample-registers.json.</summary>
        public MeterStandIn()
        {
            foreach (var slave in Json.Deserialize<Dictionary<string, Dictionary<string, int>>>(
                File.ReadAllText(Path.Combine(Repo, "stubs", "sample-registers.json"))))
                Registers[int.Parse(slave.Key)] = slave.Value.ToDictionary(r => int.Parse(r.Key), r => r.Value);
            Update();
            // A port left by an earlier run would end the wait below at once, so it is removed
            // first.
            if (File.Exists(Port)) File.Delete(Port);
            _process = Process.Start(new ProcessStartInfo("python3", Path.Combine(Repo, "stubs", "meter_sim.py") + " " + Port + " " + _file) { UseShellExecute = false });
            Assert.True(Db.WaitFor(() => File.Exists(Port), 10));
        }

        /// <summary>Hands the register table over to the running stand-in.</summary>
        public void Update()
        {
            string json = Json.Serialize(Registers.ToDictionary(s => s.Key.ToString(), s => s.Value.ToDictionary(r => r.Key.ToString(), r => r.Value)));
            // The table goes to a side file first, so the simulator does not read a half-written
            // one; the old file is deleted because File.Move does not overwrite.
            File.WriteAllText(_file + ".new", json);
            if (File.Exists(_file)) File.Delete(_file);
            File.Move(_file + ".new", _file);
        }

        public void Dispose()
        {
            _process.Kill();
            _process.WaitForExit();
        }
    }
}
