// Stand-in for Unity's engine (UnityEngine.Texture2D, Sprite, Font): a texture keeps the image bytes
// it is given (its size read from the PNG header) and gives them back from EncodeToPNG; pixels set
// by SetPixels are encoded as a PNG.
using System;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
    public enum TextureFormat
    {
        RGBA32 = 4,
    }

    public class Texture2D : Object
    {
        int m_Width, m_Height;
        TextureFormat m_Format;
        byte[] m_Image;
        Color[] m_Pixels;

        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true)
        {
        }

        /// <summary>
        /// The mipChain argument is ignored in this stub, while Unity allocates mip levels when it
        /// is true.
        /// </summary>
        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
        {
            m_Width = width;
            m_Height = height;
            m_Format = textureFormat;
        }

        public int width
        {
            get { return m_Width; }
        }

        public int height
        {
            get { return m_Height; }
        }

        public TextureFormat format
        {
            get { return m_Format; }
        }

        // PNG only; other data leaves Unity's 8x8 stand-in image and returns false.
        public bool LoadImage(byte[] data)
        {
            m_Pixels = null;
            m_Format = TextureFormat.RGBA32;
            bool png = data != null && data.Length >= 24 && data[0] == 0x89 && data[1] == 'P' && data[2] == 'N' && data[3] == 'G';
            m_Image = png ? data : null;
            m_Width = png ? BigEndian(data, 16) : 8;
            m_Height = png ? BigEndian(data, 20) : 8;
            return png;
        }

        /// <summary>
        /// The body is empty in this stub, while Unity's Apply uploads pixel changes made on the
        /// CPU to the GPU.
        /// </summary>
        public void Apply()
        {
        }

        /// <summary>
        /// After LoadImage this returns the very array that was passed in, neither copied nor
        /// re-encoded, while Unity encodes the texture's current pixels.
        /// </summary>
        public byte[] EncodeToPNG()
        {
            return m_Image ?? EncodePixels();
        }

        // The stand-in does not decode images: pixels are those set with SetPixels, else transparent.
        public Color[] GetPixels(int miplevel)
        {
            // The miplevel argument is ignored here and in SetPixels, while Unity reads or writes
            // that mip level.
            return (Color[])Pixels().Clone();
        }

        public void SetPixels(Color[] colors, int miplevel)
        {
            m_Pixels = (Color[])colors.Clone();
            m_Image = null;
        }

        /// <summary>
        /// Unity blends the four nearest pixels, while this stub returns the single nearest pixel,
        /// clamped at the edges.
        /// </summary>
        public Color GetPixelBilinear(float u, float v)
        {
            Color[] pixels = Pixels();
            if (pixels.Length == 0)
                return new Color(0, 0, 0, 0);
            int x = Math.Min(m_Width - 1, Math.Max(0, (int)(u * m_Width)));
            int y = Math.Min(m_Height - 1, Math.Max(0, (int)(v * m_Height)));
            return pixels[y * m_Width + x];
        }

        Color[] Pixels()
        {
            if (m_Pixels == null || m_Pixels.Length != m_Width * m_Height)
                m_Pixels = new Color[m_Width * m_Height];
            return m_Pixels;
        }

        static int BigEndian(byte[] b, int i)
        {
            return (b[i] << 24) | (b[i + 1] << 16) | (b[i + 2] << 8) | b[i + 3];
        }

        byte[] EncodePixels()
        {
            Color[] pixels = Pixels();
            MemoryStream raw = new MemoryStream();
            for (int y = m_Height - 1; y >= 0; y--)
            {
                raw.WriteByte(0);
                for (int x = 0; x < m_Width; x++)
                {
                    Color c = pixels[y * m_Width + x];
                    foreach (float f in new[] { c.r, c.g, c.b, c.a })
                        raw.WriteByte((byte)Math.Round(Math.Min(1f, Math.Max(0f, f)) * 255));
                }
            }
            byte[] data = raw.ToArray();
            MemoryStream zlib = new MemoryStream();
            zlib.WriteByte(0x78);
            zlib.WriteByte(0x01);
            using (DeflateStream deflate = new DeflateStream(zlib, CompressionMode.Compress, true))
                deflate.Write(data, 0, data.Length);
            uint a = 1, b = 0;
            foreach (byte d in data)
            {
                a = (a + d) % 65521;
                b = (b + a) % 65521;
            }
            WriteInt(zlib, (b << 16) | a);

            MemoryStream png = new MemoryStream();
            png.Write(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10 }, 0, 8);
            MemoryStream header = new MemoryStream();
            WriteInt(header, (uint)m_Width);
            WriteInt(header, (uint)m_Height);
            header.Write(new byte[] { 8, 6, 0, 0, 0 }, 0, 5);
            Chunk(png, "IHDR", header.ToArray());
            Chunk(png, "IDAT", zlib.ToArray());
            Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        static void Chunk(Stream s, string type, byte[] data)
        {
            WriteInt(s, (uint)data.Length);
            byte[] body = new byte[4 + data.Length];
            for (int i = 0; i < 4; i++)
                body[i] = (byte)type[i];
            Buffer.BlockCopy(data, 0, body, 4, data.Length);
            s.Write(body, 0, body.Length);
            uint crc = 0xFFFFFFFF;
            foreach (byte x in body)
            {
                crc ^= x;
                for (int k = 0; k < 8; k++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
            }
            WriteInt(s, ~crc);
        }

        static void WriteInt(Stream s, uint v)
        {
            s.WriteByte((byte)(v >> 24));
            s.WriteByte((byte)(v >> 16));
            s.WriteByte((byte)(v >> 8));
            s.WriteByte((byte)v);
        }
    }

    public sealed class Sprite : Object
    {
        Texture2D m_Texture;
        Rect m_Rect;
        Vector2 m_Pivot;

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return new Sprite { m_Texture = texture, m_Rect = rect, m_Pivot = pivot };
        }

        public Texture2D texture
        {
            get { return m_Texture; }
        }
    }

    public class Font : Object
    {
    }
}
