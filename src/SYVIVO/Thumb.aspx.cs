/*
 * Serves a picture as the page response: it picks a source from the query string, fits it into a
 * bounding box and writes the bytes out. Page_Load first calls SetParameters to fill the shared
 * fields (bounds, path, record id), may then load a stored record and swap in a file-type icon,
 * and finally WriteThumbnail reads those fields to choose where to load pixels from and how to
 * encode them. Pixels come from a database record's bytes or from a file under the site root, with
 * non-picture files shown as icons chosen by extension. Pictures larger than the box are shrunk
 * keeping their aspect ratio and sent as JPEG; smaller ones keep their size.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using Image = System.Drawing.Image;
using System.Web.UI.WebControls;
using System.Linq;
using System.Web.UI;
using DalreRen;
using SYVIVO.BL;
using System.Web.UI.HtmlControls;

namespace SYVIVO
{
    public class Thumb : System.Web.UI.Page
    {
        /// <summary>
        /// Bounds used when the w or h query value is absent or fails to parse.
        /// </summary>
        const int DefaultMaxWidth = 90;
        const int DefaultMaxHeight = 70;

        const string ParamWidth = "w";
        const string ParamHeight = "h";
        const string ParamImage = "img";
        const string ParamId = "id";


        /// <summary>
        /// Written by SetParameters and read by CalculateThumbnailSize and WriteThumbnail, so
        /// SetParameters must run first.
        /// </summary>
        double maxWidth = DefaultMaxWidth;
        double maxHeight = DefaultMaxHeight;
        string fullSizeImageUrl = string.Empty;
        Guid fileGuid = Guid.Empty;
        /// <summary>
        /// Stays true unless Page_Load swaps in an icon; WriteThumbnail uses the record's bytes
        /// only while a record is loaded and this is true.
        /// </summary>
        bool isImage = true;
        DalreRen.File fileData = null;

        protected void Page_Load(object sender, EventArgs e)
        {
            SetParameters();            

            // With an id, a found record decides the source; if none is found, the img path is
            // kept when given, else the general icon is used.
            if (fileGuid != Guid.Empty)
            {
                SYVIVOEntities dl = BaseBL.GetEnt();
                fileData = dl.Files.FirstOrDefault(q => q.FileId == fileGuid);
                if (fileData != null)
                {
                    // Records of the FILE type are not decoded as pictures; the icon matching
                    // their file name's extension is loaded from disk instead.
                    if (fileData.FileTypeId == FileTypeKeys.FILE.ToString())
                    {
                        fullSizeImageUrl = GetFileImageUrl(fileData.FileName);
                        isImage = false;
                    }
                }
                else if (string.IsNullOrEmpty(fullSizeImageUrl))
                {
                    fullSizeImageUrl = GetFileImageUrl(string.Empty);
                }
            }
            else
            {

                // Without an id, an img path whose extension GetContentType does not know is
                // replaced by its file-type icon.
                if (this.GetContentType(fullSizeImageUrl).Length == 0)
                {
                    fullSizeImageUrl = GetFileImageUrl(fullSizeImageUrl);
                    isImage = false;
                }
            }

            WriteThumbnail();
        }

        private void SetParameters()
        {
            object paramValueObj = null;

            fullSizeImageUrl = Request.QueryString[ParamImage];

            string id = Request.QueryString[ParamId];
            if (!string.IsNullOrEmpty(id))
            {
                // A value that is not a GUID makes Guid.Parse throw a FormatException, which
                // nothing here catches.
                fileGuid = Guid.Parse(id);
            }

            paramValueObj = Request.QueryString[ParamWidth];
            if (paramValueObj != null)
            {
                try
                {
                    // A non-numeric value throws inside Convert.ToInt32 and is caught below, so
                    // the bound falls back to its default and the message goes to the page trace.
                    maxWidth = Convert.ToInt32(paramValueObj);
                }
                catch (Exception ex)
                {
                    maxWidth = DefaultMaxWidth;
                    Trace.Write(ex.Message);
                }
            }

            paramValueObj = Request.QueryString[ParamHeight];
            if (paramValueObj != null)
            {
                try
                {
                    maxHeight = Convert.ToInt32(paramValueObj);
                }
                catch (Exception ex)
                {
                    maxHeight = DefaultMaxHeight;
                    Trace.Write(ex.Message);
                }
            }
        }

        // This method returns a default image file
        private string GetFileImageUrl(string path)
        {
            string contentExtention = Path.GetExtension(path).ToLower();
            switch (contentExtention)
            {
                case ".doc":
                case ".docx":
                    return this.ResolveUrl("~/images/file_type_icon/icon-file-doc-70-on.gif");

                case ".video":
                    return this.ResolveUrl("~/images/file_type_icon/icon-file-video-70-on.gif");

                case ".audio":
                    return this.ResolveUrl("~/images/file_type_icon/icon-file-audio-70-on.gif");
                case ".pdf":
                    return this.ResolveUrl("~/images/file_type_icon/icon-file-pdf-70-on.gif");

                case ".ppt":
                    return this.ResolveUrl("~/images/file_type_icon/icon-file-ppt-70-on.gif");

                case ".xls":
                case ".xlsx":
                    return this.ResolveUrl("~/images/file_type_icon/icon-file-xls-70-on.gif");

                default:
                    return this.ResolveUrl("~/images/file_type_icon/icon-file-general-70-on.gif");
            }
        }


        /// <summary>
        /// An empty result means the path is not a recognised picture type; Page_Load and
        /// WriteThumbnail rely on that, and WriteThumbnail compares these exact strings.
        /// </summary>
        private string GetContentType(string path)
        {
            string contentExtention = Path.GetExtension(path).ToLower();
            switch (contentExtention)
            {
                case ".bmp":
                    return "Image/bmp";
                case ".gif":
                    return "Image/gif";
                case ".jpg":
                    return "Image/jpeg";
                case ".jpeg":
                    return "Image/jpeg";
                case ".png":
                    return "Image/png";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Unknown extensions fall back to JPEG so saving always has an encoder.
        /// </summary>
        private ImageFormat GetImageFormat(string path)
        {
            string contentExtention = Path.GetExtension(path).ToLower();
            switch (contentExtention)
            {
                case ".bmp":
                    return ImageFormat.Bmp;
                case ".gif":
                    return ImageFormat.Gif;
                case ".jpg":
                    return ImageFormat.Jpeg;
                case ".jpeg":
                    return ImageFormat.Jpeg;
                case ".png":
                    return ImageFormat.Png;
                default:
                    return ImageFormat.Jpeg;
            }
        }

        /// <summary>
        /// Fits the image into maxWidth by maxHeight keeping its ratio; for 400x200 into 90x70,
        /// 90/70 is about 1.29, below 2, so width is 90 and height is 90/400*200 = 45, while
        /// 200x400 gives height 70 and width 70/400*200 = 35.
        /// </summary>
        private void CalculateThumbnailSize(out int height, out int width, Image originalImage)
        {
            double originalHeight = originalImage.Height;
            double originalWidth = originalImage.Width;

            width = originalImage.Width;
            height = originalImage.Height;

            if (originalWidth > maxWidth || originalHeight > maxHeight)
            {
                if (maxWidth / maxHeight < originalWidth / originalHeight)
                {
                    width = Convert.ToInt32(maxWidth);
                    // Convert.ToInt32 on a double rounds to the nearest integer, halves going to
                    // the even neighbour.
                    height = Convert.ToInt32((maxWidth / originalWidth) * originalHeight);
                }
                else
                {
                    height = Convert.ToInt32(maxHeight);
                    width = Convert.ToInt32((maxHeight / originalHeight) * originalWidth);
                }
            }
        }

        /// <summary>
        /// GetThumbnailImage requires an abort delegate; returning false means the scaling is never
        /// cut short.
        /// </summary>
        public bool ThumbnailCallback()
        {
            return false;
        }

        /// <summary>
        /// When both bounds are below this, the quick GDI+ thumbnail is used; larger boxes go
        /// through ImageFilter.ImageResize.
        /// </summary>
        const int maxThumbSize = 120;

        private void WriteThumbnail()
        {
            int height;
            int width;

            Image originalImage = null;

            {
                if (fileData != null && isImage)
                {
                    // The stored bytes are decoded from memory, and the record's file name is sent
                    // in the Content-Disposition header.
                    System.IO.MemoryStream ms = new System.IO.MemoryStream(fileData.FileData);
                    originalImage = Image.FromStream(ms);
                    Response.AddHeader("Content-Disposition", "filename=" + fileData.FileName);
                }
                else
                {
                    // Both icon paths and img paths are app-relative, so MapPath turns them into
                    // disk paths.
                    originalImage = Image.FromFile(Server.MapPath(fullSizeImageUrl));
                }
            }
            if (originalImage != null)
            {
                if (originalImage.Width > maxWidth || originalImage.Height > maxHeight)
                {
                    CalculateThumbnailSize(out height, out width, originalImage);

                    Image thumbnailImage;

                    if (maxWidth < maxThumbSize && maxHeight < maxThumbSize)
                    {
                        Image.GetThumbnailImageAbort myCallback = new Image.GetThumbnailImageAbort(ThumbnailCallback);
                        thumbnailImage = originalImage.GetThumbnailImage(width, height, myCallback, IntPtr.Zero);
                    }
                    else
                    {
                        // The resize works on a Bitmap copy; its result is cloned so both bitmaps
                        // can be disposed before saving.
                        Bitmap bm = new Bitmap(originalImage);
                        Bitmap imgResized = ImageFilter.ImageResize(bm, new Size(width, height));
                        bm.Dispose();

                        thumbnailImage = (Image)imgResized.Clone();
                        imgResized.Dispose();
                    }

                    // Every scaled result is encoded as JPEG, whatever the source format.
                    Response.ContentType = "image/jpeg";
                    thumbnailImage.Save(Response.OutputStream, ImageFormat.Jpeg);
                    thumbnailImage.Dispose();
                }
                else
                {
                    // A stored picture that already fits is sent byte for byte with its stored
                    // content type, skipping re-encoding.
                    if (fileData != null && isImage)
                    {
                        Response.ContentType = fileData.ContentType;
                        Response.BinaryWrite(fileData.FileData);
                    }
                    else
                    {
                        // PNG paths, and GIF paths whose decoded data is not really GIF, are
                        // re-encoded as PNG.
                        if ((originalImage.RawFormat.Guid != ImageFormat.Gif.Guid && GetContentType(fullSizeImageUrl) == "Image/gif") || GetContentType(fullSizeImageUrl) == "Image/png")
                        {
                            // The PNG is buffered in memory first because the GDI+ PNG encoder
                            // needs a seekable stream, which the response stream is not.
                            MemoryStream imageDataStream = new MemoryStream();

                            Response.ContentType = "image/png";
                            originalImage.Save(imageDataStream, ImageFormat.Png);
                            imageDataStream.WriteTo(Response.OutputStream);
                        }
                        else
                        {
                            // Other files are re-saved in the format their extension names.
                            Response.ContentType = GetContentType(fullSizeImageUrl);
                            originalImage.Save(Response.OutputStream, GetImageFormat(fullSizeImageUrl));
                        }
                    }
                }

                originalImage.Dispose();
            }
        }

        #region Web Form Designer generated code
        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion
    }
}
