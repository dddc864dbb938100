// The records system's REST host (ehtRest): the files a patient sends in the chat with the doctor
// (rest/file, a multipart upload of "file" named by "filename"), kept in S3 under the records'
// bucket and handed back with the address they are fetched from (presignedUrl).
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Microsoft.AspNetCore.StaticFiles;

namespace Stubs.Backend
{
    public static class EhtRest
    {
        const string Bucket = "patient-records";

        public static void Map(RouteGroupBuilder ehtRest, Store store)
        {
            ehtRest.MapPost("rest/file", async (HttpRequest request) =>
            {
                if (!request.HasFormContentType) return Http.Json(new { message = "Se esperaba un archivo" }, 400);
                var form = await request.ReadFormAsync();
                var file = form.Files.GetFile("file");
                if (file == null || file.Length == 0) return Http.Json(new { message = "Se esperaba un archivo" }, 400);
                var name = Path.GetFileName(form["filename"].ToString() is { Length: > 0 } given ? given : file.FileName);
                using var data = new MemoryStream();
                await file.CopyToAsync(data);
                lock (store)
                {
                    var id = ++store.ChatFiles;
                    var key = $"{Bucket}/files/{id}/{name}";
                    store.S3Objects[key] = (data.ToArray(), new FileExtensionContentTypeProvider().TryGetContentType(name, out var type) ? type : "application/octet-stream");
                    return Http.Json(new { id, name, presignedUrl = $"{request.Scheme}://{request.Host}/s3.amazonaws.com/{key}" });
                }
            });
        }
    }

    public partial class Store
    {
        /// <summary>How many files patients have sent through rest/file.</summary>
        public int ChatFiles;
    }
}
