/*
 * Lists the image files in a fixed local folder and returns the bytes of one requested file, as
 * example endpoints left out of the API description. Get reports each file as a name and extension
 * pair, and PullImage expects that pair back to rebuild the file name. Errors return HTTP 500 with
 * the exception rather than a WebResponse.
 */
using System;
using System.IO;
using System.Web.Http;
using System.Web.Http.Description;
using Solletra.IncuCyte.Models.Example;
using Solletra.IncuCyte.Models.Services;

namespace Solletra.IncuCyte.Web.Controllers.Api.Example
{
    [ApiExplorerSettings(IgnoreApi = true)]
    [RoutePrefix("api/example/sampleimage")]
    public class SampleImageController : SnApiController
    {
        #region fields, consts, cctors

        private const string ImagePath = @"D:\Projects\SampleImages";

        #endregion

        #region actions

        [Route("")]
        public IHttpActionResult Get()
        {
            try
            {
                // Only files directly in the folder are listed; subfolders are not searched.
                var files = Directory.GetFiles(ImagePath);
                var imageInfoList = new System.Collections.Generic.List<SampleImageInfo>();
                foreach (var file in files)
                {
                    var imageInfo = new SampleImageInfo
                    {
                        FileName = Path.GetFileNameWithoutExtension(file),
                        FileExtension = Path.GetExtension(file)
                    };
                    imageInfoList.Add(imageInfo);
                }
                var response = new WebResponse<System.Collections.Generic.List<SampleImageInfo>>(imageInfoList);
                return Ok(response);
            }
            catch (Exception ex)
            {
                return this.InternalServerError(ex);
            }
        }

        [Route("pull"),
         HttpPost]
        public IHttpActionResult PullImage(SampleImageInfo imageInfo)
        {
            try
            {
                var basePath = Path.GetFullPath(ImagePath);
                // The name and extension are joined as sent, so the extension must include its
                // leading dot, as Path.GetExtension returns it in Get.
                var filePath = Path.GetFullPath(Path.Combine(basePath, imageInfo.FileName + imageInfo.FileExtension));
                // Appending a separator stops a sibling folder whose name merely starts with the
                // base folder's name from passing: a path that resolves under SampleImages2 is
                // rejected, and so is one that climbs out with .. segments.
                var basePrefix = basePath.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                if (!filePath.StartsWith(basePrefix, StringComparison.OrdinalIgnoreCase))
                {
                    return BadRequest();
                }
                imageInfo.ImageData = File.ReadAllBytes(filePath);
                var response = new WebResponse<SampleImageInfo>(imageInfo);
                return Ok(response);
            }
            catch (Exception ex)
            {
                return this.InternalServerError(ex);
            }
        }

        #endregion
    }
    
}
