// Stand-in for Serenity's upload handling: temporary uploads, keeping them on save under the
// editor's FilenameFormat, and serving the kept files from ~/upload/ (App_Data/upload).
using System;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Hosting;
using System.Web.Mvc;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Serenity.ComponentModel;

namespace Serenity.Web
{
    public class FileController : Controller
    {
        public static string Root => HostingEnvironment.MapPath("~/App_Data/upload/");

        [HttpPost, Route("File/TemporaryUpload")]
        public ActionResult TemporaryUpload()
        {
            if (Request.Files.Count == 0)
                return ServiceEndpoint.Error("NoFile", "No file was uploaded.");
            var file = Request.Files[0];
            var name = "temporary/" + Guid.NewGuid().ToString("N").Substring(0, 16) + Path.GetExtension(file.FileName);
            Directory.CreateDirectory(Root + "temporary");
            file.SaveAs(Root + name);
            int width = 0, height = 0;
            try
            {
                using (var image = System.Drawing.Image.FromFile(Root + name))
                {
                    width = image.Width;
                    height = image.Height;
                }
            }
            catch (Exception) { }
            return ServiceEndpoint.Result(new { TemporaryFile = name, Size = file.ContentLength, IsImage = width > 0, Width = width, Height = height });
        }

        // a thumbnail ({name}_t.jpg) is answered with its image
        [Route("upload/{*path}")]
        public ActionResult Download(string path)
        {
            var file = Root + path;
            if (!System.IO.File.Exists(file) && path.EndsWith("_t.jpg") && Directory.Exists(Path.GetDirectoryName(file)))
                file = Directory.GetFiles(Path.GetDirectoryName(file), Path.GetFileName(file).Replace("_t.jpg", ".*")).FirstOrDefault() ?? file;
            return System.IO.File.Exists(file) ? File(file, MimeMapping.GetMimeMapping(file)) : (ActionResult)HttpNotFound();
        }

        // moves the temporary files a saved value names to the editor's FilenameFormat, "~" standing
        // for the entity id and the file's name, and returns the value with the kept paths
        public static string Keep(string value, ImageUploadEditorAttribute editor, object entityId)
        {
            string Move(string name)
            {
                if (name == null || !name.StartsWith("temporary/"))
                    return name;
                var kept = editor.FilenameFormat.Replace("~", entityId + "_" + Path.GetFileName(name));
                Directory.CreateDirectory(Path.GetDirectoryName(Root + kept));
                System.IO.File.Move(Root + name, Root + kept);
                return kept;
            }
            if (string.IsNullOrEmpty(value) || !editor.Multiple)
                return Move(value);
            var files = JArray.Parse(value);
            foreach (var file in files)
                file["Filename"] = Move((string)file["Filename"]);
            return files.ToString(Formatting.None);
        }
    }
}
