/*
 * Lets the user choose a server address, either a preset or one typed by hand, and accepts it only
 * after a test request succeeds. Load picks a radio button from the address passed in and shows it
 * in lbl_serveraddress, and the radio, text and hidden debug-checkbox handlers keep that label
 * current. The register button sends a GET to the label's address, and only a reply with status 0
 * sets SelectedServerAddress and returns DialogResult.OK.
 */
using CyviTec.Model;
using CyviTec.WebService;
using GalvaNo.DevExpressBase;
using System;
using System.Windows.Forms;

namespace GalvaNo.Dialogs
{
    public partial class FrmSetServer : JJDevBaseForm
    {
        private readonly string currentServer;
        /// <summary>The preset and local servers; a host may point them elsewhere (the stand-in on 127.0.0.1).</summary>
        public static string PresetServer { get; set; } = "http://app.example/";
        public static string PresetServer2 { get; set; } = "http://app2.example/";
        public static string DebugServer { get; set; } = "http://localhost:13060/";
        public string SelectedServerAddress { get; set; }

        public FrmSetServer(string server)
        {
            InitializeComponent();
            currentServer = server;
        }

        /// <summary>
        /// A failed call or nonzero status shows a message and leaves SelectedServerAddress
        /// unchanged, so the user can retry. Any exception from the request or from reading the
        /// reply ends in the catch.
        /// </summary>
        private async void btn_serverregister_Click(object sender, EventArgs e)
        {
            try
            {
                ResultApi<LegacyResponse> response = await new RestApi().RunService<LegacyResponse>(RESTType.GET, lbl_serveraddress.Text, "api/hesab/testAdmin", null);
                if (response.IsSuccess)
                {
                    if (response.Result.status == 0)
                    {
                        MyMessageBox("پیغام سرور", response.Result.message.ToString(), MessageBoxButtons.OK);
                        SelectedServerAddress = lbl_serveraddress.Text;
                        // When the form is shown with ShowDialog, setting DialogResult closes it,
                        // so the caller gets OK only after a successful test.
                        this.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        MyMessageBox("پیغام سرور", response.Result.message.ToString(), MessageBoxButtons.OK);
                    }
                }
                else
                {
                    MyMessageBox("پیغام برنامه", "ارتباط ناموفق  مجددا سعی کنید یا آدرس سرور را تصحیح کنید", MessageBoxButtons.OK);
                }
            }
            catch (Exception)
            {
                MyMessageBox("پیغام برنامه", "خطایی رخ داده است مجددا سعی کنید،از اتصال به اینترنت مطمئن شوید", MessageBoxButtons.OK);


            }
        }

        private void txt_hand_TextChanged(object sender, EventArgs e)
        {
            lbl_serveraddress.Text = txt_hand.Text;
        }

        private void radio_dallevan_CheckedChanged(object sender, EventArgs e)
        {
            lbl_serveraddress.Text = PresetServer;
            txt_hand.Visible = false;
        }

        private void radiohanded_CheckedChanged(object sender, EventArgs e)
        {
            txt_hand.Visible = true;
            txt_hand.Focus();
            lbl_serveraddress.Text = txt_hand.Text;
        }
        /// <summary>
        /// Stays false until Load finishes, so check_debug changes during setup are ignored.
        /// </summary>
        bool _loadcomplete;
        private void FrmSetServer_Load(object sender, EventArgs e)
        {
            if (currentServer == PresetServer || currentServer == PresetServer2)
            {
                radio_dallevan.Checked = true;
            }
            else
            {
                txt_hand.Text = currentServer;
                radiohanded.Checked = true;
            }
            // Runs after the radio selection so the label ends on currentServer whatever the
            // CheckedChanged handlers wrote. For example, with PresetServer2 the preset handler
            // writes PresetServer, and this line restores PresetServer2.
            lbl_serveraddress.Text = currentServer;
            _loadcomplete = true;

        }

        private void check_debug_CheckedChanged(object sender, EventArgs e)
        {
            if(_loadcomplete)
            {
                if (check_debug.Checked)
                {
                    radiohanded.Checked = true;
                    // Set after the radio change so TextChanged copies DebugServer into the label
                    // last.
                    txt_hand.Text = DebugServer;

                }
                else
                {
                    radio_dallevan.Checked = true;
                    txt_hand.Text = PresetServer;
                }
            }
        }

        private void FrmSetServer_DoubleClick(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// check_debug is hidden, so this double-click is the only shown way to toggle it.
        /// </summary>
        private void FrmSetServer_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            check_debug.Checked = !check_debug.Checked;
        }
    }
}
