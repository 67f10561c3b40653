/*
 * Paints a task manager's pieces onto a caller's Graphics: a state-dependent button, a count
 * badge, and a progress bar with its task name. The images are public static fields that callers
 * assign, and each draw method skips its image while that image is null. All methods share one
 * StringFormat and set its Alignment before each DrawString, since another method may have changed
 * it.
 */
using System;
using AdbTools;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace TaskManager
{
    internal static class TaskManagerRenderer
    {
        public static Image TMButtonImage_Normal;//普通图片
        public static Image TMButtonImage_Over;  //经过图片
        public static Image TMButtonImage_Down;  //单击图片
        /// <summary>
        /// Vertical sprite strip of frames rect.Height pixels tall, stacked normal, hot, pressed,
        /// disabled from the top.
        /// </summary>
        public static Image TMButtonImage;  //所有状态一个图片
        public static Image TMCountImage;        //任务个数背景图
        public static Image TMProgressImage;  //进度条背景图

        /// <summary>
        /// Centered, no wrapping, trimmed at a word with an ellipsis; only Alignment is changed
        /// later.
        /// </summary>
        private static StringFormat _stringFormat;

        static TaskManagerRenderer()
        {
            _stringFormat = new StringFormat();
            _stringFormat.Alignment = StringAlignment.Center;
            _stringFormat.FormatFlags = StringFormatFlags.NoWrap;
            _stringFormat.Trimming = StringTrimming.EllipsisWord;

        }


        /// <summary>
        /// 绘制任务管理器的button
        /// </summary>
        public static void DrawTMButton(Graphics g, Rectangle rect, TaskManagerState state)
        {
            g.InterpolationMode = InterpolationMode.NearestNeighbor;
            // Picks the source row by state; e.g. with rect.Height 24, Pressed reads rows 48 to 71
            // across the image's full width and scales them into rect.
            switch (state)
            {
                case TaskManagerState.Hot:
                    if (TMButtonImage != null)
                    {
                        Rectangle sourceRect = new Rectangle(0, rect.Height, TMButtonImage.Width, rect.Height);
                        g.DrawImage(TMButtonImage, rect, sourceRect, GraphicsUnit.Pixel);
                    }
                    break;
                case TaskManagerState.Pressed:
                    if (TMButtonImage != null)
                    {
                        Rectangle sourceRect = new Rectangle(0, rect.Height * 2, TMButtonImage.Width, rect.Height);
                        g.DrawImage(TMButtonImage, rect, sourceRect, GraphicsUnit.Pixel);
                    }
                    break;
                case TaskManagerState.Disabled:
                    if (TMButtonImage != null)
                    {
                        Rectangle sourceRect = new Rectangle(0, rect.Height * 3, TMButtonImage.Width, rect.Height);
                        g.DrawImage(TMButtonImage, rect, sourceRect, GraphicsUnit.Pixel);
                    }
                    break;
                default:
                    if (TMButtonImage != null)
                    {
                        Rectangle sourceRect = new Rectangle(0, 0, TMButtonImage.Width, rect.Height);
                        g.DrawImage(TMButtonImage, rect, sourceRect, GraphicsUnit.Pixel);
                    }
                    break;
            }
            // Leaves the Graphics with nearest-neighbour interpolation and no smoothing for
            // whatever the caller draws next.
            g.SmoothingMode = SmoothingMode.None;
        }

        /// <summary>
        /// 绘制任务个数图片
        /// </summary>
        public static void DrawTMCount(Graphics g, Rectangle rect, int count)
        {
            if (g == null)
            {
                throw new ArgumentNullException("g");
            }

            // Nothing is drawn when rect is empty or lies wholly outside the visible clip.
            if ((((rect.IsEmpty || g.IsVisibleClipEmpty) || (!g.VisibleClipBounds.IntersectsWith(rect)))))
            {
                return;
            }

            if (TMCountImage != null)
            {
                g.DrawImage(TMCountImage, rect);
            }

            Font drawfont = new Font("微软雅黑", 10);
            SolidBrush drawbrush = new SolidBrush(Color.Snow);
            // A count of zero or less shows only the background image, without a number.
            if (count > 0)
            {


                _stringFormat.Alignment = StringAlignment.Center;
                g.DrawString(count.ToString(), drawfont, drawbrush, rect, _stringFormat);
            }
        }


        /// <summary>
        /// 绘制任务进度条
        /// </summary>
        public static void DrawTMProgress(Graphics g, Rectangle rect, int progress, string taskname)
        {
            if (g == null)
            {
                throw new ArgumentNullException("g");
            }

            if ((((rect.IsEmpty || g.IsVisibleClipEmpty) || (!g.VisibleClipBounds.IntersectsWith(rect)))))
            {
                return;
            }

            // Fill width scales the inner width by percent with integer division; e.g. rect.Width
            // 202 and progress 45 give 200 * 45 / 100 = 90 pixels, starting one pixel in.
            Rectangle rtprogress = new Rectangle(rect.Left + 1, rect.Top + 2, (rect.Width - 2) * progress / 100, rect.Height - 2);
            // Text areas: the percentage at the left edge, the task name from 35 pixels in, and
            // the fallback text from 50 pixels in.
            Rectangle rtprogresspercent = new Rectangle(rect.Left, rect.Top + 2, rect.Width, rect.Height);
            Rectangle rtprogresstaskname = new Rectangle(rect.Left + 35, rect.Top + 2, rect.Width - 35, rect.Height);
            Rectangle rtprogresstaskcount = new Rectangle(rect.Left + 50, rect.Top + 2, rect.Width - 38, rect.Height);
            // The fill and texts are drawn only for a non-negative progress with a progress image
            // and a task name; otherwise only the gray fallback text appears.
            if (progress >= 0 && (TMProgressImage != null) && (!string.IsNullOrEmpty(taskname)))
            {
                ImageAttributes imageAttributes = new ImageAttributes();
                // Mirrored tiling keeps the scaled image's edges from blending with transparent
                // pixels outside its source.
                imageAttributes.SetWrapMode(WrapMode.TileFlipXY);
                g.DrawImage(TMProgressImage, rtprogress, 0, 0, TMProgressImage.Width, TMProgressImage.Height, GraphicsUnit.Pixel, imageAttributes);
                imageAttributes.Dispose();

                Font drawfont = new Font("微软雅黑", 9);
                SolidBrush drawbrush = new SolidBrush(Color.FromArgb(76, 151, 26));
                _stringFormat.Alignment = StringAlignment.Near;
                // Percentage is left-aligned, then alignment switches back to center for the task
                // name.
                g.DrawString(progress.ToString() + "%", drawfont, drawbrush, rtprogresspercent, _stringFormat);
                _stringFormat.Alignment = StringAlignment.Center;
                g.DrawString(taskname, drawfont, drawbrush, rtprogresstaskname, _stringFormat);
            }
            else
            {
                Font drawfont = new Font("微软雅黑", 9);
                SolidBrush drawbrush = new SolidBrush(Color.FromArgb(130, 130, 130));
                _stringFormat.Alignment = StringAlignment.Near;
                g.DrawString(StaticConstantWordage.TM_DrawTMCount, drawfont, drawbrush, rtprogresstaskcount, _stringFormat);

            }
        }

    }
}
