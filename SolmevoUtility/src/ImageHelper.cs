/*
 * Converts images to and from byte arrays and makes RGB copies and fixed-size square thumbnails.
 * Decode and thumbnail failures return null.
 */
using System;
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;

namespace Solmevo.Utility {
	public class ImageHelper {

		#region Globals

		const int thumbSize = 64;

		#endregion
        
        /// <summary>
        /// An empty array returns null. A null array throws, since Length is read outside the try.
        /// </summary>
        public static Image byteArrayToImage(byte[] byteArrayIn) {
			if (byteArrayIn.Length < 1) {
				return null;
			}

            try {
                MemoryStream ms = new MemoryStream(byteArrayIn);
                Image returnImage;
                using (Image loaded = Image.FromStream(ms)) {
                    // Copying into a new Bitmap detaches the result from the stream, so the loaded
                    // image and stream can be released.
                    returnImage = new Bitmap(loaded);
                }
                ms.Close();
                
                return returnImage;
			} catch { }

            return null;
		}

        public static byte[] imageToByteArray(Bitmap imageIn)	{
            using (MemoryStream ms = new MemoryStream()) {
                // Redraws the image onto a bitmap of the same size and pixel format, then saves it
                // as PNG.
                Bitmap newImage = new Bitmap(imageIn.Width, imageIn.Height, imageIn.PixelFormat);
                Graphics newG = Graphics.FromImage(newImage);
                newG.DrawImage(imageIn, new Rectangle(0, 0, imageIn.Width, imageIn.Height), 0, 0, imageIn.Width, imageIn.Height, GraphicsUnit.Pixel);
                newG.Dispose();
                newImage.Save(ms, ImageFormat.Png);
                ms.Close();

                // MemoryStream.ToArray still returns the data after Close.
                return ms.ToArray();
            }
        }

        private static bool thumbnailCallback() {

			return false;
		}

        public static Bitmap makeRGBImage(Image img) {
            try {
                return new Bitmap(img, img.Width, img.Height);
            } catch { }

            return null;
        }


        /// <summary>
        /// Scales the image to fit 64 pixels on its longer side and centers it on a 64x64 bitmap.
        /// Example: 200x100 gives scale 2, 64x32, and padVer 16. A 100x200 image gives 32x64 and
        /// padHor 16.
        /// </summary>
        public static Bitmap makeThumbnail(Image img) {
            try {
                double scaleImage = (double)img.Width / (double)img.Height;
                int tWidth, tHeight;
                int padHor = 0;
                int padVer = 0;

                if (scaleImage < 1) {    // image height is bigger than width
                    tHeight = thumbSize;
                    tWidth = (int)(thumbSize * scaleImage);
                    padHor = (thumbSize - tWidth) / 2;
                } else {
                    tWidth = thumbSize;
                    tHeight = (int)(thumbSize / scaleImage);
                    padVer = (thumbSize - tHeight) / 2;
                }

                Bitmap thumb = new Bitmap(img, tWidth, tHeight);
                Bitmap tnpad = new Bitmap(thumbSize, thumbSize);
                Graphics g = Graphics.FromImage(tnpad);
                g.DrawImage(thumb, padHor, padVer);
                g.Dispose();
                thumb.Dispose();

                return tnpad;

            } catch (Exception ex) {
            }

            return null;
        }
    }
}
