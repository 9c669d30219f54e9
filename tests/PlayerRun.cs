using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text.Json;

namespace Tests
{
    // Runs the player (the game's start) in a process of its own with a fresh data folder and typed commands.
    public sealed class PlayerRun
    {
        public string DataFolder { get; } = Directory.CreateTempSubdirectory("game-test-").FullName;

        public string Proxy { get; set; } = "http://127.0.0.1:9";

        // More environment settings of the run, e.g. GAME_SMTP_HOST, GAME_SMTP_PORT, SSL_CERT_FILE.
        public Dictionary<string, string> Settings { get; } = new Dictionary<string, string>();

        // The player's process with this run's data folder, proxy and settings, typed to and read from.
        public ProcessStartInfo StartInfo()
        {
            var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "player.dll"))
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            };
            start.Environment["GAME_DATA"] = DataFolder;
            start.Environment["HTTP_PROXY"] = Proxy;
            foreach (var setting in Settings)
            {
                start.Environment[setting.Key] = setting.Value;
            }
            return start;
        }

        public string Run(params string[] commands)
        {
            ProcessStartInfo start = StartInfo();
            start.RedirectStandardError = true;
            using Process process = Process.Start(start);
            process.StandardInput.WriteLine(string.Join("\n", commands));
            process.StandardInput.Close();
            var error = process.StandardError.ReadToEndAsync();
            string output = process.StandardOutput.ReadToEnd();
            if (!process.WaitForExit(120000))
            {
                process.Kill();
            }
            return output + error.Result;
        }

        // Saved keys as a finished earlier session would have left them.
        public void SaveInts(object ints)
        {
            File.WriteAllText(Path.Combine(DataFolder, "playerprefs.json"), JsonSerializer.Serialize(new { ints }));
        }
    }
}
