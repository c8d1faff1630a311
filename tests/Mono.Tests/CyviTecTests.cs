/*
 * Tests CyviTec's date, string and compression helpers as plain functions, and tests its REST
 * clients against OneShotServer. OneShotServer is a loopback listener that answers one request
 * with a fixed status and body and keeps what it received. The HTTP tests make a call, then read
 * the recorded method, raw URL, headers and body once the reply is back. Some tests use a port
 * with nothing listening to check how a refused connection is reported.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using CyviTec.Model;
using CyviTec.Tools;
using CyviTec.WebService;
using Xunit;

namespace Mono.Tests
{
    /// <summary>One-request HTTP server on 127.0.0.1 that records what it received.</summary>
    internal sealed class OneShotServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        public string Url { get; }
        /// <summary>
        /// Request and Body are set before the response is written, so once a client holds its
        /// reply, both fields can be read.
        /// </summary>
        public HttpListenerRequest Request;
        public string Body;

        public OneShotServer(int status, string reply)
        {
            // Binds to a port that FreePort has just reported as unused.
            Url = $"http://127.0.0.1:{FreePort()}/";
            _listener.Prefixes.Add(Url);
            _listener.Start();
            // Only one GetContextAsync is issued, so only the first request is ever answered.
            _listener.GetContextAsync().ContinueWith(t =>
            {
                var ctx = t.Result;
                Request = ctx.Request;
                // The body is read in full before replying, so Body is complete by the time the
                // client sees the response.
                using (var r = new StreamReader(ctx.Request.InputStream)) Body = r.ReadToEnd();
                var bytes = Encoding.UTF8.GetBytes(reply);
                ctx.Response.StatusCode = status;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            });
        }

        /// <summary>
        /// Binding port 0 makes the OS pick a free port, which is released straight away; tests
        /// also use this to get an address where nothing listens.
        /// </summary>
        public static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            var port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public void Dispose() => _listener.Close();
    }

    public class CyviTecTests
    {
        /// <summary>
        /// Each pair is checked three ways: Gregorian to Shamsi, Shamsi back to the same Gregorian
        /// date, and the date-time form, which appends hours and minutes padded to two digits.
        /// </summary>
        [Theory]
        [InlineData(2024, 3, 20, "1403/01/01")]
        [InlineData(2026, 12, 13, "1405/09/22")]
        public void ShamsiDate_ConvertsBothWays(int y, int m, int d, string shamsi)
        {
            Assert.Equal(shamsi, DateUtils.GetShamsiDate(new DateTime(y, m, d)));
            Assert.Equal(new DateTime(y, m, d), DateUtils.ConvertToMiladi(shamsi));
            Assert.Equal(shamsi + " 08:05", DateUtils.GetShamsiDateTime(new DateTime(y, m, d, 8, 5, 0)));
        }

        [Fact]
        public void ShamsiDateTime_NullAndText()
        {
            // A null date returns the given fallback text instead of a date.
            Assert.Equal("خروج ثبت نشده", DateUtils.GetShamsiDateTime((DateTime?)null, "خروج ثبت نشده"));
            // A date-time given as a string is parsed first and then converted.
            Assert.Equal("1403/01/01 10:30", DateUtils.GetShamsiDateTime("2024-03-20 10:30"));
            Assert.Equal("شنبه 21 آذر 1405", DateUtils.GetShamsiDateDetils(new DateTime(2026, 12, 12)));
        }

        [Fact]
        public void SafeFarsi_RoundTripsThroughArabicLetters()
        {
            // SafeFarsiStrReverse swaps the Persian letter forms for Arabic code points, and
            // SafeFarsiStr maps them back.
            var stored = "کیک".SafeFarsiStrReverse();
            Assert.Equal("\u0643\u064A\u0643", stored);
            Assert.Equal("کیک", StringUtils.SafeFarsiStr(stored));
        }

        [Fact]
        public void InSelect_RoundTripsAndKeepsCodes()
        {
            // The packed form keeps each code readable as a substring and decodes back to the same
            // list in the same order; an empty string decodes to an empty list.
            var packed = StringUtils.InSelectCreatoor(new[] { "PR", "VAT", "12" });
            Assert.Contains("VAT", packed);
            Assert.Equal(new[] { "PR", "VAT", "12" }, StringUtils.InSelectorDecrypt(packed));
            Assert.Empty(StringUtils.InSelectorDecrypt(""));
        }

        /// <summary>
        /// Persian and Arabic-Indic digits both become Latin digits, letters pass through
        /// unchanged, and null stays null.
        /// </summary>
        [Theory]
        [InlineData("۱۲۳٤ab", "1234ab")]
        [InlineData(null, null)]
        public void NormalizePersianNumber_GivesLatinDigits(string? input, string? expected) =>
            Assert.Equal(expected, StringUtils.NormalizePersianNumber(input));

        /// <summary>
        /// Input that is not a number gives an empty string rather than an exception.
        /// </summary>
        [Theory]
        [InlineData("12000005", "دوازده میلیون و پنج")]
        [InlineData("1250", "یک هزار و دویست و پنجاه")]
        [InlineData("x", "")]
        public void NumberToString_WritesPersianWords(string n, string words) => Assert.Equal(words, n.NumberToString());

        [Fact]
        public void JDecompress_ReadsBase64Gzip()
        {
            // The GZipStream must be disposed before ToArray so that the compressed data is
            // complete; JDecompress then takes the Base64 of those bytes.
            var ms = new MemoryStream();
            var text = Encoding.UTF8.GetBytes("{\"a\":\"ب\"}");
            using (var gz = new GZipStream(ms, CompressionMode.Compress))
                gz.Write(text, 0, text.Length);
            Assert.Equal("{\"a\":\"ب\"}", Convert.ToBase64String(ms.ToArray()).JDecompress());
        }

        [Fact]
        public async Task RestApi_Get_SendsHeadersAndQuery_RaisesProgress()
        {
            var codes = new List<int>();
            // RequestHandler is expected to report 1 and then 0 around the single request.
            CyviTec.Helper.ConnectToServerHandler h = (c, _) => codes.Add(c);
            using var server = new OneShotServer(200, "{\"status\":0,\"message\":\"ok\"}");
            // The handler is static, so it is removed right after the call to keep other tests'
            // requests out of codes.
            RestApi.RequestHandler += h;
            // The already-encoded %20 must reach the server unchanged, which the raw-URL check
            // confirms.
            var r = await RestApi.With(new() { new KeyValue("X-API-Key", "k1") }).RunService<LegacyResponse>(
                RESTType.RestType_GET, server.Url, "api/items", new Dictionary<string, string> { ["limit"] = "5", ["q"] = "a%20b" });
            RestApi.RequestHandler -= h;
            Assert.True(r.IsSuccess);
            Assert.Equal(200, r.StatusCode);
            Assert.Equal("ok", r.Result.message.ToString());
            Assert.Equal("GET", server.Request.HttpMethod);
            Assert.Equal("/api/items?limit=5&q=a%20b", server.Request.RawUrl);
            Assert.Equal("k1", server.Request.Headers["X-API-Key"]);
            Assert.Equal(new[] { 1, 0 }, codes);
        }

        [Fact]
        public async Task CreateAuthCode_PostsJsonBody()
        {
            using var server = new OneShotServer(200, "{\"status\":0,\"message\":{\"ID\":7}}");
            // CreateAuthCode posts JSON to a fixed path under the given base URL, and the reply's
            // message object is read back as AuthCode.
            var r = await GlobalAPICall.With(server.Url).CreateAuthCode<LegacyResponseT<AuthCode>>(new AuthCode { MobilePhone = "09121234567" });
            Assert.False(r.HasError);
            Assert.Equal(7, r.FetchData.message.ID);
            Assert.Equal("POST", server.Request.HttpMethod);
            Assert.Equal("/api/Tools/CreateAuthCode", server.Request.RawUrl);
            Assert.StartsWith("application/json", server.Request.ContentType);
            Assert.Contains("\"MobilePhone\":\"09121234567\"", server.Body);
        }

        [Fact]
        public async Task RestApi_ErrorStatus_IsNotSuccess()
        {
            // A 404 with a plain-text body gives IsSuccess false and puts that body into
            // ErrorMessage.
            using var server = new OneShotServer(404, "not here");
            var r = await new RestApi().RunService<LegacyResponse>(RESTType.Post, server.Url, "api/x");
            Assert.False(r.IsSuccess);
            Assert.Equal(404, r.StatusCode);
            Assert.Equal("not here", r.ErrorMessage);
        }

        [Fact]
        public async Task HelperAsync_RefusedConnection_GivesCodeMinusOne()
        {
            // Nothing listens on this port, so the call fails; HelperAsync reports Code -1 and a
            // Persian connection message instead of throwing.
            var res = await HelperAsync.With($"http://127.0.0.1:{OneShotServer.FreePort()}/", null)
                .CallWebService<bool>(RESTType.DELETE, "api/v2/Media/3");
            Assert.True(res.HasError);
            Assert.Equal(-1, res.Code);
            Assert.Contains("در اتصال به سرور", res.ErrorMessage);
        }
    }
}
