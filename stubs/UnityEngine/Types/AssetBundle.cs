// Stand-in for the Unity engine: AssetBundle, reading the stand-in bundle format that stubs/LevelHub serves (plain working replacement, not the engine).
//
// The bundle format (all numbers little-endian):
//   bytes[4]  magic "ABND"
//   int32     version = 1
//   int32     number of assets
//   then for each asset, an AudioClip:
//     int32   name length in bytes, then the name in UTF-8 (matched without regard to case,
//             also by its file name without folder or extension)
//     int32   frequency (samples per second)
//     int32   channels
//     int32   sample frames (samples per channel)
//     float32 samples[sample frames * channels], interleaved by channel
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public class AssetBundle : Object
    {
        private readonly Dictionary<string, Object> assets = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);

        // Null (with an error in the log) when the data is not a bundle.
        public static AssetBundle LoadFromMemory(byte[] binary)
        {
            try
            {
                using (BinaryReader reader = new BinaryReader(new MemoryStream(binary), Encoding.UTF8))
                {
                    if (Encoding.ASCII.GetString(reader.ReadBytes(4)) != "ABND" || reader.ReadInt32() != 1)
                    {
                        throw new InvalidDataException("not a bundle");
                    }
                    AssetBundle bundle = new AssetBundle();
                    int count = reader.ReadInt32();
                    for (int i = 0; i < count; i++)
                    {
                        string name = Encoding.UTF8.GetString(reader.ReadBytes(reader.ReadInt32()));
                        int frequency = reader.ReadInt32();
                        int channels = reader.ReadInt32();
                        int frames = reader.ReadInt32();
                        float[] samples = new float[frames * channels];
                        for (int s = 0; s < samples.Length; s++)
                        {
                            samples[s] = reader.ReadSingle();
                        }
                        AudioClip clip = AudioClip.Create(Path.GetFileNameWithoutExtension(name), frames, channels, frequency, false);
                        clip.SetData(samples, 0);
                        bundle.assets[name] = clip;
                        bundle.assets[Path.GetFileNameWithoutExtension(name)] = clip;
                    }
                    return bundle;
                }
            }
            catch (Exception e) when (e is IOException || e is InvalidDataException || e is ArgumentException || e is OverflowException)
            {
                Debug.LogError("Failed to read data for the AssetBundle: " + e.Message);
                return null;
            }
        }

        public Object LoadAsset(string name, Type type)
        {
            Object asset;
            return name != null && assets.TryGetValue(name, out asset) && type.IsInstanceOfType(asset) ? asset : null;
        }

        public AssetBundleRequest LoadAssetAsync(string name, Type type)
        {
            return new AssetBundleRequest(LoadAsset(name, type));
        }

        public AssetBundleRequest LoadAssetAsync<T>(string name) where T : Object
        {
            return LoadAssetAsync(name, typeof(T));
        }

        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects)
            {
                foreach (Object asset in assets.Values)
                {
                    Destroy(asset);
                }
            }
            assets.Clear();
        }
    }

    public class AssetBundleRequest : AsyncOperation
    {
        internal AssetBundleRequest(Object asset)
        {
            this.asset = asset;
            isDone = true;
        }

        public Object asset { get; private set; }
    }
}
