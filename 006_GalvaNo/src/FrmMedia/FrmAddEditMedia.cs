/*
 * Collects edits to a media record. On save it first uploads any chosen file, then writes the
 * edits into the passed MediaView and sends it to the web service. BaseUrl and Headers must be set
 * before save is clicked, because the service call is built from them. The MediaView is changed in
 * place, including its URL after an upload, even when the later service call fails.
 */
using CyviTec.Model;
using CyviTec.WebService;
using EvveRen.Helper;
using GaldaTec.SupportHelper;
using GaldaTec.ViewModels.Admin;
using GaldaTec.ViewModels.Media;
using GalvaNo.DevExpressBase;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace GalvaNo.FrmMedia
{
    /// <summary>
    /// Edits a media record's title, priority and status and, when uploadFile is true, lets a new
    /// picture be chosen and uploaded to the cloud bucket first. Saving posts a new record (ID 0)
    /// or puts an existing one to api/v2/Media and closes with OK when the service accepts it.
    /// </summary>
    public class FrmAddEditMedia : JJDevBaseForm
    {
        private readonly MediaView _media;
        /// <summary>
        /// Stays empty until a file is picked; its length decides whether an upload runs and
        /// whether a new record may be saved.
        /// </summary>
        private string _filePath = "";
        private TextBox txt_title;
        private NumericUpDown num_priority;
        private CheckBox check_status;

        public string BaseUrl { get; set; }
        public List<KeyValue> Headers { get; set; }
        public AdminView adminView { get; set; }

        public FrmAddEditMedia(MediaView media, bool uploadFile)
        {
            _media = media;
            txt_title = new TextBox { Location = new Point(10, 10), Width = 300, MaxLength = 30, Text = media.Title };
            // Negative priorities show as 0, and the upper bound matches the short cast used on
            // save.
            num_priority = new NumericUpDown { Location = new Point(10, 45), Width = 140, Maximum = short.MaxValue, Value = Math.Max(0, (int)media.Priority) };
            check_status = new CheckBox { Location = new Point(170, 45), Width = 140, Text = "فعال", Checked = media.Status };
            var btn_file = new Button { Location = new Point(10, 80), Size = new Size(300, 30), Text = "انتخاب تصویر", Enabled = uploadFile };
            btn_file.Click += (s, e) =>
            {
                _filePath = WindowsUtils.BrowseMediaFile("تصویر", 1);
                if (_filePath.Length > 0)
                    btn_file.Text = Path.GetFileName(_filePath);
            };
            var btn_save = new Button { Location = new Point(10, 118), Size = new Size(300, 32), Text = "ذخیره" };
            btn_save.Click += btn_save_Click;
            Controls.AddRange(new Control[] { txt_title, num_priority, check_status, btn_file, btn_save });
            ClientSize = new Size(320, 160);
            RightToLeft = RightToLeft.Yes;
            Text = "چند رسانه ای";
        }

        private async void btn_save_Click(object sender, EventArgs e)
        {
            // A new record (ID 0) needs a picture; an existing one may be saved with its current
            // URL.
            if (_media.ID == 0 && _filePath.Length == 0)
            {
                MyMessageBox("تصویر را انتخاب کنید");
                return;
            }
            if (_filePath.Length > 0)
            {
                // The form is disabled so no second click reaches it during the upload. It is
                // re-enabled before the error check, so a failed upload leaves it usable.
                Enabled = false;
                // The object key is a fresh GUID in "N" format (32 hex digits, no dashes) plus the
                // file's extension, e.g. 32 characters followed by ".jpg".
                var upload = await new HelperAmazonAsync(GlobalConstant.S3_secretKey, GlobalConstant.S3_accessKey, GlobalConstant.S3_endpoint)
                    .UploadObjectFromFileAsync(GlobalConstant.S3_BucketDalleVan, Guid.NewGuid().ToString("N") + Path.GetExtension(_filePath), _filePath);
                Enabled = true;
                if (upload.HasError)
                {
                    MyMessageBox(upload.ErrorMessage);
                    return;
                }
                _media.URL = upload.FetchData;
            }
            _media.Title = txt_title.Text;
            _media.Priority = (short)num_priority.Value;
            _media.Status = check_status.Checked;
            // ID 0 is posted as a new record and any other ID is put; on an error reply the form
            // stays open.
            var res = await HelperAsync.With(BaseUrl, Headers)
                .CallWebService<MediaView>(_media.ID == 0 ? RESTType.POST : RESTType.PUT, "api/v2/Media", _media);
            if (res.HasError)
            {
                MyMessageBox(res.ErrorMessage);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
