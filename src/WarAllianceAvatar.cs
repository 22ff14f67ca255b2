/*
 * Holds an 8×8 grid of palette ids for an alliance avatar and renders it into a sprite, or packs
 * it into bytes and unpacks it again. Each cell keeps an id from a shared 16-entry palette, where
 * id 0 means an empty cell. SetColorId writes cells, Apply draws the current grid into a new
 * sprite, and ToBytes and Parse store two ids per byte. The palette and the blank pixel buffer are
 * static and filled by the first constructor call.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace ETHotfix
{
    public class WarAllianceAvatar
    {
        public static readonly int Width = 8;
        public static readonly int Height = 8;
        public static readonly int PicturePix = 65;
        /// <summary>
        /// Cells are stored row by row, so cell (x, y) sits at index y * Width + x.
        /// </summary>
        private int[] allColorId = new int[Width * Height];
        public static readonly UnityEngine.Color BorderColor = new UnityEngine.Color(0, 0, 0, 0.175f);
        /// <summary>
        /// A fully clear 67×67 buffer, one pixel wider than the drawn area on every side, copied in
        /// to blank each new texture.
        /// </summary>
        private static UnityEngine.Color[] defualtColor = null;

        private static UnityEngine.Color[] id2Color = null;

        public Sprite sprite;

        public WarAllianceAvatar()
        {
            if (id2Color == null)
            {
                id2Color = new UnityEngine.Color[16];
                id2Color[0] = UnityEngine.Color.clear;
                id2Color[1] = UnityEngine.Color.black;
                id2Color[2] = UnityEngine.Color.gray;
                id2Color[3] = UnityEngine.Color.white;
                id2Color[4] = UnityEngine.Color.red;
                id2Color[5] = new UnityEngine.Color(1f, 0.5f, 0f, 1f);
                id2Color[6] = new UnityEngine.Color(1f, 1f, 0, 1f);
                id2Color[7] = new UnityEngine.Color(0.5f, 1f, 0f, 1f);
                id2Color[8] = UnityEngine.Color.green;
                id2Color[9] = new UnityEngine.Color(0f, 1f, 0.5f, 1f);
                id2Color[10] = new UnityEngine.Color(0, 1, 1, 1f);
                id2Color[11] = new UnityEngine.Color(0, 0.5f, 1f, 1f);
                id2Color[12] = UnityEngine.Color.blue;
                id2Color[13] = new UnityEngine.Color(0.5f, 0, 1f, 1f);
                id2Color[14] = new UnityEngine.Color(1, 0, 1f, 1f);
                id2Color[15] = new UnityEngine.Color(1f, 0, 0.5f, 1f);
            }

            if (defualtColor == null)
            {
                defualtColor = new UnityEngine.Color[(PicturePix + 2) * (PicturePix + 2)];
                for (int i = 0; i < defualtColor.Length; i++)
                {
                    defualtColor[i] = UnityEngine.Color.clear;
                }
            }
        }
        public void SetColorId(Vector2Int point,int colorId)
        {
            // Points outside the grid are ignored instead of throwing.
            if (point.x < 0 || point.x >= Width) return;
            if (point.y < 0 || point.y >= Height) return;
            allColorId[point.y * Width + point.x] = colorId;
        }
        public void SetColorId(int id, int colorId)
        {
            // Flat indexes outside 0..63 are ignored.
            if (id < 0 || id >= allColorId.Length) return;
            allColorId[id] = colorId;
        }
        public void Apply()
        {
            Texture2D texture = new Texture2D(PicturePix + 2, PicturePix + 2);
            int y = 0;
            int x = 0;

            // Each cell takes 8 pixels: a 7×7 fill plus a shared one-pixel border line.
            int requirePix = 8;
            texture.SetPixels(0, 0, PicturePix + 2, PicturePix + 2, defualtColor);
            for (y = 0; y < Height; y++)
            {
                for (x = 0; x < Height; x++)
                {
                    if (allColorId[y * Width + x] != 0)
                    {
                        UnityEngine.Color color = id2Color[allColorId[y * Width + x]];
                        // Example: cell (1, 2) fills x 10..16 and y 18..24, and its border ring
                        // runs from 9 to 17 and from 17 to 25.
                        int colorY = y * requirePix + 2;
                        int colorX = x * requirePix + 2;
                        for (int i = 0; i < requirePix - 1; i++)
                        {
                            for (int j = 0; j < requirePix - 1; j++)
                            {
                                texture.SetPixel(colorX + i, colorY + j, color);
                            }
                        }
                        // The border darkens the cell colour by alpha-blending black at 0.175 over
                        // it; white gives 0.825 in each channel, fully opaque.
                        UnityEngine.Color borderColor = new UnityEngine.Color()
                        {
                            r = BorderColor.r * BorderColor.a + color.r * (1 - BorderColor.a),
                            g = BorderColor.g * BorderColor.a + color.g * (1 - BorderColor.a),
                            b = BorderColor.b * BorderColor.a + color.b * (1 - BorderColor.a),
                            a = 1
                        };
                        int FY = colorY - 1;
                        int FX = colorX - 1;
                        // Each pass sets one pixel on every side, so nine passes draw the whole
                        // square ring, corners included.
                        for (int i = 0; i < requirePix + 1; i++)
                        {
                            texture.SetPixel(FX + i, FY, borderColor);
                            texture.SetPixel(FX + requirePix, FY + i, borderColor);
                            texture.SetPixel(FX + i, FY + requirePix, borderColor);
                            texture.SetPixel(FX, FY + i, borderColor);
                        }
                    }
                }
            }
            texture.filterMode = FilterMode.Trilinear;
            texture.Apply();
            sprite = Sprite.Create(texture, new Rect(0, texture.height, texture.width, -texture.height), Vector2.one / 2);
        }

        public byte[] ToBytes()
        {
            // 64 ids pack into 32 bytes: the even index goes in the high nibble and the following
            // odd index in the low nibble, so ids 3 and 12 become 0x3C. This only round-trips for
            // ids 0..15.
            byte[] buffer = new byte[Width * Height / 2];
            for (int i = 0; i < allColorId.Length; i++)
            {
                int index = i / 2;
                if (i % 2 == 0)
                {
                    // The assignment on the even index also overwrites whatever the byte held
                    // before, so the odd index can OR into it.
                    buffer[index] = (byte)(allColorId[i] << 4);
                }
                else
                {
                    buffer[index] |= (byte)allColorId[i];
                }
            }
            BitConverter.ToString(buffer);
            return buffer;
        }
        public bool Parse(byte[] data)
        {
            var i = BitConverter.ToString(data);
            // Data shorter than 32 bytes is rejected and the grid is left as it was; bytes past
            // the 32nd are ignored.
            if (Width * Height / 2 > data.Length) return false;
            int index = 0;
            for (int i1 = 0; i1 < Width * Height / 2; i1++)
            {
                // This is the reverse of ToBytes: the high nibble becomes the even cell and the
                // low nibble the odd cell.
                allColorId[index] = (data[i1] >> 4) & 0xf;
                index++;
                allColorId[index] = data[i1] & 0xf;
                index++;
            }
            return true;
        }
        public void Clear()
        {
            // Resetting to 0 leaves every cell empty for Apply; the sprite built earlier is kept.
            for (int i = 0; i < allColorId.Length; i++)
            {
                allColorId[i] = 0;
            }
        }
    }
}
