// Starts the game as the README does, under mono, in its own process with its own data folder, types
// the given lines into it and gives back what it printed.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace Game.Tests
{
    internal sealed class GameRun
    {
        public readonly string DataDir = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));

        /// <summary>The lines that create the first player, "Anna", at the first start.</summary>
        public static readonly string[] NewPlayer = { "wait 5", "type Anna", "wait 1", "click OK", "wait 3" };

        /// <summary>A run whose first start has created "Anna"; the next start opens on her.</summary>
        public static GameRun WithNewPlayer()
        {
            var run = new GameRun();
            run.Play(NewPlayer);
            return run;
        }

        /// <summary>The first start's lines that create "Anna", then the given ones.</summary>
        public static string[] AfterNewPlayer(params string[] lines)
        {
            var all = new List<string>(NewPlayer);
            all.AddRange(lines);
            return all.ToArray();
        }

        /// <summary>The save file that the game wrote to this run's data folder.</summary>
        public string Save() { return File.ReadAllText(Path.Combine(DataDir, "gamesave.sav")); }

        /// <summary>Changes the save file between two starts.</summary>
        public void EditSave(Func<string, string> change) { File.WriteAllText(Path.Combine(DataDir, "gamesave.sav"), change(Save())); }

        public string Play(params string[] lines)
        {
            var psi = new ProcessStartInfo("mono", "\"" + Path.Combine(AppContext.BaseDirectory, "Game.exe") + "\"")
            {
                RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true,
                UseShellExecute = false, WorkingDirectory = AppContext.BaseDirectory,
            };
            psi.Environment["GAME_DATA_DIR"] = DataDir;
            using (Process p = Process.Start(psi))
            {
                var err = p.StandardError.ReadToEndAsync();
                foreach (string l in lines) p.StandardInput.WriteLine(l);
                p.StandardInput.WriteLine("quit");
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output + err.Result;
            }
        }
    }
}
