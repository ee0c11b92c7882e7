using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace QCLibraryTekla
{
    /// <summary>
    /// Métodos para convertir imágenes a WPF.
    /// </summary>
    public class ImageUti
    {
        /// <summary>
        /// Método que retorna un ImageSource de WPF con el contenido del bitmap.
        /// </summary>
        public static ImageSource GetImageSource(Bitmap bitmap)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                bitmap.Save(stream, ImageFormat.Png);
                stream.Position = 0;

                BitmapImage image = new BitmapImage();
                image.BeginInit();
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.StreamSource = stream;
                image.EndInit();
                image.Freeze();
                return image;
            }
        }
    }
}
