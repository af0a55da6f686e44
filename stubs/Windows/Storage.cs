// Windows Runtime stand-in (the phone's platform): only the members GYMm calls.
// The local folder is GYMM_LOCAL_FOLDER when set (else ~/.local/share/GYMm); local settings are
// read from and written to settings.json there, so they last across launches as on the phone.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json;
using Windows.Foundation.Collections;
using Windows.Storage.Streams;

namespace Windows.Foundation.Collections
{
    public interface IPropertySet : IDictionary<string, object>
    {
    }
}

namespace Windows.Storage
{
    public sealed class ApplicationData
    {
        private ApplicationData(string path)
        {
            Directory.CreateDirectory(path);
            LocalFolder = new StorageFolder { Path = path };
            LocalSettings = new ApplicationDataContainer { Values = new FilePropertySet(global::System.IO.Path.Combine(path, "settings.json")) };
        }

        public static ApplicationData Current
        {
            get
            {
                // Each access builds a new instance that reloads settings.json, so values written
                // through an earlier instance are seen only because each write saves the file.
                return new ApplicationData(Environment.GetEnvironmentVariable("GYMM_LOCAL_FOLDER")
                    ?? global::System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "GYMm"));
            }
        }

        public StorageFolder LocalFolder { get; private set; }

        public ApplicationDataContainer LocalSettings { get; private set; }
    }

    public sealed class StorageFolder
    {
        public string Path { get; internal set; }
    }

    public sealed class ApplicationDataContainer
    {
        public IPropertySet Values { get; internal set; }
    }

    /// <summary>Each value is kept with its type name, so it reads back as the type it was saved as.</summary>
    internal sealed class FilePropertySet : Dictionary<string, object>, IPropertySet
    {
        private readonly string _file;

        public FilePropertySet(string file)
        {
            _file = file;
            if (File.Exists(file))
            {
                foreach (var entry in JsonSerializer.Deserialize<Dictionary<string, string[]>>(File.ReadAllText(file)))
                    Add(entry.Key, Convert.ChangeType(entry.Value[1], Type.GetType(entry.Value[0]), CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        /// Only a write through this indexer saves the file, rewriting every entry; Add, Remove and
        /// Clear change memory only, whereas Windows local settings keep those changes too.
        /// </summary>
        object IDictionary<string, object>.this[string key]
        {
            get { return this[key]; }
            set
            {
                this[key] = value;
                var saved = this.ToDictionary(x => x.Key, x => new[] { x.Value.GetType().FullName, Convert.ToString(x.Value, CultureInfo.InvariantCulture) });
                File.WriteAllText(_file, JsonSerializer.Serialize(saved));
            }
        }
    }
}

namespace Windows.Storage.Streams
{
    public interface IRandomAccessStream : IDisposable
    {
    }

    public sealed class InMemoryRandomAccessStream : IRandomAccessStream
    {
        internal readonly MemoryStream Data = new MemoryStream();

        public void Dispose()
        {
            Data.Dispose();
        }
    }

    public sealed class RandomAccessStreamReference
    {
        internal IRandomAccessStream Stream { get; private set; }

        public static RandomAccessStreamReference CreateFromStream(IRandomAccessStream stream)
        {
            return new RandomAccessStreamReference { Stream = stream };
        }
    }
}

namespace System.IO
{
    public static class WindowsRuntimeStreamExtensions
    {
        public static Stream AsStream(this IRandomAccessStream windowsRuntimeStream)
        {
            return ((InMemoryRandomAccessStream)windowsRuntimeStream).Data;
        }
    }
}
