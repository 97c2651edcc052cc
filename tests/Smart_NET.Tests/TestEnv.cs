using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

// The tests share the program's static state, so they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Smart_NET.Tests
{
    /// <summary>
    /// Starts the tests on a fresh machine's settings: the test host's HOME (test.runsettings) holds
    /// the registry Mono uses, and it is emptied before the first test touches it. Also gives the
    /// tests reflective access to the forms' private members.
    /// </summary>
    internal static class TestEnv
    {
        private static bool bolInit = false;

        public static void Init()
        {
            if (bolInit) return;
            bolInit = true;
            string strHome = Environment.GetEnvironmentVariable("HOME") ?? "";
            if (strHome.EndsWith("smartnet-test-home") && Directory.Exists(Path.Combine(strHome, ".mono")))
            {
                Directory.Delete(Path.Combine(strHome, ".mono"), true);
            }
            string strWork = Path.Combine(Path.GetTempPath(), "smartnet-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(strWork);
            Directory.SetCurrentDirectory(strWork);
        }

        public static string Sample(string strName)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample_netlist", strName);
        }

        public static T Field<T>(object obj, string strName)
        {
            return (T)obj.GetType().GetField(strName, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).GetValue(obj);
        }

        public static object Call(object obj, string strName, params object[] args)
        {
            return obj.GetType().GetMethod(strName, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).Invoke(obj, args);
        }
    }
}
