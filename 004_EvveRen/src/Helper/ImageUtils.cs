using System;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.IO;
using System.Drawing;
using CyviTec.Helper;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using EvveRen.Properties;

namespace EvveRen.Helper
{
    public class ImageUtils
    {
        public static event ConnectToServerHandler RequestHandler;

        public static ImageUtils With()=>new ();

        public async Task<System.Drawing.Image> LoadImageFromUrl(string url)
        {
            return await LoadImageFromUrl(url, timeoutSeconds: 8);
        }
        public async Task<System.Drawing.Image> LoadImageFromUrl(string url, int timeoutSeconds)
        {
            //بندانگشتی اگر خالی باشد
            if (string.IsNullOrWhiteSpace(url))
                return Resources.no;

            try
            {
                // ما فقط این را داریم که با قطع اینترنت، برنامه منتظر بماند
                // نه اینکه UI فریز شود
                var bytes = await Task.Run(async () =>
                {
                    using var client = new HttpClient
                    {
                        Timeout = TimeSpan.FromSeconds(Math.Max(2, timeoutSeconds))
                    };
                    return await client.GetByteArrayAsync(url).ConfigureAwait(false);
                }).ConfigureAwait(false);

                using var ms = new MemoryStream(bytes);
                using var img = System.Drawing.Image.FromStream(ms);
                // The decoded image is copied into a new Bitmap because the stream and the source
                // image are disposed on return; the copy no longer depends on either.
                return new Bitmap(img); // یک نمونه مستقل از Image
            }
            catch
            {
                // بندانگشتی اگر مشکل ارتباط شبکه بود یا فرمت نامعتبر
                return Resources.no;
            }
        }
        public static void Save(System.Drawing.Bitmap image, int maxWidth, int maxHeight, int quality, string filePath)
        {
            //https://docs.microsoft.com/en-us/dotnet/api/system.drawing.image?view=netcore-3.1
            // Get the image's original width and height
            int originalWidth = image.Width;
            int originalHeight = image.Height;

            // To preserve the aspect ratio
            float ratioX = (float)maxWidth / (float)originalWidth;
            float ratioY = (float)maxHeight / (float)originalHeight;
            // Taking the smaller ratio fits the image inside both limits while keeping its aspect
            // ratio; a 4000x3000 image with limits 800x800 gives ratios 0.2 and 0.267, so the
            // output is 800x600. Small images are enlarged as well, because the ratio can exceed
            // 1.
            float ratio = Math.Min(ratioX, ratioY);

            // New width and height based on aspect ratio
            int newWidth = (int)(originalWidth * ratio);
            // The casts truncate, so a very thin image can end up with a zero dimension, and the
            // Bitmap constructor rejects that.
            int newHeight = (int)(originalHeight * ratio);

            // Convert other formats (including CMYK) to RGB.
            Bitmap newImage = new Bitmap(newWidth, newHeight, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

            // Draws the image in the specified size with quality mode set to HighQuality
            using (Graphics graphics = Graphics.FromImage(newImage))
            {
                graphics.CompositingQuality = CompositingQuality.HighQuality;
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.SmoothingMode = SmoothingMode.HighQuality;
                graphics.DrawImage(image, 0, 0, newWidth, newHeight);
            }

            // Get an ImageCodecInfo object that represents the JPEG codec.
            System.Drawing.Imaging.ImageCodecInfo imageCodecInfo = GetEncoderInfo(System.Drawing.Imaging.ImageFormat.Jpeg);

            // Create an Encoder object based on the GUID
            // for the Quality parameter category.
            System.Drawing.Imaging.Encoder myEncoder = System.Drawing.Imaging.Encoder.Quality;

            // Create an EncoderParameters object.
            // An EncoderParameters object has an array of EncoderParameter
            // objects. In this case, there is only one
            // EncoderParameter object in the array.
            System.Drawing.Imaging.EncoderParameters myEncoderParameters = new System.Drawing.Imaging.EncoderParameters(1);

            System.Drawing.Imaging.EncoderParameter myEncoderParameter = new System.Drawing.Imaging.EncoderParameter(myEncoder, (long)quality);
            myEncoderParameters.Param[0] = myEncoderParameter;
            // Quality is passed straight to the JPEG encoder, which expects a value from 0 to 100.
            newImage.Save(filePath, imageCodecInfo, myEncoderParameters);
        }

        public static Bitmap GetNewImage(System.Drawing.Bitmap image, int maxWidth, int maxHeight, int quality)
        {
            //https://docs.microsoft.com/en-us/dotnet/api/system.drawing.image?view=netcore-3.1
            // Get the image's original width and height
            int originalWidth = image.Width;
            int originalHeight = image.Height;

            // To preserve the aspect ratio
            float ratioX = (float)maxWidth / (float)originalWidth;
            float ratioY = (float)maxHeight / (float)originalHeight;
            float ratio = Math.Min(ratioX, ratioY);

            // New width and height based on aspect ratio
            int newWidth = (int)(originalWidth * ratio);
            int newHeight = (int)(originalHeight * ratio);

            // Convert other formats (including CMYK) to RGB.
            Bitmap newImage = new Bitmap(newWidth, newHeight, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

            // Draws the image in the specified size with quality mode set to HighQuality
            using (Graphics graphics = Graphics.FromImage(newImage))
            {
                graphics.CompositingQuality = CompositingQuality.HighQuality;
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.SmoothingMode = SmoothingMode.HighQuality;
                graphics.DrawImage(image, 0, 0, newWidth, newHeight);
            }

            // Get an ImageCodecInfo object that represents the JPEG codec.
            System.Drawing.Imaging.ImageCodecInfo imageCodecInfo = GetEncoderInfo(System.Drawing.Imaging.ImageFormat.Jpeg);

            // Create an Encoder object based on the GUID
            // for the Quality parameter category.
            System.Drawing.Imaging.Encoder myEncoder = System.Drawing.Imaging.Encoder.Quality;

            // Create an EncoderParameters object.
            // An EncoderParameters object has an array of EncoderParameter
            // objects. In this case, there is only one
            // EncoderParameter object in the array.
            System.Drawing.Imaging.EncoderParameters myEncoderParameters = new System.Drawing.Imaging.EncoderParameters(1);

            System.Drawing.Imaging.EncoderParameter myEncoderParameter = new System.Drawing.Imaging.EncoderParameter(myEncoder, (long)quality);
            myEncoderParameters.Param[0] = myEncoderParameter;

            // The quality parameter is built but never applied here; the caller receives the
            // resized 24-bit bitmap, not a JPEG.
            return newImage;
        }

        private static System.Drawing.Imaging.ImageCodecInfo GetEncoderInfo(System.Drawing.Imaging.ImageFormat format)
        {
            // This searches the decoder list by format GUID. SingleOrDefault returns null when
            // nothing matches and throws if more than one entry matches.
            return System.Drawing.Imaging.ImageCodecInfo.GetImageDecoders().SingleOrDefault(c => c.FormatID == format.Guid);
        }

        public static Image Base64ToImage(string base64String)
        {
            // Convert Base64 String to byte[]
            byte[] imageBytes = Convert.FromBase64String(base64String);
            using (var ms = new MemoryStream(imageBytes, 0, imageBytes.Length))
            {
                // Convert byte[] to Image
                using System.Drawing.Image image = System.Drawing.Image.FromStream(ms, true);
                // The decoded image is copied into a new Bitmap because the stream and the source
                // image are disposed on return; the copy no longer depends on either.
                return new Bitmap(image);
            }
        }

        public static string ImageToBase64(Image image, System.Drawing.Imaging.ImageFormat format)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                // Convert Image to byte[]
                image.Save(ms, format);
                byte[] imageBytes = ms.ToArray();

                // Convert byte[] to Base64 String
                string base64String = Convert.ToBase64String(imageBytes);
                return base64String;
            }
        }

