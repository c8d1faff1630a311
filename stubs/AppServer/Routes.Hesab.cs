// 006 GalvaNo's paths on the web-server stand-in: api/hesab (server test, limit patterns), api/v1/Agent
// (sign-up), api/v1/Media/Upload and api/v2/media (gallery records). In memory; what is sent is kept and
// answered from. Legacy answers are {status, message}; 006 reads compressed messages with JDecompress
// (Base64 of GZip of UTF-8), the api/v2 answers are ResponseApi envelopes.
using System.IO.Compression;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace AppServer
{
    static partial class Routes
    {
        static partial void MapHesab(WebApplication app)
        {
            var h = new HesabStore();
            app.MapGet("api/hesab/testAdmin", (HttpRequest r) => HesabStore.Legacy(0, "اتصال به سرور " + r.Host + " برقرار است"));
            app.MapPost("api/hesab/GetCategoryPattern", () => HesabStore.Legacy(0, HesabStore.Compress(HesabStore.Categories)));
            app.MapPost("api/hesab/GetPattern", () => HesabStore.Legacy(0, HesabStore.Compress(HesabStore.Patterns)));
            // FrmRegister asks with GET, FrmRoles with POST. Code names a user whose limits were sent
            // with the sign-up; 0 (or an unknown user) gives the type's sample.
            app.MapMethods("api/hesab/getSamplePattern", ["GET", "POST"], (int Code, string? Type) =>
                HesabStore.Legacy(0, HesabStore.Compress(h.SamplePattern(Code, Type ?? ""))));

            app.MapPost("api/v1/Agent/AddEditAdminUser", async (HttpRequest r) => h.AddEditAdmin(await HesabStore.Read(r),
                r.Headers["PID"].ToString(), r.Headers["GiftCode"].ToString()));

            app.MapPost("api/v1/Media/Upload", async (HttpRequest r) =>
            {
                var file = (await r.ReadFormAsync()).Files.FirstOrDefault();
                if (file == null) return Results.BadRequest("no file");
                using var ms = new MemoryStream();
                await file.CopyToAsync(ms);
                var name = h.Upload(file.FileName, ms.ToArray());
                return Results.Json($"{r.Scheme}://{r.Host}/api/v1/Media/{name}");
            });
            app.MapGet("api/v1/Media/{name}", (string name) =>
                h.Files.TryGetValue(name, out var bytes) ? Results.File(bytes, "application/octet-stream") : Results.NotFound());

            app.MapGet("api/v2/media/list", (int cid, string? tag, short keyType, int keyId, short mType) =>
                HesabStore.Envelope(h.MediaList(cid, tag ?? "", keyType, keyId, mType)));
            app.MapPost("api/v2/media", async (HttpRequest r) => HesabStore.Envelope(h.SaveMedia(await HesabStore.Read(r), true)));
            app.MapPut("api/v2/media", async (HttpRequest r) =>
                h.SaveMedia(await HesabStore.Read(r), false) is { } m ? HesabStore.Envelope(m) : Results.NotFound());
            app.MapDelete("api/v2/media/{id:int}", (int id) => h.DeleteMedia(id) ? HesabStore.Envelope(true) : Results.NotFound());
        }
    }

    /// <summary>The accounts, limits and media 006's dialogs send, and the limit pattern they edit.</summary>
    sealed class HesabStore
    {
        readonly object _lock = new();
        readonly List<JObject> _admins = [];
        readonly List<JObject> _media = [];
        public readonly Dictionary<string, byte[]> Files = [];

        // The pattern FrmRoles edits: Category picks the grid page; ValueType C is a plain tick, T a typed
        // value, H a value chosen through a dialog. Codes 501.. are the UserLimit rows FrmRoles edits by hand.
        public static readonly JArray Categories = JArray.FromObject(new[]
        {
            new { Code = 1, Title = "عمومی" }, new { Code = 2, Title = "فروش" }, new { Code = 3, Title = "کالا" },
        });
        public static readonly JArray Patterns = JArray.FromObject(new[]
        {
            new { Code = 101, Name = "ورود به برنامه", ValueType = "C", Category = 1 },
            new { Code = 102, Name = "مشاهده گزارش ها", ValueType = "C", Category = 1 },
            new { Code = 501, Name = "اندازه قلم ذخیره", ValueType = "T", Category = 1 },
            new { Code = 502, Name = "فاکتور با قیمت متفاوت", ValueType = "H", Category = 2 },
            new { Code = 503, Name = "قفل فروش با قیمت متفاوت", ValueType = "H", Category = 2 },
            new { Code = 505, Name = "ستون های لیست کالا", ValueType = "H", Category = 3 },
            new { Code = 509, Name = "برچسب های منو", ValueType = "H", Category = 3 },
        });
        static readonly Dictionary<int, string> SampleValues = new()
        {
            [501] = "5", [502] = "1", [503] = "1", [505] = "TI,PR",
            [509] = "{\"en\":\"ورود\",\"tl\":\"تلفن\",\"mo\":\"موبایل\",\"em\":\"ایمیل\",\"ad\":\"آدرس\",\"ro\":\"مسیریابی\"}",
        };

        /// <summary>A user's limits as sent with the sign-up, else the sample: every row allowed, T/H rows with their sample value.</summary>
        public string SamplePattern(int code, string type)
        {
            lock (_lock)
                if (_admins.FirstOrDefault(a => (int)a["ID"]! == code) is { } admin) return (string?)admin["LimitsS"] ?? "[]";
            return new JArray(Patterns.Select(p => (int)p["Code"]! is var c && SampleValues.TryGetValue(c, out var v)
                ? new JObject { ["C"] = c, ["S"] = 1, ["V"] = v } : new JObject { ["C"] = c, ["S"] = 1 })).ToString(Formatting.None);
        }

        /// <summary>
        /// Keeps the account as sent and answers it back compressed with its ID, register date and the plan
        /// (header PID) and gift code. No payment is taken here: the plan stays unpaid, so no paid time is added
        /// (ExpireDate is the sign-up time). A sign-up without a plan, or a second one with the same user name, is refused.
        /// </summary>
        public IResult AddEditAdmin(JObject admin, string pid, string giftCode)
        {
            lock (_lock)
            {
                int id = (int?)admin["ID"] ?? 0;
                if (pid == "") return Legacy(1, "طرح انتخاب نشده است");
                if (id == 0 && _admins.Any(a => (string?)a["UserName"] == (string?)admin["UserName"]))
                    return Legacy(1, "این نام کاربری قبلا ثبت شده است");
                if (id == 0) admin["ID"] = id = _admins.Count + 1;
                else _admins.RemoveAll(a => (int)a["ID"]! == id);
                admin["DateRegister"] = admin["ExpireDate"] = DateTime.Now;
                admin["PID"] = pid;
                admin["GiftCode"] = giftCode;
                admin["Paid"] = false;
                _admins.Add(admin);
                Console.WriteLine($"admin {id} {admin["UserName"]}: plan {pid}, gift '{giftCode}', unpaid");
                return Legacy(0, Compress(admin));
            }
        }

        public string Upload(string fileName, byte[] bytes)
        {
            var name = Guid.NewGuid().ToString("N") + Path.GetExtension(fileName);
            lock (_lock) Files[name] = bytes;
            return name;
        }

        public List<JObject> MediaList(int cid, string tag, short keyType, int keyId, short mType)
        {
            lock (_lock)
                return _media.Where(m => (int?)m["CID"] == cid && (string?)m["Tag"] == tag && (short)m["KeyType"]! == keyType
                    && (int)m["KeyId"]! == keyId && (short)m["MType"]! == mType).OrderBy(m => (short)m["Priority"]!).ToList();
        }

        /// <summary>POST adds the record with a new ID; PUT replaces the record with the same ID (null when there is none).</summary>
        public JObject? SaveMedia(JObject media, bool add)
        {
            lock (_lock)
            {
                if (add) media["ID"] = _media.Select(m => (int)m["ID"]!).DefaultIfEmpty(0).Max() + 1;
                else if (_media.RemoveAll(m => (int)m["ID"]! == (int?)media["ID"]) == 0) return null;
                _media.Add(media);
                return media;
            }
        }

        public bool DeleteMedia(int id)
        {
            lock (_lock) return _media.RemoveAll(m => (int)m["ID"]! == id) > 0;
        }

        public static async Task<JObject> Read(HttpRequest r)
        {
            using var reader = new StreamReader(r.Body, Encoding.UTF8);
            return JObject.Parse(await reader.ReadToEndAsync());
        }

        public static IResult Legacy(int status, string message) =>
            Results.Text(new JObject { ["status"] = status, ["message"] = message }.ToString(Formatting.None), "application/json");

        public static IResult Envelope(object data) =>
            Results.Text(new JObject { ["Code"] = 200, ["HasError"] = false, ["FetchData"] = JToken.FromObject(data) }.ToString(Formatting.None), "application/json");

        public static string Compress(JToken json)
        {
            var ms = new MemoryStream();
            using (var gz = new GZipStream(ms, CompressionLevel.Fastest))
                gz.Write(Encoding.UTF8.GetBytes(json.ToString(Formatting.None)));
            return Convert.ToBase64String(ms.ToArray());
        }

        public static string Compress(string text) => Compress(JToken.Parse(text));
    }
}
