/*
 * Saves the Database as GZip-compressed JSON and reads it back.
 */
using System.IO;
using System.IO.Compression;
using Newtonsoft.Json;

namespace Alderix.Core
{
    /// <summary>
    /// Writes and reads the same layout, a GZip stream over a file holding JSON text, so only files
    /// made by SerializeDatabase can be read back.
    /// </summary>
    public static class SerializationService
    {
        public static void SerializeDatabase(Database database, string path)
        {
            // The usings dispose in reverse order, so the writer flushes into the GZip stream
            // before it writes its trailer and the file closes; File.Create replaces any existing
            // file.
            using (var file = File.Create(path))
            using (var zip = new GZipStream(file, CompressionMode.Compress))
            using (var writer = new StreamWriter(zip))
            {
                JsonSerializer.CreateDefault().Serialize(writer, database);
            }
        }

        public static Database DeserializeDbFromFile(string path)
        {
            using (var file = File.OpenRead(path))
            using (var zip = new GZipStream(file, CompressionMode.Decompress))
            using (var reader = new StreamReader(zip))
            {
                // A file that is not GZip-compressed JSON makes the stream or the serializer
                // throw.
                return (Database)JsonSerializer.CreateDefault().Deserialize(reader, typeof(Database));
            }
        }
    }
}
