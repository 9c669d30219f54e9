// Stand-in for the game's web server: the community level pages (upload, update, download, love, the level lists, featured) and the character submissions, kept in memory.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace LevelHub
{
    public class Levels
    {
        private class Level
        {
            public int ID;
            public string Username;
            public string Name;
            public string Description;
            public int Rating;
            public string Data;
            public int Length;
            public string SongName;
            public DateTime UploadDate;
            public int Downloads;
            public int Loves;
            public int Version;
            public bool Featured;
            public bool PreviouslyFeatured;
            public bool Spotlight;
            public bool PreviouslyInSpotlight;
        }

        private class Character
        {
            public string Name;
            public string Username;
            public byte[] Image;
        }

        private readonly Accounts accounts;
        private readonly List<Level> levels = new List<Level>();
        private readonly List<Character> characters = new List<Character>();
        private readonly object sync = new object();

        public Levels(Accounts accounts)
        {
            this.accounts = accounts;
        }

        // idField, usernameField, nameField, descriptionField, ratingField, levelDataField, lengthField, songNameField, dateField.
        // Reply: the new ID.
        public string Add(Dictionary<string, string> form)
        {
            lock (sync)
            {
                Level level = new Level { ID = levels.Count + 1, Username = form.Field("usernameField"), Version = 1 };
                Fill(level, form);
                levels.Add(level);
                return level.ID.ToString();
            }
        }

        // The same fields as Add, idField the level's ID. Reply: empty text on success.
        public string Update(Dictionary<string, string> form)
        {
            lock (sync)
            {
                Level level = ByID(form.Field("idField"));
                if (level == null || !string.Equals(level.Username, form.Field("usernameField"), StringComparison.OrdinalIgnoreCase))
                {
                    return "BAD REQUEST";
                }
                Fill(level, form);
                level.Version++;
                return string.Empty;
            }
        }

        // ID. Reply: the level data as uploaded, or BAD REQUEST.
        public string Download(Dictionary<string, string> form)
        {
            lock (sync)
            {
                Level level = ByID(form.Field("ID"));
                if (level == null)
                {
                    return "BAD REQUEST";
                }
                level.Downloads++;
                return level.Data;
            }
        }

        // ID. Reply: the new love count.
        public string Love(Dictionary<string, string> form)
        {
            lock (sync)
            {
                Level level = ByID(form.Field("ID"));
                if (level == null)
                {
                    return "BAD REQUEST";
                }
                level.Loves++;
                return level.Loves.ToString();
            }
        }

        // fieldNameToCheck: ID, Name (with Difficulties and Times, each "i|j|" of rating and length), Username,
        // CurrentlyFeatured, CurrentlyInSpotlight, RecentlyDownloaded (IDs joined by |); fieldValueToMatch.
        // Reply: entries joined by |, each
        // ID*Username*Name*Description*Rating*Featured*PrevFeatured*Spotlight*PrevSpotlight*Downloads*Loves*Length*Version*SongName*UploadDate.
        public string Get(Dictionary<string, string> form)
        {
            lock (sync)
            {
                string value = form.Field("fieldValueToMatch").Trim();
                IEnumerable<Level> found;
                switch (form.Field("fieldNameToCheck"))
                {
                    case "ID":
                        found = levels.Where(l => l.ID.ToString() == value);
                        break;
                    case "Name":
                        found = levels.Where(l => l.Name.Contains(value, StringComparison.OrdinalIgnoreCase)).OrderByDescending(l => l.UploadDate);
                        break;
                    case "Username":
                        found = levels.Where(l => string.Equals(l.Username, value, StringComparison.OrdinalIgnoreCase)).OrderByDescending(l => l.UploadDate);
                        break;
                    case "CurrentlyFeatured":
                        found = levels.Where(l => l.Featured);
                        break;
                    case "CurrentlyInSpotlight":
                        found = levels.Where(l => l.Spotlight);
                        break;
                    case "RecentlyDownloaded":
                        found = value.Split('|', StringSplitOptions.RemoveEmptyEntries).Select(ByID).Where(l => l != null).Distinct();
                        break;
                    default:
                        found = Enumerable.Empty<Level>();
                        break;
                }
                List<int> difficulties = Filter(form.Field("Difficulties"));
                List<int> times = Filter(form.Field("Times"));
                found = found.Where(l => (difficulties.Count == 0 || difficulties.Contains(l.Rating)) && (times.Count == 0 || times.Contains(l.Length)));
                return string.Join("|", found.Select(Entry));
            }
        }

        // Reply: the featured levels' IDs joined by |.
        public string FeaturedIDs(Dictionary<string, string> form)
        {
            lock (sync)
            {
                return string.Join("|", levels.Where(l => l.Featured).Select(l => l.ID));
            }
        }

        // The operator's page: POST /operator/feature?id=N marks level N featured.
        public string Feature(Dictionary<string, string> form)
        {
            Level level;
            lock (sync)
            {
                level = ByID(form.Field("id"));
                if (level == null)
                {
                    return "No level with ID " + form.Field("id");
                }
                if (level.Featured)
                {
                    return "Level " + level.ID + " is already featured";
                }
                level.Featured = true;
                level.PreviouslyFeatured = true;
            }
            accounts.AddLevelFeatured(level.Username);
            return "Level " + level.ID + " featured";
        }

        // CharacterName, Username, ImageData (PNG). Reply: success.
        public string SubmitCharacter(Dictionary<string, string> form)
        {
            lock (sync)
            {
                characters.Add(new Character { Name = form.Field("CharacterName"), Username = form.Field("Username"), Image = Convert.FromBase64String(form.Field("ImageData")) });
                return "success";
            }
        }

        // GET /characters: one line a submission.
        public string ListCharacters(Dictionary<string, string> form)
        {
            lock (sync)
            {
                return string.Concat(characters.Select((c, i) => string.Format("{0} {1} by {2}, {3} bytes{4}\n", i + 1, c.Name, c.Username, c.Image.Length,
                    c.Image.Length > 8 && c.Image[1] == 'P' && c.Image[2] == 'N' && c.Image[3] == 'G' ? ", PNG" : string.Empty)));
            }
        }

        private static void Fill(Level level, Dictionary<string, string> form)
        {
            DateTime date;
            level.Name = form.Field("nameField");
            level.Description = form.Field("descriptionField");
            level.Rating = Number(form.Field("ratingField"));
            level.Data = form.Field("levelDataField");
            level.Length = Number(form.Field("lengthField"));
            level.SongName = form.Field("songNameField");
            level.UploadDate = DateTime.TryParse(form.Field("dateField"), CultureInfo.InvariantCulture, DateTimeStyles.None, out date) ? date : DateTime.UtcNow;
        }

        private static int Number(string text)
        {
            int number;
            return int.TryParse(text, out number) ? number : 0;
        }

        private static List<int> Filter(string text)
        {
            return text.Split('|', StringSplitOptions.RemoveEmptyEntries).Select(Number).ToList();
        }

        private Level ByID(string id)
        {
            return levels.FirstOrDefault(l => l.ID.ToString() == id.Trim());
        }

        private static string Entry(Level l)
        {
            return string.Join("*", l.ID, l.Username, l.Name, l.Description, l.Rating, Flag(l.Featured), Flag(l.PreviouslyFeatured), Flag(l.Spotlight),
                Flag(l.PreviouslyInSpotlight), l.Downloads, l.Loves, l.Length, l.Version, l.SongName, l.UploadDate.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
        }

        private static string Flag(bool value)
        {
            return value ? "1" : "0";
        }
    }
}
