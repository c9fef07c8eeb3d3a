// Stand-in for the game platform's online leaderboard service (the one the game's paihang_jiaoben
// sends the best endless score to and reads the player's global rank from).
// Not a Unity API. This one is local: a board keeps the scores it is given, the best one per
// player, in the text file leaderboard_<name>.txt in the save folder
// (Application.persistentDataPath), one "player<TAB>score" line each, and answers the rank among
// them. The player is the machine's user.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

namespace Platform
{
    public class Leaderboard
    {
        readonly string path;

        public Leaderboard(string name)
        {
            path = Path.Combine(Application.persistentDataPath, "leaderboard_" + name + ".txt");
        }

        /// <summary>Keeps the score when it beats the player's best, and returns the player's rank:
        /// 1 + the number of players with a higher best score.</summary>
        public int UploadScore(int score)
        {
            string player = Environment.UserName;
            var scores = new Dictionary<string, int>();
            if (File.Exists(path))
            {
                foreach (string line in File.ReadAllLines(path))
                {
                    string[] parts = line.Split('\t');
                    if (parts.Length == 2 && int.TryParse(parts[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out int s))
                        scores[parts[0]] = s;
                }
            }
            if (!scores.TryGetValue(player, out int best) || score > best)
            {
                scores[player] = score;
                var lines = new List<string>();
                foreach (var entry in scores)
                    lines.Add(entry.Key + "\t" + entry.Value.ToString(CultureInfo.InvariantCulture));
                File.WriteAllLines(path, lines);
            }
            int rank = 1;
            foreach (int s in scores.Values)
                if (s > scores[player]) rank++;
            return rank;
        }
    }
}
