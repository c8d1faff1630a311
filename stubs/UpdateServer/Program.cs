// Stand-in for the update and download server (updates.example, downloads.example, store.example) that 009 BrateRio's
// update check, the 010 Updater and EvroNex's update service call. It serves one folder, --root (made if missing).
// A folder prefix P ("" or "a/b/") may stand before every path: it is a folder under root, so a base URL
// http://127.0.0.1:5081/P works like the server's root (the tests give each run its own P).
//   GET P api/Tools/CheckVersion/{key}/{version}  200 and the held version when the file P versions/{key}.txt holds a
//                                                 newer one than {version}; 204 when it holds none, the same or older
//   GET P {path}                                  the file root/P/{path}; the query string is ignored and names match
//                                                 whatever their case (as on the Windows server); 404 when absent
// Files the programs ask for under P (what they name is in the README, "Trying the updater"):
//   versions/BrateRio.txt, versions/EvroNex.txt   each product key's newest version, e.g. 1.0.1
//   Downloads/Windows/Updater/Updater.exe, Updater.dll, Updater.runtimeconfig.json   the updater 009 fetches
//   Downloads/Windows/BrateRio/setupfilesurl/EvroNex.txt   EvroNex's install list: its first line is the zip's URL
//   Downloads/Windows/BrateRio/Update/files/filelist.txt   the upgrade list of EvroNex and of BrateRio: a file URL a line
//   Downloads/Windows/DalleVan/setupfilesurl/{DalleVan,DalleVanAgentPanel,EMeno}.txt and
//   Downloads/Windows/DalleVan/{PA,PAAP,EMeno}UpgraderFileList.txt; for ValriBex (the store's address)
//   Downloads/windows/valribex/files/zip/installurl.txt and downloads/windows/valribex/files/upgradelist.txt.
// The zips and files the lists name may lie anywhere under root.
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.StaticFiles;

var builder = WebApplication.CreateBuilder(args);
var root = Path.GetFullPath(builder.Configuration["root"] ?? "update");
Directory.CreateDirectory(root);
var app = builder.Build();
var types = new FileExtensionContentTypeProvider();

app.MapGet("{**path}", (string? path) =>
{
    var check = Regex.Match(path ?? "", @"^(.*?)api/Tools/CheckVersion/([^/]+)/([^/]+)$", RegexOptions.IgnoreCase);
    if (check.Success)
    {
        var held = Find(check.Groups[1].Value + "versions/" + check.Groups[2].Value + ".txt");
        var version = held == null ? "" : File.ReadAllText(held).Trim();
        return Newer(version, check.Groups[3].Value) ? Results.Json(version) : Results.NoContent();
    }
    var file = Find(path ?? "");
    if (file == null) return Results.NotFound();
    return Results.File(file, types.TryGetContentType(file, out var type) ? type : "application/octet-stream");
});

app.Run();

// The file at a relative path under root, each name matched exactly or else without regard to case.
string? Find(string relative)
{
    var current = root;
    var names = relative.Split('/', StringSplitOptions.RemoveEmptyEntries);
    if (names.Length == 0 || names.Any(n => n is "." or "..")) return null;
    foreach (var name in names)
    {
        if (!Directory.Exists(current)) return null;
        var exact = Path.Combine(current, name);
        current = File.Exists(exact) || Directory.Exists(exact) ? exact
            : Directory.EnumerateFileSystemEntries(current).FirstOrDefault(e => string.Equals(Path.GetFileName(e), name, StringComparison.OrdinalIgnoreCase));
        if (current == null) return null;
    }
    return File.Exists(current) ? current : null;
}

// Version numbers compared by their leading digits and dots ("1.0.0+abc" reads as 1.0.0).
static bool Newer(string held, string asked)
{
    static Version? Read(string s)
    {
        var m = Regex.Match(s, @"^\d+(\.\d+){1,3}");
        return m.Success ? Version.Parse(m.Value) : null;
    }
    var h = Read(held);
    var a = Read(asked);
    return h != null && a != null && h > a;
}
