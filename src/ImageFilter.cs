using System.Linq;
using System.Web;
using System.Drawing.Imaging;
using System.Drawing;
using System.Drawing.Drawing2D;

public class ImageFilter
{

    public ImageFilter()
    {
    }

    public static Bitmap Crop(Bitmap bm, Rectangle rect)
    {  
        return Crop(bm, rect.X, rect.Y, rect.Width, rect.Height);   
    }

    public static Bitmap Crop(Bitmap bm, int x, int y, int width, int height)
    {
        Bitmap bmOut = new Bitmap(width, height);

        Graphics graphics = Graphics.FromImage(bmOut);
        graphics.DrawImage(bm, new Rectangle(0, 0, bmOut.Width, bmOut.Height), x, y, bmOut.Width, bmOut.Height, GraphicsUnit.Pixel);

        graphics.Dispose();

        return bmOut;

    }

    public static Bitmap ImageResize(Bitmap bm, Size size)
    {
        // Graphics cannot draw on an indexed bitmap, so such an image is resized into 32 bpp ARGB.
        Bitmap bmOut = new Bitmap(size.Width, size.Height, (bm.PixelFormat & PixelFormat.Indexed) == PixelFormat.Indexed ? PixelFormat.Format32bppArgb : bm.PixelFormat);

        Graphics graphics = Graphics.FromImage(bmOut);

        graphics.SmoothingMode = SmoothingMode.HighQuality;
        graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
        graphics.DrawImage(bm, 0, 0, bmOut.Width, bmOut.Height);

        graphics.Dispose();

        return bmOut;
    }

    public static Bitmap Grayscale(Bitmap original)
    {
        //create a blank bitmap the same size as original
        Bitmap newBitmap = new Bitmap(original.Width, original.Height);

        //get a graphics object from the new image
        Graphics g = Graphics.FromImage(newBitmap);

        //create the grayscale ColorMatrix
        ColorMatrix colorMatrix = new ColorMatrix(
           new float[][] 
      {
         new float[] {.3f, .3f, .3f, 0, 0},
         new float[] {.59f, .59f, .59f, 0, 0},
         new float[] {.11f, .11f, .11f, 0, 0},
         new float[] {0, 0, 0, 1, 0, 0},
         new float[] {0, 0, 0, 0, 1, 0},
         new float[] {0, 0, 0, 0, 0, 1}
      });

        //create some image attributes
        ImageAttributes attributes = new ImageAttributes();

        //set the color matrix attribute
        attributes.SetColorMatrix(colorMatrix);

        //draw the original image on the new image
        //using the grayscale color matrix
        g.DrawImage(original, new Rectangle(0, 0, original.Width, original.Height),
           0, 0, original.Width, original.Height, GraphicsUnit.Pixel, attributes);

        //dispose the Graphics object and the image attributes
        g.Dispose();
        attributes.Dispose();
        return newBitmap;
    }

    public static Bitmap Colour(Bitmap original, int red, int green, int blue) 
    {
        //create a blank bitmap the same size as original
        Bitmap newBitmap = new Bitmap(original.Width, original.Height);

        //get a graphics object from the new image
        Graphics g = Graphics.FromImage(newBitmap);

        float rPercent = red / 255f;
        float gPercent = green / 255f;
        float bPercent = blue / 255f;

        //create the colour ColorMatrix
        ColorMatrix colorMatrix = new ColorMatrix(
           new float[][] 
          {
             new float[] {1, 0, 0, 0, 0},
             new float[] {0, 1, 0, 0, 0},
             new float[] {0, 0, 1, 0, 0},
             new float[] {0, 0, 0, 1, 0},
             new float[] {rPercent, gPercent, bPercent, 0, 1}
          });

        //create some image attributes
        ImageAttributes attributes = new ImageAttributes();

        //set the color matrix attribute
        attributes.SetColorMatrix(colorMatrix);

        //draw the original image on the new image
        //using the colour color matrix
        g.DrawImage(original, new Rectangle(0, 0, original.Width, original.Height),
           0, 0, original.Width, original.Height, GraphicsUnit.Pixel, attributes);

        //dispose the Graphics object and the image attributes
        g.Dispose();
        attributes.Dispose();
        return newBitmap;
    }

    public static Bitmap Brightness(Bitmap original, int brightness) 
    {
        //create a blank bitmap the same size as original
        Bitmap newBitmap = new Bitmap(original.Width, original.Height);

        //get a graphics object from the new image
        Graphics g = Graphics.FromImage(newBitmap);

        float b = brightness / 100f;

        //create the brightness ColorMatrix
        ColorMatrix colorMatrix = new ColorMatrix(
           new float[][] 
          {
             new float[] {1, 0, 0, 0, 0},
             new float[] {0, 1, 0, 0, 0},
             new float[] {0, 0, 1, 0, 0},
             new float[] {0, 0, 0, 1, 0},
             new float[] {b, b, b, 0, 1}
          });

        //create some image attributes
        ImageAttributes attributes = new ImageAttributes();

        //set the color matrix attribute
        attributes.SetColorMatrix(colorMatrix);

        //draw the original image on the new image
        //using the brightness color matrix
        g.DrawImage(original, new Rectangle(0, 0, original.Width, original.Height),
           0, 0, original.Width, original.Height, GraphicsUnit.Pixel, attributes);

        //dispose the Graphics object and the image attributes
        g.Dispose();
        attributes.Dispose();
        return newBitmap;
    }

    public static Bitmap Contrast(Bitmap original, int contrast) 
    {
        //create a blank bitmap the same size as original
        Bitmap newBitmap = new Bitmap(original.Width, original.Height);

        //get a graphics object from the new image
        Graphics g = Graphics.FromImage(newBitmap);

        float c = contrast / 100f;

        //create the contrast ColorMatrix
        ColorMatrix colorMatrix = new ColorMatrix(
           new float[][] 
          {
             new float[] {c, 0, 0, 0, 0},
             new float[] {0, c, 0, 0, 0},
             new float[] {0, 0, c, 0, 0},
             new float[] {0, 0, 0, 1, 0},
             new float[] {.001f, .001f, .001f, 0, 1}
          });

        //create some image attributes
        ImageAttributes attributes = new ImageAttributes();

        //set the color matrix attribute
        attributes.SetColorMatrix(colorMatrix);

        //draw the original image on the new image
        //using the contrast color matrix
        g.DrawImage(original, new Rectangle(0, 0, original.Width, original.Height),
           0, 0, original.Width, original.Height, GraphicsUnit.Pixel, attributes);

        //dispose the Graphics object and the image attributes
        g.Dispose();
        attributes.Dispose();
        return newBitmap;
    }

    public static Bitmap Smooth(Bitmap original, int nWeight) 
    {
        Bitmap newBitmap = new Bitmap(original.Width, original.Height);

        return newBitmap;
    }

    public static Bitmap Sharpen(Bitmap original, int nWeight) 
    {
        Bitmap newBitmap = new Bitmap(original.Width, original.Height);

        return newBitmap;
    }

    public static bool IsFileAnImage(System.IO.Stream fileStream)
    {
        bool ret = true;

        try
        {
            System.Drawing.Image img = System.Drawing.Image.FromStream(fileStream);

            // if the stream could be read as an image return true
            img.Dispose();
        }
        catch
        {
            ret = false;
        }

        return ret;
    }
}
