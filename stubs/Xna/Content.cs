// Stand-in for the XNA Framework 3.1 runtime, written for this project: the content namespace.
// Load<T>(name) opens RootDirectory/name (backslashes as folders) plus the extension of its kind:
// .png textures, .spritefont fonts, .fx effects, .wav sounds, .mp3 songs. The art is blank
// placeholders: a texture only needs its file; a font takes its Size from the font description
// XML; a sound takes its length from the .wav header. The same name returns the same object.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml.Linq;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;

namespace Microsoft.Xna.Framework.Content
{
    public class ContentLoadException : Exception
    {
        public ContentLoadException(string message) : base(message)
        {
        }

        public ContentLoadException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    public class ContentManager
    {
        readonly object m_sync = new object();
        readonly Dictionary<string, object> m_loaded = new Dictionary<string, object>();
        string m_rootDirectory = string.Empty;

        /// <summary>
        /// Internal and without arguments in this stub, unlike XNA's ContentManager, which has a
        /// public constructor taking an IServiceProvider.
        /// </summary>
        internal ContentManager()
        {
        }

        public string RootDirectory
        {
            get { lock (m_sync) { return m_rootDirectory; } }
            set { lock (m_sync) { m_rootDirectory = value ?? string.Empty; } }
        }

        public virtual T Load<T>(string assetName)
        {
            string name = assetName.Replace('\\', Path.DirectorySeparatorChar).Replace('/', Path.DirectorySeparatorChar);

            lock (m_sync)
            {
                object asset;
                if (!m_loaded.TryGetValue(name, out asset))
                {
                    // XNA's Load reads the compiled .xnb file of the asset, but this stub reads
                    // the source file, whose extension is chosen by the requested type.
                    string path = Path.Combine(m_rootDirectory, name) + ExtensionOf(typeof(T), assetName);
                    if (!File.Exists(path))
                    {
                        throw new ContentLoadException("Error loading \"" + assetName + "\". File not found: " + path);
                    }
                    try
                    {
                        asset = Read(typeof(T), path);
                    }
                    catch (Exception e)
                    {
                        throw new ContentLoadException("Error loading \"" + assetName + "\" from " + path + ": " + e.Message, e);
                    }
                    m_loaded.Add(name, asset);
                }
                // When a cached asset is asked for as another type, this cast throws
                // InvalidCastException, where XNA throws ContentLoadException.
                return (T)asset;
            }
        }

        static string ExtensionOf(Type type, string assetName)
        {
            if (type == typeof(Texture2D)) return ".png";
            if (type == typeof(SpriteFont)) return ".spritefont";
            if (type == typeof(Effect)) return ".fx";
            if (type == typeof(SoundEffect)) return ".wav";
            if (type == typeof(Song)) return ".mp3";
            throw new ContentLoadException("Error loading \"" + assetName + "\": no content of type " + type.Name + ".");
        }

        static object Read(Type type, string path)
        {
            if (type == typeof(Texture2D)) return new Texture2D();
            if (type == typeof(SpriteFont)) return new SpriteFont(ReadFontSize(path));
            if (type == typeof(Effect)) return new Effect();
            if (type == typeof(SoundEffect)) return new SoundEffect(ReadWaveDuration(path));
            return new Song();
        }

        /// <summary>The Size element of the font description XML.</summary>
        static float ReadFontSize(string path)
        {
            XDocument document = XDocument.Load(path);
            foreach (XElement element in document.Descendants("Size"))
            {
                return float.Parse(element.Value.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);
            }
            throw new InvalidDataException("the font description has no Size.");
        }

        static string Tag(BinaryReader reader)
        {
            return System.Text.Encoding.ASCII.GetString(reader.ReadBytes(4));
        }

        /// <summary>Length of a RIFF/WAVE file: bytes of its data chunk over the byte rate of its fmt chunk.</summary>
        static TimeSpan ReadWaveDuration(string path)
        {
            using (var reader = new BinaryReader(File.OpenRead(path)))
            {
                if (Tag(reader) != "RIFF") throw new InvalidDataException("not a RIFF file.");
                reader.ReadInt32();
                if (Tag(reader) != "WAVE") throw new InvalidDataException("not a WAVE file.");
                int byteRate = 0;
                while (reader.BaseStream.Position + 8 <= reader.BaseStream.Length)
                {
                    string chunk = Tag(reader);
                    uint size = reader.ReadUInt32();
                    if (chunk == "fmt ")
                    {
                        reader.ReadInt16();
                        reader.ReadInt16();
                        reader.ReadInt32();
                        byteRate = reader.ReadInt32();
                        reader.BaseStream.Seek((long)size - 12 + (size & 1), SeekOrigin.Current);
                    }
                    else if (chunk == "data")
                    {
                        if (byteRate <= 0) throw new InvalidDataException("data before fmt.");
                        return TimeSpan.FromSeconds((double)size / byteRate);
                    }
                    else
                    {
                        reader.BaseStream.Seek(size + (size & 1), SeekOrigin.Current);
                    }
                }
                throw new InvalidDataException("no data chunk.");
            }
        }
    }
}
