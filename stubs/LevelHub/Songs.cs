// Stand-in for the game's song server: the song list that ServerManager.InitializeSongsFromData parses and the song bundles,
// in the stand-in bundle format that stubs/UnityEngine/Types/AssetBundle.cs reads, each holding one generated click track.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace LevelHub
{
    public class Songs
    {
        // The path of ServerManager.SONG_LIST_URL.
        public const string SongListPath = "/file/v6zp84uophq6n09/songlist.txt";
        private const string BaseUrl = "http://www.levelhub.example/songs/";
        private const int Frequency = 22050;
        private const float Seconds = 8f;

        private class Song
        {
            public string Title;
            public int Tempo;
            public string Asset { get { return Title.Replace(" ", string.Empty).ToLowerInvariant(); } }
        }

        private readonly List<Song> singles = new List<Song>
        {
            new Song { Title = "Steady Clicks", Tempo = 100 },
            new Song { Title = "Quick Beeps", Tempo = 140 },
            new Song { Title = "Slow Pulse", Tempo = 80 },
        };

        private readonly List<KeyValuePair<string, List<Song>>> albums = new List<KeyValuePair<string, List<Song>>>
        {
            new KeyValuePair<string, List<Song>>("Tone Album A", new List<Song> { new Song { Title = "Tone A1", Tempo = 120 }, new Song { Title = "Tone A2", Tempo = 128 } }),
            new KeyValuePair<string, List<Song>>("Tone Album B", new List<Song> { new Song { Title = "Tone B1", Tempo = 150 }, new Song { Title = "Tone B2", Tempo = 110 } }),
        };

        private readonly Dictionary<string, byte[]> bundles = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);

        public Songs()
        {
            foreach (Song song in singles.Concat(albums.SelectMany(a => a.Value)))
            {
                bundles[song.Asset + ".bundle"] = MakeBundle(song);
            }
        }

        // The count of singles, a line each (Title#URL#BundleURL#AssetName), the count of albums, their names,
        // then for each album its song count and its songs.
        public string List()
        {
            StringBuilder list = new StringBuilder();
            list.Append(singles.Count).Append('\n');
            singles.ForEach(s => list.Append(Line(s)));
            list.Append(albums.Count).Append('\n');
            albums.ForEach(a => list.Append(a.Key).Append('\n'));
            foreach (KeyValuePair<string, List<Song>> album in albums)
            {
                list.Append(album.Value.Count).Append('\n');
                album.Value.ForEach(s => list.Append(Line(s)));
            }
            return list.ToString();
        }

        public byte[] Bundle(string file)
        {
            byte[] bundle;
            return bundles.TryGetValue(file, out bundle) ? bundle : null;
        }

        private static string Line(Song song)
        {
            return string.Format("{0}#{1}{2}#{1}{2}.bundle#{2}\n", song.Title, BaseUrl, song.Asset);
        }

        // Clicks at the song's tempo: a short decaying tone on every beat, higher on the first of four.
        private static byte[] MakeBundle(Song song)
        {
            int frames = (int)(Frequency * Seconds);
            int beatFrames = Frequency * 60 / song.Tempo;
            int clickFrames = Frequency / 25;
            using (MemoryStream memory = new MemoryStream())
            using (BinaryWriter writer = new BinaryWriter(memory))
            {
                byte[] name = Encoding.UTF8.GetBytes(song.Asset);
                writer.Write(Encoding.ASCII.GetBytes("ABND"));
                writer.Write(1);
                writer.Write(1);
                writer.Write(name.Length);
                writer.Write(name);
                writer.Write(Frequency);
                writer.Write(1);
                writer.Write(frames);
                for (int i = 0; i < frames; i++)
                {
                    int beat = i / beatFrames;
                    int offset = i % beatFrames;
                    double pitch = beat % 4 == 0 ? 1760.0 : 880.0;
                    double sample = offset < clickFrames ? 0.8 * Math.Exp(-6.0 * offset / clickFrames) * Math.Sin(2 * Math.PI * pitch * offset / Frequency) : 0.0;
                    writer.Write((float)sample);
                }
                return memory.ToArray();
            }
        }
    }
}
