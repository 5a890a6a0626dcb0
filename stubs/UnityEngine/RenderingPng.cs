// Part of the stand-in for Unity's Texture2D: a minimal PNG writer (8-bit RGBA) and reader (8-bit grey, grey+alpha,
// RGB or RGBA, not interlaced; other PNGs give their size only).
using System;
using System.Buffers.Binary;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace UnityEngine
{
    /// <summary>
    /// Encode flips the bottom-up pixel array into top-down PNG rows, compresses them with zlib and
    /// wraps them with WriteChunk, which adds each chunk's length and CRC. TryDecode reads the size
    /// from the header, joins the compressed data chunks, inflates them, undoes each row's filter
    /// (Paeth for the fourth kind) and flips the rows back into bottom-up Colors, turning grey into
    /// equal red, green and blue.
    /// </summary>
    internal static class Png
    {
        private static readonly byte[] Signature = { 137, 80, 78, 71, 13, 10, 26, 10 };

        /// <summary>PNG rows run from the top, the pixels from the bottom.</summary>
        internal static byte[] Encode(int width, int height, Color[] pixels)
        {
            var image = new MemoryStream();
            using (var zlib = new ZLibStream(image, CompressionLevel.Optimal, leaveOpen: true))
            {
                var row = new byte[1 + width * 4];
                for (int y = height - 1; y >= 0; y--)
                {
                    for (int x = 0; x < width; x++)
                    {
                        Color32 c = pixels[y * width + x];
                        row[1 + x * 4] = c.r;
                        row[2 + x * 4] = c.g;
                        row[3 + x * 4] = c.b;
                        row[4 + x * 4] = c.a;
                    }
                    zlib.Write(row);
                }
            }
            var header = new byte[13];
            BinaryPrimitives.WriteInt32BigEndian(header, width);
            BinaryPrimitives.WriteInt32BigEndian(header.AsSpan(4), height);
            header[8] = 8;
            header[9] = 6;
            var png = new MemoryStream();
            png.Write(Signature);
            WriteChunk(png, "IHDR", header);
            WriteChunk(png, "IDAT", image.ToArray());
            WriteChunk(png, "IEND", Array.Empty<byte>());
            return png.ToArray();
        }

        internal static bool TryDecode(byte[] data, out int width, out int height, out Color[] pixels)
        {
            width = height = 0;
            pixels = null;
            if (data == null || data.Length < 33 || !data.AsSpan(0, 8).SequenceEqual(Signature)
                || Encoding.ASCII.GetString(data, 12, 4) != "IHDR")
            {
                return false;
            }
            width = BinaryPrimitives.ReadInt32BigEndian(data.AsSpan(16));
            height = BinaryPrimitives.ReadInt32BigEndian(data.AsSpan(20));
            int bitDepth = data[24], interlace = data[28];
            int channels = data[25] switch { 0 => 1, 2 => 3, 4 => 2, 6 => 4, _ => 0 };
            if (width <= 0 || height <= 0 || (long)width * height > 1 << 26)
            {
                return false;
            }
            pixels = new Color[width * height];
            // Unity decodes these images fully, but here a PNG with another bit depth, a palette
            // or interlacing still answers true: it takes the new size, and every pixel stays
            // clear black.
            if (bitDepth != 8 || channels == 0 || interlace != 0)
            {
                return true;
            }

            var compressed = new MemoryStream();
            for (int at = 8; at + 12 <= data.Length;)
            {
                int length = BinaryPrimitives.ReadInt32BigEndian(data.AsSpan(at));
                if (length < 0 || at + 12 + length > data.Length)
                {
                    return false;
                }
                if (Encoding.ASCII.GetString(data, at + 4, 4) == "IDAT")
                {
                    compressed.Write(data, at + 8, length);
                }
                at += 12 + length;
            }
            var raw = new MemoryStream();
            try
            {
                compressed.Position = 0;
                using var zlib = new ZLibStream(compressed, CompressionMode.Decompress);
                zlib.CopyTo(raw);
            }
            catch (InvalidDataException)
            {
                return false;
            }
            int stride = width * channels;
            byte[] bytes = raw.ToArray();
            if (bytes.Length < height * (stride + 1))
            {
                return false;
            }
            var previous = new byte[stride];
            var current = new byte[stride];
            for (int y = 0; y < height; y++)
            {
                int filter = bytes[y * (stride + 1)];
                Array.Copy(bytes, y * (stride + 1) + 1, current, 0, stride);
                for (int i = 0; i < stride; i++)
                {
                    int left = i >= channels ? current[i - channels] : 0;
                    int up = previous[i];
                    int upLeft = i >= channels ? previous[i - channels] : 0;
                    current[i] += (byte)(filter switch
                    {
                        1 => left,
                        2 => up,
                        3 => (left + up) / 2,
                        4 => Paeth(left, up, upLeft),
                        _ => 0,
                    });
                }
                for (int x = 0; x < width; x++)
                {
                    int p = x * channels;
                    byte grey = current[p];
                    pixels[(height - 1 - y) * width + x] = channels switch
                    {
                        1 => new Color32(grey, grey, grey, 255),
                        2 => new Color32(grey, grey, grey, current[p + 1]),
                        3 => new Color32(grey, current[p + 1], current[p + 2], 255),
                        _ => new Color32(grey, current[p + 1], current[p + 2], current[p + 3]),
                    };
                }
                (previous, current) = (current, previous);
            }
            return true;
        }

        private static int Paeth(int a, int b, int c)
        {
            int p = a + b - c;
            int pa = Math.Abs(p - a), pb = Math.Abs(p - b), pc = Math.Abs(p - c);
            return pa <= pb && pa <= pc ? a : pb <= pc ? b : c;
        }

        private static void WriteChunk(Stream stream, string type, byte[] data)
        {
            byte[] typed = new byte[4 + data.Length];
            Encoding.ASCII.GetBytes(type, typed);
            data.CopyTo(typed, 4);
            Span<byte> number = stackalloc byte[4];
            BinaryPrimitives.WriteInt32BigEndian(number, data.Length);
            stream.Write(number);
            stream.Write(typed);
            BinaryPrimitives.WriteUInt32BigEndian(number, Crc32(typed));
            stream.Write(number);
        }

        private static uint Crc32(byte[] bytes)
        {
            uint crc = 0xFFFFFFFF;
            foreach (byte b in bytes)
            {
                crc ^= b;
                for (int k = 0; k < 8; k++)
                {
                    crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
                }
            }
            return ~crc;
        }
    }
}
