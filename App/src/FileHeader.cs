using System;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;

namespace App
{
    /// <summary>
    /// The protection options of a saved file: compression, encryption and the password. The
    /// header is stored in plain text before the content, so a protected file can ask for its
    /// password before it is read.
    /// </summary>
    public partial class FileHeader
    {
        public bool IsCompressed { get; set; }

        public bool IsEncrypted { get; set; }

        /// <summary>
        /// The hash of the password; empty when the file has none.
        /// </summary>
        public string PasswordHash { get; set; } = string.Empty;

        /// <summary>
        /// The password entered in this session, kept to encrypt and decrypt the content.
        /// </summary>
        [JsonIgnore]
        public string Password { get; private set; } = string.Empty;

        [JsonIgnore]
        public bool HasPassword => !string.IsNullOrEmpty(PasswordHash);

        /// <summary>
        /// Sets a new password; an empty one removes the password.
        /// </summary>
        public void SetPassword(string password)
        {
            Password = password ?? string.Empty;
            PasswordHash = Password.Length == 0 ? string.Empty : Hash(Password);
        }

        /// <summary>
        /// Checks a password against the header; a header without password accepts any. With
        /// keep set, an accepted password is kept to read and write the content.
        /// </summary>
        public bool Verify(string password, bool keep)
        {
            bool accepted = !HasPassword || Hash(password ?? string.Empty) == PasswordHash;
            if (accepted && keep)
            {
                Password = password ?? string.Empty;
            }
            return accepted;
        }

        /// <summary>
        /// True when the content is stored as an encoded text rather than as plain JSON.
        /// </summary>
        [JsonIgnore]
        public bool IsPacked => IsCompressed || (IsEncrypted && HasPassword);

        public string Pack(string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            if (IsCompressed)
            {
                using (MemoryStream output = new MemoryStream())
                {
                    using (GZipStream zip = new GZipStream(output, CompressionMode.Compress))
                    {
                        zip.Write(bytes, 0, bytes.Length);
                    }
                    bytes = output.ToArray();
                }
            }
            string packed = Convert.ToBase64String(bytes);
            return IsEncrypted && HasPassword ? StringCipher.Encrypt(packed, Password) : packed;
        }

        public string Unpack(string text)
        {
            if (IsEncrypted && HasPassword)
            {
                text = StringCipher.Decrypt(text, Password);
            }
            byte[] bytes = Convert.FromBase64String(text);
            if (IsCompressed)
            {
                using (MemoryStream output = new MemoryStream())
                {
                    using (GZipStream zip = new GZipStream(new MemoryStream(bytes), CompressionMode.Decompress))
                    {
                        zip.CopyTo(output);
                    }
                    bytes = output.ToArray();
                }
            }
            return Encoding.UTF8.GetString(bytes);
        }

        private static string Hash(string password)
        {
            using (SHA256 sha = SHA256.Create())
            {
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(password)));
            }
        }
    }

    /// <summary>
    /// The header of a project file.
    /// </summary>
    public partial class ScriptList : FileHeader
    {
        public bool Apply(string password, bool keep) => Verify(password, keep);

        public bool IsNameValid(string password, bool keep) => Verify(password, keep);
    }

    /// <summary>
    /// The header of a library file.
    /// </summary>
    public partial class NameCollection : FileHeader
    {
        public bool CheckName(string password, bool keep) => Verify(password, keep);

        public bool SaveDocument(string password, bool keep) => Verify(password, keep);
    }

    /// <summary>
    /// Thrown when a protected file is read without its password. It carries the file's header,
    /// to check a password, and the summary that is readable without one.
    /// </summary>
    public partial class ItemCollection : Exception
    {
        public ItemCollection(FileHeader header, object content)
        {
            Header = header;
            Content = content;
        }

        public FileHeader Header { get; }

        public object Content { get; }
    }
}
