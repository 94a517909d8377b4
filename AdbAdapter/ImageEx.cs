/*
 * Wraps a GDI+ bitmap sized and formatted from a RawImage header. It is filled either by copying
 * raw bytes straight into its locked pixel buffer or by decoding each pixel through
 * RawImage.getARGB. GetImage returns this same bitmap, so later Draw calls change what callers
 * already hold.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace AdbAdapter {
    public class ImageEx {
        private Bitmap bitmap;

        public ImageEx(RawImage param) {
            // Depth 16 maps to RGB565, 15 to RGB555, and every other depth falls back to 32 bits
            // per pixel.
            PixelFormat format = PixelFormat.Format32bppRgb;
            switch (param.bpp) {
                case 16:
                    format = PixelFormat.Format16bppRgb565;
                    break;
                case 15:
                    format = PixelFormat.Format16bppRgb555;
                    break;
                default:
                    format = PixelFormat.Format32bppRgb;
                    break;
            }

            bitmap = new Bitmap(param.width, param.height, format);
        }

        public void Draw(byte[] rawData) {
            BitmapData imgData = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.ReadWrite, bitmap.PixelFormat);
            try {
                // Stride is negative for bottom-up bitmaps, hence Abs. For 1080 pixels at 4 bytes,
                // 4320 × 1920 rows gives 8,294,400 bytes, and longer input is cut to that.
                long capacity = (long)Math.Abs(imgData.Stride) * imgData.Height;
                int length = (int)Math.Min((long)rawData.Length, capacity);
                // Bytes are copied unconverted, so they must already match the bitmap's pixel
                // format and row stride.
                Marshal.Copy(rawData, 0, imgData.Scan0, length);
            } finally {
                bitmap.UnlockBits(imgData);
            }
        }

        public void Draw(RawImage rawScreen) {
            if (rawScreen != null) {
                int ix = 0;
                int n = rawScreen.bpp >> 3;
                for (int y = 0; y < rawScreen.height; y++) {
                    for (int x = 0; x < rawScreen.width; x++, ix += n) {
                        int color = rawScreen.getARGB(ix);
                        // getARGB puts red in the lowest byte, then green, then blue, which is the
                        // order OLE colors use.
                        bitmap.SetPixel(x, y, ColorTranslator.FromOle(color));
                    }
                }
            }
        }

        public Image GetImage() {
            return bitmap;
        }
    }
}
