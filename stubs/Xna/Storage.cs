// Stand-in for the XNA Framework 3.1 runtime, written for this project: the storage namespace.
// The save device is the folder "Storage" in the working directory: it is connected while that
// folder exists, and a container is the subfolder Storage/<name>/.
using System;
using System.IO;

namespace Microsoft.Xna.Framework.Storage
{
    public sealed class StorageDevice
    {
        internal const string Folder = "Storage";

        internal StorageDevice()
        {
        }

        public bool IsConnected { get { return Directory.Exists(Folder); } }

        /// <summary>Creates (if needed) and opens Storage/&lt;titleName&gt;/; fails if the device is gone.</summary>
        public StorageContainer OpenContainer(string titleName)
        {
            if (!IsConnected) throw new InvalidOperationException("The storage device is not connected.");
            string path = System.IO.Path.GetFullPath(System.IO.Path.Combine(Folder, titleName));
            Directory.CreateDirectory(path);
            return new StorageContainer(path);
        }
    }

    public sealed class StorageContainer : IDisposable
    {
        internal StorageContainer(string path)
        {
            Path = path;
        }

        /// <summary>Full path of the container's folder.</summary>
        public string Path { get; private set; }

        public void Dispose()
        {
        }
    }
}
