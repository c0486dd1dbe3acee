using System.IO;
using System.Windows;
using System.Windows.Media.Imaging;

namespace Solredex.CC.DigitalHelper
{
    /// <summary>
    /// 图片转换
    /// </summary>
    public class ImageConvert
    {
        /// <summary>
        /// 用图标流设置窗口图标
        /// </summary>
        /// <param name="window">要设置图标的窗口</param>
        /// <param name="icon">图标流</param>
        public static void SetWindowIcon(Window window, Stream icon)
        {
            // The stream must be seekable. Decoding starts at the current position, so an
            // already-read stream must rewind.
            icon.Position = 0;//回到流的开头
            // OnLoad decodes the whole image now, so the caller may close the stream afterwards.
            window.Icon = BitmapFrame.Create(icon, BitmapCreateOptions.None, BitmapCacheOption.OnLoad);
        }
    }
}
