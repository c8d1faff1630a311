/*
 * Wraps an S3-compatible object store client for async bucket-versioning lookup, file and bitmap
 * uploads, and deletion by URL. Each instance builds one client from credentials and a service URL
 * in its constructor, and every operation reuses that client and the stored endpoint. Operations
 * do not throw to the caller: they fill a ResponseApi<string> with data, or with HasError and
 * messages. Upload methods return a path-style URL (endpoint/bucket/key) and DeleteObjectHelper
 * parses that same shape back into a key, so the two must agree on the URL format.
 */
using Amazon.Runtime;
using Amazon.S3;
using Amazon.S3.Model;
using CyviTec.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;

namespace EvveRen.Helper
{
    public class HelperAmazonAsync
    {
        private IAmazonS3? _s3Client;
        private string _secretKey = string.Empty;
        private string _accessKey= string.Empty;
        /// <summary>
        /// Base of the URLs the upload methods return; DeleteObjectHelper expects that form, so
        /// changing how this value is combined affects deletion too.
        /// </summary>
        private string _endpoint = string.Empty;
        /// <summary>The endpoint the parameterless overload uses: a setting a host may point elsewhere (default: the code's address).</summary>
        public static string DefaultEndpoint { get; set; } = "https://s3.ir-thr-at1.arvanstorage.com";
        public HelperAmazonAsync()
        {
            _secretKey = "";
            _accessKey = "";
            _endpoint = DefaultEndpoint;

            var theCreds = new BasicAWSCredentials(_accessKey, _secretKey);
            var s3client = new AmazonS3Config
            {
                ServiceURL = _endpoint
            };
            _s3Client = new AmazonS3Client(theCreds, s3client);
        }

        public HelperAmazonAsync(string secretKey, string accessKey, string endpoint)
        {
            _secretKey = secretKey;
            _accessKey = accessKey;
            _endpoint = endpoint;

            // BasicAWSCredentials takes the access key first, the reverse of this constructor's
            // parameter order.
            var theCreds = new BasicAWSCredentials(_accessKey, _secretKey);
            var s3client = new AmazonS3Config
            {
                ServiceURL = _endpoint
            };
            _s3Client = new AmazonS3Client(theCreds, s3client);
        }

        /// <summary>
        /// The parameterless overload uses DefaultEndpoint together with the empty built-in
        /// keys.
        /// </summary>
        public static HelperAmazonAsync With()
        {
            return new HelperAmazonAsync();
        }

        public static HelperAmazonAsync With(string secretKey, string accessKey, string endpoint)
        {
            return new HelperAmazonAsync(secretKey, accessKey, endpoint);
        }

        /// <summary>
        /// Returns the whole SDK response serialized to indented JSON in FetchData; on failure
        /// FetchData stays unset and HasError is true.
        /// </summary>
        public async Task<ResponseApi<string>> GetBucketVersioningAsync(string bucketName)
        {
            var res = new ResponseApi<string>();
            var getBucketVersioningRequest = new GetBucketVersioningRequest
            {
                BucketName = bucketName
            };

            try
            {
                GetBucketVersioningResponse response = await _s3Client.GetBucketVersioningAsync(getBucketVersioningRequest);
                res.FetchData = JsonConvert.SerializeObject(response, Formatting.Indented);
            }
            catch (AmazonS3Exception amazonS3Exception)
            {
                // Service errors keep the full exception text, including the stack, in
                // ExceptionMessage, while other exceptions keep only the message; ErrorMessage
                // gets a fixed user-facing text in both cases.
                res.HasError = true;
                res.ErrorMessage = "خطایی در زمان اتصال به سرور های ابری رخ داده است";
                res.ExceptionMessage = "An AmazonS3Exception was thrown. Exception: " + amazonS3Exception.ToString();
            }
            catch (Exception ex)
            {
                res.HasError = true;
                res.ErrorMessage = "خطایی در زمان اجرا رخ داده است  اتصال به اینترنت را بررسی کنید";
                res.ExceptionMessage = "Exception: " + ex.Message.ToString();
            }
            return res;
        }

