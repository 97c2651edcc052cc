using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

// The tests share the program's static state, so they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Smart_NET.Tests
{
    /// <summary>
    /// Points HOME (where Mono keeps the registry) at a temporary folder before any settings are
    /// touched, and gives the tests reflective access to the forms' private members.
    /// </summary>
    internal static class TestEnv
    {
        private static bool bolInit = false;

        public static void Init()
        {
            if (bolInit) return;
            bolInit = true;
            string strHome = Path.Combine(Path.GetTempPath(), "smartnet-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(strHome);
            Environment.SetEnvironmentVariable("HOME", strHome);
            Directory.SetCurrentDirectory(strHome);
        }

        public static string Sample(string strName)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "samples", strName);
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
