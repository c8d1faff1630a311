using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace CyviTec.Tools
{
    public static class CompressUtils
    {
        /// <summary>Server payloads: Base64 text of GZip-compressed UTF-8.</summary>
        public static string JDecompress(this string compressed)
        {
            using (var input = new GZipStream(new MemoryStream(Convert.FromBase64String(compressed)), CompressionMode.Decompress))
            using (var reader = new StreamReader(input, Encoding.UTF8))
                return reader.ReadToEnd();
        }
    }
}