        /// <summary>
        /// Uploads a local file as a publicly readable object and, on HTTP 200, returns its
        /// path-style URL in FetchData.
        /// </summary>
        public async Task<ResponseApi<string>> UploadObjectFromFileAsync(string bucketName, string objectName, string filePath)
        {
            ResponseApi<string> res = new ResponseApi<string>();

            try
            {
                // Content type is derived from the file extension, so a file with no or unknown
                // extension gets the SDK's default type.
                var request = new PutObjectRequest
                {
                    BucketName = bucketName,
                    Key = objectName,
                    FilePath = filePath,
                    ContentType = Amazon.S3.Util.AmazonS3Util.MimeTypeFromExtension(System.IO.Path.GetExtension(filePath)),
                    CannedACL = S3CannedACL.PublicRead
                };

                request.Metadata.Add("x-amz-meta-title", "someTitle");

                PutObjectResponse response = await _s3Client.PutObjectAsync(request);

                StringBuilder dat = new StringBuilder();
                foreach (var item in response.GetType().GetProperties())
                {
                    dat.Append($"{item.Name}: {item.GetValue(response, null)}\n");
                }

                dat.Append($"Object {objectName} added to {bucketName} bucket");

                // Only exactly 200 counts as success; any other status sets HasError, with the
                // code appended to the message.
                res.Code = Convert.ToInt32(response.HttpStatusCode);
                if(res.Code== 200)
                {
                    // Example: endpoint E, bucket b and key a/x.png give E/b/a/x.png.
                    res.FetchData = this._endpoint + "/" + bucketName + "/" + objectName;
                }
                else
                {
                    res.HasError = true;
                    res.ErrorMessage = "خطایی در حین بارگذاری رخ داده است\nکد خطا:" + res.Code;
                }
            }
            catch (AmazonS3Exception amazonS3Exception)
            {
                res.HasError = true;
                res.ErrorMessage = "خطایی در زمان اتصال به سرور های ابری رخ داده است";
                res.ExceptionMessage = "An AmazonS3Exception was thrown. Exception: " + amazonS3Exception.ToString();
            }
            catch (Exception ex)
            {
                res.HasError = true;
                res.ErrorMessage = "خطایی در زمان اجرا رخ داده است  اتصال به اینترنت را بررسی کنید";
                res.ExceptionMessage = "Exception: " + ex.Message.ToString();
            }
            return res;
        }

        /// <summary>
        /// Encodes the bitmap as PNG in memory and uploads it as image/png, so the object holds PNG
        /// bytes whatever extension the key has.
        /// </summary>
        public async Task<ResponseApi<string>> UploadImageFromBitmapAsync(string bucketName, string objectName, System.Drawing.Bitmap bitmap)
        {
            ResponseApi<string> res = new ResponseApi<string>();

            try
            {
                using (var ms = new System.IO.MemoryStream())
                {
                    bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                    // Saving leaves the stream at its end; rewinding lets the upload read the PNG
                    // from the first byte instead of sending an empty body.
                    ms.Position = 0;

                    var request = new PutObjectRequest
                    {
                        BucketName = bucketName,
                        Key = objectName,
                        InputStream = ms,
                        ContentType = "image/png",
                        CannedACL = S3CannedACL.PublicRead
                    };

                    request.Metadata.Add("x-amz-meta-title", "someTitle");

                    // The await stays inside the using block because the request reads from ms,
                    // which must not be disposed before the upload finishes.
                    PutObjectResponse response = await _s3Client.PutObjectAsync(request);

                    res.Code = Convert.ToInt32(response.HttpStatusCode);
                    if (res.Code == 200)
                    {
                        res.FetchData = this._endpoint + "/" + bucketName + "/" + objectName;
                    }
                    else
                    {
                        res.HasError = true;
                        res.ErrorMessage = "خطایی در حین بارگذاری رخ داده است\nکد خطا:" + res.Code;
                    }
                }
            }
            catch (AmazonS3Exception amazonS3Exception)
            {
                res.HasError = true;
                res.ErrorMessage = "خطایی در زمان اتصال به سرور های ابری رخ داده است";
                res.ExceptionMessage = "An AmazonS3Exception was thrown. Exception: " + amazonS3Exception.ToString();
            }
            catch (Exception ex)
            {
                res.HasError = true;
                res.ErrorMessage = "خطایی در زمان اجرا رخ داده است  اتصال به اینترنت را بررسی کنید";
                res.ExceptionMessage = "Exception: " + ex.Message.ToString();
            }
            return res;
        }

        /// <summary>
        /// Success text goes into ErrorMessage with HasError left false; on failure the exception
        /// text also goes into ErrorMessage, not ExceptionMessage.
        /// </summary>
        public async Task<ResponseApi<string>> DeleteObjectHelper(string bucketName, string objecturl)
        {
            var res = new ResponseApi<string>();
            try
            {
                Uri uri = new Uri(objecturl);
                // Example: E/b/a%20x.png gives AbsolutePath "/b/a%20x.png", decoded and trimmed to
                // "b/a x.png"; dropping "b/" leaves key "a x.png".
                string path = Uri.UnescapeDataString(uri.AbsolutePath).TrimStart('/');
                // The bucket prefix is removed by length without being checked; a path shorter
                // than bucket plus slash throws and lands in the general catch.
                string result = path.Substring((bucketName + "/").Length);
                
                // A multi-object delete holding a single key with no version id given.
                var deleteRequest = new DeleteObjectsRequest()
                {
                    BucketName = bucketName,
                    Objects = new List<KeyVersion>()
                    {
                        new KeyVersion() { Key = result, VersionId = null }
                    }
                };

                await _s3Client.DeleteObjectsAsync(deleteRequest);

                res.ErrorMessage = $"Object {result} successfully deleted from {bucketName} bucket";
            }
            catch (AmazonS3Exception amazonS3Exception)
            {
                res.HasError = true;
                res.ErrorMessage = "An AmazonS3Exception was thrown. Exception: " + amazonS3Exception.ToString();
            }
            catch (Exception ex)
            {
                res.HasError = true;
                res.ErrorMessage = "Exception: " + ex.ToString();
            }
            return res;
        }

        
    }
}
