using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace AdbTools
{
    /// <summary>
    /// 手机屏幕的 framebuffer 数据（头信息与像素）
    /// </summary>
    public class RawImage
    {
        public int version;
        public int bpp;
        public long size;
        public int width;
        public int height;
        public int red_offset;
        public int red_length;
        public int blue_offset;
        public int blue_length;
        public int green_offset;
        public int green_length;
        public int alpha_offset;
        public int alpha_length;
        public byte[] data;

        //头信息的整数个数
        public static int getHeaderSize(int version)
        {
            switch (version)
            {
                case 16:
                    return 3;
                case 1:
                    return 12;
                case 2:
                    return 13;
            }
            return 0;
        }

        //读取头信息（小端整数）
        public bool readHeader(int version, byte[] buf)
        {
            this.version = version;
            if (version == 16)
            {
                bpp = 16;
                size = AdbHelper.GetInt(Sub(buf, 0));
                width = AdbHelper.GetInt(Sub(buf, 1));
                height = AdbHelper.GetInt(Sub(buf, 2));
                red_offset = 11;
                red_length = 5;
                green_offset = 5;
                green_length = 6;
                blue_offset = 0;
                blue_length = 5;
                alpha_offset = 0;
                alpha_length = 0;
                return true;
            }
            if (version == 1 || version == 2)
            {
                int i = 0;
                bpp = AdbHelper.GetInt(Sub(buf, i++));
                if (version == 2)
                {
                    i++;
                }
                size = AdbHelper.GetInt(Sub(buf, i++));
                width = AdbHelper.GetInt(Sub(buf, i++));
                height = AdbHelper.GetInt(Sub(buf, i++));
                red_offset = AdbHelper.GetInt(Sub(buf, i++));
                red_length = AdbHelper.GetInt(Sub(buf, i++));
                blue_offset = AdbHelper.GetInt(Sub(buf, i++));
                blue_length = AdbHelper.GetInt(Sub(buf, i++));
                green_offset = AdbHelper.GetInt(Sub(buf, i++));
                green_length = AdbHelper.GetInt(Sub(buf, i++));
                alpha_offset = AdbHelper.GetInt(Sub(buf, i++));
                alpha_length = AdbHelper.GetInt(Sub(buf, i++));
                return true;
            }
            return false;
        }

        private static byte[] Sub(byte[] buf, int index)
        {
            byte[] b = new byte[4];
            Array.Copy(buf, index * 4, b, 0, 4);
            return b;
        }

        //转为图片
        public Bitmap GetWellPaper()
        {
            Bitmap bmp = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            int step = bpp / 8;
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    int index = (y * width + x) * step;
                    uint value = 0;
                    for (int k = 0; k < step; k++)
                    {
                        value |= (uint)data[index + k] << (8 * k);
                    }
                    int r = GetColor(value, red_offset, red_length);
                    int g = GetColor(value, green_offset, green_length);
                    int b = GetColor(value, blue_offset, blue_length);
                    int a = alpha_length == 0 ? 255 : GetColor(value, alpha_offset, alpha_length);
                    bmp.SetPixel(x, y, Color.FromArgb(a, r, g, b));
                }
            }
            return bmp;
        }

        private static int GetColor(uint value, int offset, int length)
        {
            if (length == 0)
            {
                return 0;
            }
            uint v = (value >> offset) & (uint)((1 << length) - 1);
            return (int)(v * 255 / ((1 << length) - 1));
        }
    }
}
