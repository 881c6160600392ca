using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace CAN_Reprogramming_Tool {
    public static class Settings {
        static string CONFIG_FILEPATH = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.txt");

        public static Dictionary<string, string> values = File.ReadAllLines(CONFIG_FILEPATH)
            .Where(line => line.Contains("="))
            .ToDictionary(line => line.Substring(0, line.IndexOf('=')), line => line.Substring(line.IndexOf('=') + 1));

        public static void WriteToConfigFile() {
            File.WriteAllLines(CONFIG_FILEPATH, values.Select(pair => pair.Key + "=" + pair.Value));
        }
    }
}