        public static byte[] CopyImageToByteArray(Image theImage)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                theImage.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                return ms.ToArray();
            }
        }

        public static Bitmap GetImageFromByteArray(byte[] byteArray)
        {
            ImageConverter ic = new ImageConverter();
            Bitmap bmp = (Bitmap)ic.ConvertFrom(byteArray);

            if (bmp != null)
            {
                // The resolution is rounded only when it is fractional; 95.99 dpi becomes 96.
                if (bmp.HorizontalResolution != (int)bmp.HorizontalResolution ||
                        bmp.VerticalResolution != (int)bmp.VerticalResolution)
                {
                    // Correct a strange glitch that has been observed in the test program when converting 
                    //  from a PNG file image created by MS-Paint.  This corrects a problem when saving the
                    //  image in TIFF format.
                    bmp.SetResolution((int)(bmp.HorizontalResolution + 0.5f),
                                  (int)(bmp.VerticalResolution + 0.5f));
                }
            }

            return bmp;
        }

        //with memery Stream
        public static System.Drawing.Image ConvertByteToImage(byte[] byteArray)
        {
            MemoryStream mStream = new MemoryStream(byteArray, 0, byteArray.Length);
            mStream.Position = 0;
            // The stream is left open on purpose, because the returned image may still read from
            // it.
            return System.Drawing.Image.FromStream(mStream, true);
        }

    }
}
