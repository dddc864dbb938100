// Amazon S3 (s3.amazonaws.com): objects kept by bucket and key. The app uploads profile photos
// with AWSSDK.S3 (PutObject); photos and the health tips' pages are served back. Seed data:
// Data/s3.json (key "bucket/path" to the object's text).
using System.Text;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Microsoft.AspNetCore.StaticFiles;

namespace Stubs.Backend
{
    public static class S3
    {
        public static void Map(RouteGroupBuilder s3, Store store)
        {
            foreach (var seed in Store.Read<Dictionary<string, string>>(store.DataDir, "s3.json"))
                store.S3Objects[seed.Key] = (Encoding.UTF8.GetBytes(seed.Value), ContentType(seed.Key));

            // Any bucket name is accepted and neither the request's signature nor the chunk
            // signatures are checked, unlike S3, which answers NoSuchBucket for a bucket that does
            // not exist and rejects a badly signed request.
            s3.MapPut("{bucket}/{**key}", async (HttpRequest request, string bucket, string key) =>
            {
                using var buffer = new MemoryStream();
                await request.Body.CopyToAsync(buffer);
                var data = buffer.ToArray();
                // The SDK signs the payload in chunks: "<size hex>;chunk-signature=...\r\n<data>\r\n", then trailers.
                if (request.Headers.ContentEncoding.ToString().Contains("aws-chunked")
                    || request.Headers["x-amz-content-sha256"].ToString().StartsWith("STREAMING-"))
                    data = Dechunk(data);
                lock (store) store.S3Objects[bucket + "/" + key] = (data, request.ContentType ?? ContentType(key));
                // Answers 200 with no ETag header, unlike the PutObject response of S3, which
                // carries the object's ETag.
                return Results.Ok();
            });

            s3.MapGet("{bucket}/{**key}", (string bucket, string key) =>
            {
                lock (store)
                {
                    if (!store.S3Objects.TryGetValue(bucket + "/" + key, out var found))
                        return Results.Content("<Error><Code>NoSuchKey</Code><Message>The specified key does not exist.</Message></Error>", "application/xml", Encoding.UTF8, 404);
                    return Results.Bytes(found.Data, found.ContentType);
                }
            });
        }

        static string ContentType(string key) =>
            new FileExtensionContentTypeProvider().TryGetContentType(key, out var type) ? type : "application/octet-stream";

        static byte[] Dechunk(byte[] body)
        {
            var data = new MemoryStream();
            var at = 0;
            while (at < body.Length)
            {
                var end = IndexOfLineEnd(body, at);
                if (end < 0) break;
                var header = Encoding.ASCII.GetString(body, at, end - at);
                var size = Convert.ToInt32(header.Split(';')[0].Trim(), 16);
                at = end + 2;
                if (size == 0) break;
                data.Write(body, at, size);
                at += size + 2;
            }
            return data.ToArray();
        }

        static int IndexOfLineEnd(byte[] body, int from)
        {
            for (var i = from; i + 1 < body.Length; i++)
                if (body[i] == '\r' && body[i + 1] == '\n') return i;
            return -1;
        }
    }

    public partial class Store
    {
        /// <summary>S3 objects by "bucket/key": their bytes and content type.</summary>
        public readonly Dictionary<string, (byte[] Data, string ContentType)> S3Objects = new Dictionary<string, (byte[], string)>();
    }
}
