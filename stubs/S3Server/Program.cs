// Stand-in for the S3-compatible object storage (path-style) that 004 EvveRen's HelperAmazonAsync calls:
// GET ?versioning, PUT object, POST ?delete (multi-delete), and GET object for the URLs an upload returns.
// npm's s3rver was tried first; it answers NotImplemented to ?versioning. In memory; signatures are not checked.
// Buckets come from --bucket NAME (repeatable, default "dallevan"), each with versioning Enabled.
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;

var builder = WebApplication.CreateBuilder(args);
var app = builder.Build();
var names = builder.Configuration.GetSection("bucket").Get<string[]>() ?? [builder.Configuration["bucket"] ?? "dallevan"];
var buckets = names.ToDictionary(n => n, _ => new Dictionary<string, List<S3Version>>());
XNamespace ns = "http://s3.amazonaws.com/doc/2006-03-01/";

app.Run(async ctx =>
{
    var req = ctx.Request;
    var parts = req.Path.Value!.TrimStart('/').Split('/', 2);
    string bucket = parts[0], key = parts.Length > 1 ? Uri.UnescapeDataString(parts[1]) : "";
    if (!buckets.TryGetValue(bucket, out var objects)) { await Error(ctx, 404, "NoSuchBucket", bucket); return; }
    if (key == "" && req.Method == "GET" && req.Query.ContainsKey("versioning"))
        await Xml(ctx, new XElement(ns + "VersioningConfiguration", new XElement(ns + "Status", "Enabled")));
    else if (key == "" && req.Method == "POST" && req.Query.ContainsKey("delete"))
    {
        var doc = XDocument.Load(req.Body.CanSeek ? req.Body : await Buffer(req.Body));
        var result = new XElement(ns + "DeleteResult");
        foreach (var o in doc.Descendants().Where(e => e.Name.LocalName == "Object"))
        {
            string k = o.Elements().First(e => e.Name.LocalName == "Key").Value;
            string? vid = o.Elements().FirstOrDefault(e => e.Name.LocalName == "VersionId")?.Value;
            var deleted = new XElement(ns + "Deleted", new XElement(ns + "Key", k));
            lock (objects)
            {
                var versions = objects.TryGetValue(k, out var v) ? v : objects[k] = [];
                if (vid != null) { versions.RemoveAll(x => x.Id == vid); deleted.Add(new XElement(ns + "VersionId", vid)); }
                else
                {   // no version id on a versioned bucket: a delete marker becomes the current version
                    var marker = new S3Version(Guid.NewGuid().ToString("N"), null, "", "");
                    versions.Add(marker);
                    deleted.Add(new XElement(ns + "DeleteMarker", "true"), new XElement(ns + "DeleteMarkerVersionId", marker.Id));
                }
            }
            result.Add(deleted);
        }
        await Xml(ctx, result);
    }
    else if (key != "" && req.Method == "PUT")
    {
        var body = await Payload(req);
        var etag = "\"" + Convert.ToHexStringLower(MD5.HashData(body)) + "\"";
        var version = new S3Version(Guid.NewGuid().ToString("N"), body, req.ContentType ?? "application/octet-stream", etag);
        lock (objects) (objects.TryGetValue(key, out var v) ? v : objects[key] = []).Add(version);
        Console.WriteLine($"PUT {bucket}/{key} {body.Length} bytes, version {version.Id}");
        ctx.Response.Headers.ETag = etag;
        ctx.Response.Headers["x-amz-version-id"] = version.Id;
    }
    else if (key != "" && req.Method is "GET" or "HEAD")
    {
        S3Version? current;
        lock (objects) current = objects.TryGetValue(key, out var v) ? v.LastOrDefault() : null;
        if (current?.Data == null) { await Error(ctx, 404, "NoSuchKey", key); return; }
        ctx.Response.ContentType = current.ContentType;
        ctx.Response.Headers.ETag = current.ETag;
        ctx.Response.Headers["x-amz-version-id"] = current.Id;
        ctx.Response.ContentLength = current.Data.Length;
        if (req.Method == "GET") await ctx.Response.Body.WriteAsync(current.Data);
    }
    else await Error(ctx, 501, "NotImplemented", req.Method + " " + req.Path + req.QueryString);
});
app.Run();

static async Task<Stream> Buffer(Stream s) { var m = new MemoryStream(); await s.CopyToAsync(m); m.Position = 0; return m; }

// The SDK sends bodies over plain http as aws-chunked ("<hex size>;chunk-signature=...\r\n<data>\r\n", a 0-size
// chunk, then optional trailer lines such as a checksum); this reads the data back out of it.
static async Task<byte[]> Payload(HttpRequest req)
{
    var raw = ((MemoryStream)await Buffer(req.Body)).ToArray();
    bool chunked = req.Headers["x-amz-content-sha256"].ToString().StartsWith("STREAMING-")
        || req.Headers.ContentEncoding.ToString().Contains("aws-chunked");
    if (!chunked) return raw;
    var data = new MemoryStream();
    for (int pos = 0; ;)
    {
        int eol = IndexOf(raw, pos);
        int size = Convert.ToInt32(Encoding.ASCII.GetString(raw, pos, eol - pos).Split(';')[0], 16);
        if (size == 0) return data.ToArray();
        data.Write(raw, eol + 2, size);
        pos = eol + 2 + size + 2;
    }
}

static int IndexOf(byte[] b, int from)
{
    for (int i = from; i < b.Length - 1; i++) if (b[i] == '\r' && b[i + 1] == '\n') return i;
    throw new FormatException("bad aws-chunked body");
}

static Task Xml(HttpContext ctx, XElement root)
{
    ctx.Response.ContentType = "application/xml";
    return ctx.Response.WriteAsync(new XDeclaration("1.0", "UTF-8", null) + root.ToString(SaveOptions.DisableFormatting));
}

static Task Error(HttpContext ctx, int status, string code, string resource)
{
    ctx.Response.StatusCode = status;
    return Xml(ctx, new XElement("Error", new XElement("Code", code), new XElement("Message", code), new XElement("Resource", resource)));
}

/// <summary>One version of an object; Data null is a delete marker.</summary>
record S3Version(string Id, byte[]? Data, string ContentType, string ETag);
