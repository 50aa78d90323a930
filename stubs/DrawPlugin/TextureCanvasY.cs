// Replacement for the Android drawing plugin com.plugin.draw.mylibrary.TextureCanvasY, which
// Plugin_Drawing.cs drives through AndroidJavaObject. It keeps the bitmaps it is given (their opaque
// pixels are the ones to paint), paints a round brush along the touches, and measures the share
// painted. Coordinates are screen pixels divided by the initPaint scale; PNGs are read with BigGustave.
using System;
using System.Collections.Generic;
using BigGustave;

namespace com.plugin.draw.mylibrary
{
    public class TextureCanvasY
    {
        class Bitmap
        {
            public int x, y, width, height, opaque, painted;
            public bool[] opaqueMask, paintedMask;
        }

        private readonly List<Bitmap> ml_bitmaps = new List<Bitmap>();
        private float m_strokeWidth = 1f, m_scale = 1f, m_lastX, m_lastY;
        private float[] m_color = { 1, 1, 1, 1 };

        public void initPaint(float r, float g, float b, float a, int diameter, int idDraw, float scale)
        {
            m_color = new[] { r, g, b, a };
            m_strokeWidth = diameter;
            m_scale = scale;
        }

        public void setColor(float r, float g, float b, float a) => m_color = new[] { r, g, b, a };

        public void setStrokeWidth(float width) => m_strokeWidth = width;

        public void addBitmap(int x, int y, byte[] png, long handle)
        {
            Png image = Png.Open(png);
            Bitmap bitmap = new Bitmap { x = x, y = y, width = image.Width, height = image.Height };
            bitmap.opaqueMask = new bool[image.Width * image.Height];
            bitmap.paintedMask = new bool[image.Width * image.Height];
            for (int py = 0; py < image.Height; py++)
                for (int px = 0; px < image.Width; px++)
                    if (image.GetPixel(px, image.Height - 1 - py).A > 0)
                    {
                        bitmap.opaqueMask[py * image.Width + px] = true;
                        bitmap.opaque++;
                    }
            ml_bitmaps.Add(bitmap);
        }

        public void touchDown(float x, float y)
        {
            m_lastX = x / m_scale;
            m_lastY = y / m_scale;
            Stroke(m_lastX, m_lastY);
        }

        public void touchDragg(float x, float y) => Stroke(x / m_scale, y / m_scale);

        public void touchUp(float x, float y)
        {
            Stroke(x / m_scale, y / m_scale);
            Console.WriteLine($"TextureCanvasY stroke colour {m_color[0]:0.##},{m_color[1]:0.##},{m_color[2]:0.##} width {m_strokeWidth}");
            for (int i = 0; i < ml_bitmaps.Count; i++)
                Console.WriteLine($"TextureCanvasY bitmap {i} painted {Share(ml_bitmaps[i]):P0}");
        }

        public bool isFilledOn(int index, float value) => Share(ml_bitmaps[index]) >= value;

        public void fillColor(int index)
        {
            Bitmap b = ml_bitmaps[index];
            Array.Copy(b.opaqueMask, b.paintedMask, b.opaqueMask.Length);
            b.painted = b.opaque;
        }

        static float Share(Bitmap b) => b.opaque == 0 ? 0 : (float)b.painted / b.opaque;

        // Paints the round brush along the segment from the last touch to (x, y).
        void Stroke(float x, float y)
        {
            float radius = m_strokeWidth / 2f;
            float length = MathF.Sqrt((x - m_lastX) * (x - m_lastX) + (y - m_lastY) * (y - m_lastY));
            int steps = Math.Max(1, (int)MathF.Ceiling(length / Math.Max(1f, radius / 2f)));
            for (int s = 0; s <= steps; s++)
                Dab(m_lastX + (x - m_lastX) * s / steps, m_lastY + (y - m_lastY) * s / steps, radius);
            m_lastX = x;
            m_lastY = y;
        }

        void Dab(float cx, float cy, float radius)
        {
            foreach (Bitmap b in ml_bitmaps)
            {
                int x0 = Math.Max(0, (int)(cx - radius) - b.x), x1 = Math.Min(b.width - 1, (int)(cx + radius) - b.x + 1);
                int y0 = Math.Max(0, (int)(cy - radius) - b.y), y1 = Math.Min(b.height - 1, (int)(cy + radius) - b.y + 1);
                for (int py = y0; py <= y1; py++)
                    for (int px = x0; px <= x1; px++)
                    {
                        int i = py * b.width + px;
                        float dx = b.x + px + 0.5f - cx, dy = b.y + py + 0.5f - cy;
                        if (b.opaqueMask[i] && !b.paintedMask[i] && dx * dx + dy * dy <= radius * radius)
                        {
                            b.paintedMask[i] = true;
                            b.painted++;
                        }
                    }
            }
        }
    }
}
