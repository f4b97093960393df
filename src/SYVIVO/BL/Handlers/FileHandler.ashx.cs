/*
 * Serves a stored file's bytes over HTTP. It takes the file id from the last URL segment, looks up
 * the File entity, and writes its content type, a Content-Disposition filename header and its
 * data, or sets status 404 when no row matches.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using DalreRen;
using System.Diagnostics;

namespace SYVIVO.BL.Handlers
{
    public class FileHandler : IHttpHandler {

        /// <summary>
        /// Reported as reusable, so one instance may serve several requests; ProcessRequest keeps
        /// no instance state.
        /// </summary>
        public bool IsReusable {
            get { return true; }
        }

        public void ProcessRequest(HttpContext context)
        {
            try
            {
                string requestFragment = context.Request.Url.Segments[context.Request.Url.Segments.Length - 1];
                // A segment that is not a GUID makes Guid.Parse throw; the catch writes the
                // exception to debug output and rethrows it.
                Guid fileId = Guid.Parse(requestFragment);

                if (fileId != Guid.Empty)
                {
                    SYVIVOEntities ent = BaseBL.GetEnt();
                    File fileEntity = (from file in ent.Files where file.FileId == fileId select file).FirstOrDefault();
                    if (fileEntity == null)
                    {
                        context.Response.StatusCode = 404;
                        return;
                    }
                    context.Response.ContentType = fileEntity.ContentType;
                    context.Response.AddHeader("Content-Disposition", "filename=" + fileEntity.FileName);
                    context.Response.BinaryWrite(fileEntity.FileData);
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
                throw;
            }
        }
    }
}
