// Stand-in for Dropbox.Api (not served here): the cloud store is a server that can't be had, so
// each path is kept as a file in a local folder named by DROPBOX_STORE_DIR (default: DropboxStore
// under the working folder). A new upload replaces the last; a path never uploaded can't be
// downloaded.
using System;
using System.Collections;
using System.IO;
using System.Security.Cryptography;
using System.Threading.Tasks;
using Dropbox.Api.Files;
using Dropbox.Api.Stone;

namespace Dropbox.Api
{
    public class DropboxClient
    {
        /// <summary>
        /// The access token is ignored here; the real client sends it with every request.
        /// </summary>
        public DropboxClient(string oauth2AccessToken)
        {
        }

        public FilesUserRoutes Files { get; } = new FilesUserRoutes();
    }

    public class FilesUserRoutes
    {
        static string Local(string path)
        {
            string folder = Environment.GetEnvironmentVariable("DROPBOX_STORE_DIR");
            if (string.IsNullOrEmpty(folder))
                folder = Path.Combine(Directory.GetCurrentDirectory(), "DropboxStore");
            return Path.Combine(folder, path.TrimStart('/'));
        }

        /// <summary>
        /// Only path and body are used; the mode, autorename and other options, which the real
        /// client passes to the server, have no effect, and every upload overwrites.
        /// </summary>
        public async Task<FileMetadata> UploadAsync(string path, WriteMode mode, bool autorename, DateTime? clientModified, bool mute, IEnumerable propertyGroups, bool strictConflict, Stream body)
        {
            MemoryStream content = new MemoryStream();
            await body.CopyToAsync(content);
            string file = Local(path);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllBytes(file, content.ToArray());
            using (SHA1 sha = SHA1.Create())
                return new FileMetadata { Rev = BitConverter.ToString(sha.ComputeHash(content.ToArray())).Replace("-", "").Substring(0, 16).ToLowerInvariant() };
        }

        public Task<IDownloadResponse<FileMetadata>> DownloadAsync(string path)
        {
            string file = Local(path);
            if (!File.Exists(file))
                throw new IOException("path/not_found/: " + path);
            return Task.FromResult<IDownloadResponse<FileMetadata>>(new DownloadResponse(File.ReadAllBytes(file)));
        }

        class DownloadResponse : IDownloadResponse<FileMetadata>
        {
            readonly byte[] content;
            public DownloadResponse(byte[] content) { this.content = content; }
            public Task<Stream> GetContentAsStreamAsync() => Task.FromResult<Stream>(new MemoryStream(content));
            public void Dispose() { }
        }
    }
}

namespace Dropbox.Api.Files
{
    public class FileMetadata
    {
        public string Rev { get; set; }
    }

    public class WriteMode
    {
        public sealed class Overwrite : WriteMode
        {
            public static readonly Overwrite Instance = new Overwrite();
        }
    }
}

namespace Dropbox.Api.Stone
{
    public interface IDownloadResponse<T> : IDisposable
    {
        Task<Stream> GetContentAsStreamAsync();
    }
}
