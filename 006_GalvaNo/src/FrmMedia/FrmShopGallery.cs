/*
 * Shows and manages the picture gallery for one record, identified by a key id, key type and tag.
 * Entering the pictures tab fetches that record's media of type 1 from the web service into
 * _mediaList. It then downloads each URL into imageList1 and adds a thumbnail item to listViewFile
 * whose Tag holds the media ID. Adding and editing open FrmAddEditMedia modally and reload when it
 * returns OK. Deleting removes the object from cloud storage first and only then deletes the
 * record through the API.
 */
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors;
using CyviTec.Helper;
using CyviTec.Model;
using CyviTec.WebService;
using EvveRen.Helper;
using GaldaTec.SupportHelper;
using GaldaTec.ViewModels.Admin;
using GaldaTec.ViewModels.Media;
using GaldaTec.ViewModels.Parameters;
using GalvaNo.DevExpressBase;
using GalvaNo.FrmMedia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace GalvaNo.FrmMedia
{
    public class FrmShopGallery : JJDevBaseForm
    {
        /// <summary>
        /// Together with _KeyType and _tag, this says whose media are listed: all three go into
        /// every list request and into each new MediaView built in btn_add_Click. A value of 0
        /// blocks the gallery.
        /// </summary>
        private int _keyID;
        private short _KeyType;
        private string _tag;
        /// <summary>
        /// Latest list from the server. It is replaced on each successful load and trimmed on
        /// delete, and edit and delete look items up in it by the ID stored in the selected item's
        /// Tag.
        /// </summary>
        private List<MediaView> _mediaList;
        /// <summary>
        /// Counts the images added to imageList1 so far and serves as the ImageIndex of the next
        /// list item, so each item points at the image just added.
        /// </summary>
        private int count;
        private IContainer components;
        private ImageList imageList1;
        private TabControl tabControl1;
        private TabPage tab_pictures;
        private ListView listViewFile;
        private SimpleButton btn_add;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem menu_delete;
        private ToolStripMenuItem menu_edit;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem toolStripMenuItem1;
        public List<MediaView> MediaList { get { return _mediaList; } }
        /// <summary>
        /// BaseUrl, Headers and adminView must be set before the pictures tab is entered:
        /// LoadMedias reads adminView.ID, and every call and child form uses these values.
        /// </summary>
        public string BaseUrl { get; set; }
        public List<KeyValue> Headers { get; set; }
        public AdminView adminView { get; set; }
        public string ImageNewName = "";
        public FrmShopGallery(int keyID, short keyType, string tag)
        {
            InitializeComponent();
            _keyID = keyID;
            _KeyType = keyType;
            _tag = tag;
            // KeyPreview lets Form1_KeyDown see Ctrl+A even while a child control has focus.
            KeyPreview = true;
        }
        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.A)
            {
                foreach (ListViewItem item in listViewFile.Items)
                {
                    item.Selected = true;
                    listViewFile.Focus();
                }
            }
        }
        private void listViewFile_MouseClick(object sender, MouseEventArgs e)
        {
            if (listViewFile.SelectedItems.Count >= 1)
            {
                listViewFile.SelectedItems[0].Bounds.Contains(e.Location);
            }
        }
        private void listViewFile_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            string s = e.Label;
        }
        private void FrmShopGallery_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Builds the query from the key fields plus the media type and GETs the list. On error it
        /// shows the message, closes the form and returns false, leaving _mediaList as it was.
        /// Because of the null-conditional check, a null list shows no toast; only an empty list
        /// does.
        /// </summary>
        async Task<bool> LoadMedias(short type)
        {
            MediaListParameter qp = new MediaListParameter()
            {
                cid = adminView.ID,
                keyType = _KeyType,
                mType = type,
                tag = _tag,
                keyId = _keyID
            };
            ResponseApi<List<MediaView>> res = await HelperAsync.With(BaseUrl, Headers)
           .CallWebService<List<MediaView>>(CyviTec.WebService.RESTType.GET,
           "api/v2/media/list?" + ApiQueryParameterHelper.ConvertToApiQueryParameters(qp));
            bool loaded = true;
            if (res.HasError == false)
            {
                _mediaList = res.FetchData;
            }
            else
            {
                MyMessageBox(res.ErrorMessage);
                Close();
                loaded = false;
            }
            if (_mediaList?.Count == 0)
            { Toast("فایل چند رسانه ای پیدا نشد", 1500); }
            return loaded;
        }
        /// <summary>
        /// Being async void, callers do not wait for it. Each image download is awaited in turn, so
        /// items appear in list order. The loop walks a copy, so changes to _mediaList during the
        /// awaits do not break the enumeration.
        /// </summary>
        async void LoadMediaPictures()
        {
            listViewFile.Items.Clear();
            foreach (MediaView med in _mediaList.ToList())
            {
                Image currImage = await ImageUtils.With().LoadImageFromUrl(med.URL);
                // The image is stored under the media ID as its key, but the list item refers to
                // it by position through ImageIndex.
                imageList1.Images.Add(med.ID.ToString(), currImage);
                listViewFile.LargeImageList = imageList1;
                listViewFile.Items.Add(new ListViewItem
                {
                    ImageIndex = count,
                    Text = med.Title,
                    Tag = med.ID.ToString()
                });
                count++;
            }
        }

        /// <summary>
        /// Runs every time the tab gains focus, so each entry refetches the list. A record with key
        /// id 0 cannot have a gallery; setting DialogResult closes the form when it is shown as a
        /// dialog.
        /// </summary>
        private async void tab_pictures_Enter(object sender, EventArgs e)
        {
            if(_keyID == 0)
            {
                this.Toast("امکان ثبت گالری بعد از ذخیره", 1500);
                this.DialogResult = DialogResult.Cancel;
                return;
            }
            bool loaded = await LoadMedias(1);
            if (loaded)
            {
                LoadMediaPictures();
            }
        }

        private async void btn_add_Click(object sender, EventArgs e)
        {
            // The new item is placed after the highest existing priority. For example, priorities
            // 1, 2 and 5 give 6; a null or empty list starts at 1.
            FrmAddEditMedia frm = new FrmAddEditMedia(
               new MediaView()
               {
                   ID = 0,
                   CID = adminView.ID,
                   Tag = _tag,
                   KeyType = _KeyType,
                   KeyId = _keyID,
                   Status = true,
                   MType = 1,
                   Title = "عنوان تصویر",
                   Priority = _mediaList?.Count>0? Convert.ToInt16(_mediaList.Max(x => x.Priority) +1) : Convert.ToInt16(1),
                   URL = ""
               }, true);
            frm.BaseUrl = BaseUrl;
            frm.Headers = Headers;
            frm.adminView = adminView;
            // Saving is left to FrmAddEditMedia; this form only reloads after an OK result.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                bool loaded = await LoadMedias(1);
                if (loaded)
                {
                    LoadMediaPictures();
                }
            }
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {

        }

        /// <summary>
        /// Acts on the first selected item only. The form is disabled during the storage call so no
        /// other action can start. The API record is removed only after the storage delete
        /// succeeds; on failure nothing else changes and the user is asked to retry.
        /// </summary>
        private async void menu_delete_Click(object sender, EventArgs e)
        {
            if (listViewFile.SelectedItems.Count >= 1)
            {
                ListViewItem item = listViewFile.SelectedItems[0];
                int id = Convert.ToInt32(item.Tag);
                MediaView media = _mediaList.FirstOrDefault(x => x.ID == id);
                this.Enabled = false;
                ResponseApi<string> ress = await new HelperAmazonAsync(GlobalConstant.S3_secretKey, GlobalConstant.S3_accessKey, GlobalConstant.S3_endpoint)
                    .DeleteObjectHelper("dallevan", media.URL);
                this.Enabled = true;
                if (ress.HasError == false)
                {
                    Toast("فایل با موفقیت از سرورهای ابری حذف شد", 1500);
                    DeleteMedia(media, item);
                }
                else
                {
                    MyMessageBox(ress.ErrorMessage + "\nدکمه بارگذاری را مجددا کلیک کنید");
                }
            }
        }
        private async void DeleteMedia(MediaView media, ListViewItem item)
        {
            ResponseApi<bool> res = await HelperAsync.With(BaseUrl, Headers)
            .CallWebService<bool>(CyviTec.WebService.RESTType.DELETE,
            "api/v2/Media/" + media.ID.ToString());
            if (res.HasError == false)
            {
                Toast("چند رسانه ای  با موفقیت حذف شد", 1500);
                // Updates the local list and the view without reloading from the server; the
                // thumbnail stays in imageList1.
                _mediaList.Remove(_mediaList.FirstOrDefault(x => x.ID == media.ID));
                listViewFile.Items.Remove(item);
                listViewFile.Refresh();
            }
            else
            {
                MyMessageBox(res.ErrorMessage);
            }
        }

        /// <summary>
        /// Hands the existing MediaView from _mediaList to the editor rather than a copy, then
        /// reloads on OK.
        /// </summary>
        private async void menu_edit_Click(object sender, EventArgs e)
        {
            if (listViewFile.SelectedItems.Count >= 1)
            {
             
                ListViewItem item = listViewFile.SelectedItems[0];            
                int id = Convert.ToInt32(item.Tag);
                FrmAddEditMedia frm = new FrmAddEditMedia(
                    _mediaList.FirstOrDefault(x => x.ID == id), true);
                frm.BaseUrl = BaseUrl;
                frm.Headers = Headers;
                frm.adminView = adminView;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    bool loaded = await LoadMedias(1);
                    if (loaded)
                    {
                        LoadMediaPictures();
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The tab's Enter event drives loading, and the list view shows 100x100 thumbnails from
        /// imageList1 with label editing on. Its context menu offers delete and edit; the first
        /// menu entry is a heading with no handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmShopGallery));
            this.imageList1 = new ImageList(this.components);
            this.tabControl1 = new TabControl();
            this.tab_pictures = new TabPage();
            this.btn_add = new SimpleButton();
            this.listViewFile = new ListView();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.menu_delete = new ToolStripMenuItem();
            this.menu_edit = new ToolStripMenuItem();
            this.tabControl1.SuspendLayout();
            this.tab_pictures.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = ColorDepth.Depth16Bit;
            this.imageList1.ImageSize = new Size(100, 100);
            this.imageList1.TransparentColor = Color.Transparent;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tab_pictures);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Location = new Point(0, 0);
            this.tabControl1.Margin = new Padding(3, 4, 3, 4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.RightToLeft = RightToLeft.Yes;
            this.tabControl1.RightToLeftLayout = true;
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(649, 509);
            this.tabControl1.TabIndex = 0;
            // 
            // tab_pictures
            // 
            this.tab_pictures.BackgroundImageLayout = ImageLayout.Stretch;
            this.tab_pictures.Controls.Add(this.btn_add);
            this.tab_pictures.Controls.Add(this.listViewFile);
            this.tab_pictures.Location = new Point(4, 28);
            this.tab_pictures.Margin = new Padding(3, 4, 3, 4);
            this.tab_pictures.Name = "tab_pictures";
            this.tab_pictures.Padding = new Padding(3, 4, 3, 4);
            this.tab_pictures.Size = new Size(641, 477);
            this.tab_pictures.TabIndex = 0;
            this.tab_pictures.Text = "تصاویر";
            this.tab_pictures.UseVisualStyleBackColor = true;
            this.tab_pictures.Enter += new EventHandler(this.tab_pictures_Enter);
            // 
            // btn_add
            // 
            this.btn_add.ImageOptions.SvgImage = (SvgImage)resources.GetObject("btn_add.ImageOptions.SvgImage");
            this.btn_add.Location = new Point(273, 442);
            this.btn_add.Name = "btn_add";
            this.btn_add.Size = new Size(105, 28);
            this.btn_add.TabIndex = 7;
            this.btn_add.Text = "افزودن تصویر";
            this.btn_add.Click += new EventHandler(this.btn_add_Click);
            // 
            // listViewFile
            // 
            this.listViewFile.ContextMenuStrip = this.contextMenuStrip1;
            this.listViewFile.Dock = DockStyle.Fill;
            this.listViewFile.LabelEdit = true;
            this.listViewFile.Location = new Point(3, 4);
            this.listViewFile.Name = "listViewFile";
            this.listViewFile.Size = new Size(635, 469);
            this.listViewFile.TabIndex = 0;
            this.listViewFile.UseCompatibleStateImageBehavior = false;
            this.listViewFile.AfterLabelEdit += new LabelEditEventHandler(this.listViewFile_AfterLabelEdit);
            this.listViewFile.MouseClick += new MouseEventHandler(this.listViewFile_MouseClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Font = new Font("Benyamin", 9.749999F, FontStyle.Regular, GraphicsUnit.Point);
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripSeparator1,
            this.menu_delete,
            this.menu_edit});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.RightToLeft = RightToLeft.Yes;
            this.contextMenuStrip1.Size = new Size(163, 88);
            this.contextMenuStrip1.Opening += new CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new Size(162, 26);
            this.toolStripMenuItem1.Text = "انتخاب عملیات";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(159, 6);
            // 
            // menu_delete
            // 
            this.menu_delete.Name = "menu_delete";
            this.menu_delete.Size = new Size(162, 26);
            this.menu_delete.Text = "حذف رسانه";
            this.menu_delete.Click += new EventHandler(this.menu_delete_Click);
            // 
            // menu_edit
            // 
            this.menu_edit.Name = "menu_edit";
            this.menu_edit.Size = new Size(162, 26);
            this.menu_edit.Text = "ویراش رسانه";
            this.menu_edit.Click += new EventHandler(this.menu_edit_Click);
            // 
            // FrmShopGallery
            // 
            this.AutoScaleDimensions = new SizeF(6F, 19F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(649, 509);
            this.Controls.Add(this.tabControl1);
            this.IconOptions.Icon = (Icon)resources.GetObject("FrmShopGallery.IconOptions.Icon");
            this.Margin = new Padding(3, 5, 3, 5);
            this.Name = "FrmShopGallery";
            this.ShowInTaskbar = false;
            this.Text = "گالری";
            this.Load += new EventHandler(this.FrmShopGallery_Load);
            this.KeyDown += new KeyEventHandler(this.Form1_KeyDown);
            this.tabControl1.ResumeLayout(false);
            this.tab_pictures.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
