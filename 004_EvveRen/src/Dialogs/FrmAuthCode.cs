/*
 * Runs a modal phone-verification dialog. On load it asks the web service to create an auth code
 * for the phone and app ID given to the constructor, keeps the returned ID, and enables input. The
 * user types the code, and the confirm button sends the ID, the typed code and the phone back for
 * checking; a zero status closes the dialog with OK. A one-second timer counts a two-minute window
 * down on the label and, once it runs out, stops and shows a notice. An error result when creating
 * the code closes the dialog with Cancel.
 */
using CyviTec.Model;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvveRen.Dialogs
{
    public class FrmAuthCode : FrmBase
    {


        /// <summary>
        /// Carries the phone and app ID into the create request and receives the server's ID, which
        /// the check request later sends back.
        /// </summary>
        AuthCode _authCode;
        private System.ComponentModel.IContainer components;
        private TextBox txt_code;
        private Button btn_ok;
        private Label lbl_phone;
        private Label label1;
        private Timer timer1;
        private Label lbl_message;
        private Label lbl_timer;
        /// <summary>
        /// Remaining milliseconds of the countdown: 120000 is two minutes, lowered by 1000 per tick
        /// and reset once it drops below zero.
        /// </summary>
        int counter = 120000;
        string _baseuri = "";
        public FrmAuthCode(string phone,string baseurl,string appid)
        {
          
            InitializeComponent();
            _baseuri=baseurl;
            _authCode = new AuthCode();
            _authCode.MobilePhone = phone;
            _authCode.AppID = appid;
        }
        /// <summary>
        /// Formats milliseconds as zero-padded mm:ss and drops the sub-second part; for example
        /// 75000 gives 75 seconds, which is 1 minute 15 seconds, so the result is "01:15".
        /// </summary>
        public string GetTimner(int miliseconds)
        {
            int Second = miliseconds / 1000;

            int minutes = Second / 60;
            int Seconds = Second % 60;

            string timer = (minutes < 10 ? "0" + minutes : minutes.ToString()) + ":" + (Seconds < 10 ? "0" + Seconds : Seconds.ToString());
            return timer;
        }




        private async void button3_Click(object sender, EventArgs e)
        {
            // Checks the typed text against the code ID issued on load, together with the phone
            // number; a status of 0 in the returned data means a match.
            var res = await CyviTec.WebService.GlobalAPICall.With(_baseuri).CheckAuthCodes<LegacyResponse>(_authCode.ID,txt_code.Text,_authCode.MobilePhone);
            if (!res.HasError)
            {
                if (res.FetchData.status == 0)
                {
                    timer1.Enabled = false;
                    // Setting DialogResult on a form shown with ShowDialog closes it; the timer is
                    // stopped first so no tick runs afterward.
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    new FrmDialog("توجه", @"کد وارد شده مطابقت ندارد", 1).ShowDialog();
                    // On a mismatch the box is cleared and refocused, so the user can retry within
                    // the same countdown.
                    txt_code.Text = "";
                    txt_code.Focus();
                    return;
                }


            }
            else
            {
                new FrmDialog("توجه", res.ErrorMessage, 1).ShowDialog();
                return;
            }
        }

        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            var data = e.KeyChar;

        }

        private async void frm_inputtext_Load(object sender, EventArgs e)
        {
            lbl_phone.Text = _authCode.MobilePhone;
            bool repeat = true;
            while (repeat)
            {
                // Input stays disabled while the create request is awaited, so confirm cannot be
                // pressed before a code ID exists.
                btn_ok.Enabled = false;
                txt_code.Enabled = false;
                var res = await CyviTec.WebService.GlobalAPICall.With(_baseuri).CreateAuthCode<LegacyResponseT<AuthCode>>(_authCode);
                if (!res.HasError)
                {
                    // Stores the server-issued ID that button3_Click passes to CheckAuthCodes.
                    _authCode.ID = res.FetchData.message.ID;
                    _authCode.Code = _authCode.Code;
                    btn_ok.Enabled = true;
                    txt_code.Enabled = true;
                    txt_code.Focus();
                    timer1.Enabled = true;
                    repeat = false;
                }
                else
                {
                    new FrmDialog("توجه", "پاسخ مناسب دریافت نشد مجددا تلاش کنید", 1).ShowDialog();
                    repeat = false;
                    // An error result closes the dialog with Cancel, so the caller learns the
                    // number was not verified.
                    this.DialogResult = DialogResult.Cancel;
                }
            }

        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {

        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The first tick after load gives 119000, shown as "01:59". At 0 the label reads
            // "00:00", and the next tick falls to -1000, which stops the timer and resets the
            // counter to 120000.
            counter -= 1000;
            if (counter < 0)
            {
                timer1.Enabled = false;
                counter = 120000;
                lbl_message.Text = "اگر کد اعتبارسنجی پیامک نشد تا ثانیه هایی دیگر تماس خواهیم گرفت\n03100000000";
                return;
            }
            lbl_timer.Text = GetTimner(counter);
        }

        private void FrmAuthCode_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops the countdown so no tick touches labels while the form is closing.
            timer1.Enabled = false;
        }

        protected override void Dispose(bool disposing)
        {
            // components owns timer1, which was created with this container, so disposing it also
            // disposes the timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAuthCode));
            this.txt_code = new TextBox();
            this.btn_ok = new Button();
            this.lbl_phone = new Label();
            this.label1 = new Label();
            this.timer1 = new Timer(this.components);
            this.lbl_message = new Label();
            this.lbl_timer = new Label();
            this.SuspendLayout();
            // 
            // txt_code
            // 
            this.txt_code.BackColor = Color.White;
            this.txt_code.Enabled = false;
            this.txt_code.Font = new Font("Benyamin", 15.75F, FontStyle.Regular, GraphicsUnit.Point);
            this.txt_code.Location = new Point(9, 109);
            this.txt_code.Margin = new Padding(4, 4, 4, 4);
            this.txt_code.Name = "txt_code";
            this.txt_code.Size = new Size(322, 44);
            this.txt_code.TabIndex = 45;
            this.txt_code.TextAlign = HorizontalAlignment.Center;
            this.txt_code.TextChanged += new EventHandler(this.textBox1_TextChanged);
            this.txt_code.KeyPress += new KeyPressEventHandler(this.textBox1_KeyPress);
            // 
            // btn_ok
            // 
            this.btn_ok.BackColor = Color.SteelBlue;
            this.btn_ok.Enabled = false;
            this.btn_ok.FlatAppearance.BorderSize = 0;
            this.btn_ok.FlatStyle = FlatStyle.System;
            this.btn_ok.Font = new Font("Benyamin", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            this.btn_ok.ForeColor = Color.White;
            this.btn_ok.Location = new Point(80, 189);
            this.btn_ok.Margin = new Padding(4, 4, 4, 4);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new Size(158, 37);
            this.btn_ok.TabIndex = 46;
            this.btn_ok.Text = "تایید";
            this.btn_ok.UseVisualStyleBackColor = false;
            this.btn_ok.Click += new EventHandler(this.button3_Click);
            // 
            // lbl_phone
            // 
            this.lbl_phone.BackColor = Color.Transparent;
            this.lbl_phone.Font = new Font("Benyamin", 11.25F, FontStyle.Regular, GraphicsUnit.Point);
            this.lbl_phone.ForeColor = Color.Black;
            this.lbl_phone.Location = new Point(6, 44);
            this.lbl_phone.Margin = new Padding(4, 0, 4, 0);
            this.lbl_phone.Name = "lbl_phone";
            this.lbl_phone.Size = new Size(322, 31);
            this.lbl_phone.TabIndex = 51;
            this.lbl_phone.Text = "شماره موبایل";
            this.lbl_phone.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("Benyamin", 8.999999F, FontStyle.Regular, GraphicsUnit.Point);
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(6, 79);
            this.label1.Margin = new Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(322, 31);
            this.label1.TabIndex = 52;
            this.label1.Text = "کد اعتبار سنجی ارسال شده را در کادر زیر وارد کنید";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // lbl_message
            // 
            this.lbl_message.BackColor = Color.Transparent;
            this.lbl_message.Font = new Font("Benyamin", 9F, FontStyle.Regular, GraphicsUnit.Point);
            this.lbl_message.ForeColor = Color.Black;
            this.lbl_message.Location = new Point(9, 155);
            this.lbl_message.Margin = new Padding(4, 0, 4, 0);
            this.lbl_message.Name = "lbl_message";
            this.lbl_message.Size = new Size(322, 30);
            this.lbl_message.TabIndex = 54;
            this.lbl_message.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbl_timer
            // 
            this.lbl_timer.BackColor = Color.Transparent;
            this.lbl_timer.BorderStyle = BorderStyle.Fixed3D;
            this.lbl_timer.Font = new Font("Benyamin", 18F, FontStyle.Regular, GraphicsUnit.Point);
            this.lbl_timer.ForeColor = Color.FromArgb(0, 64, 0);
            this.lbl_timer.Location = new Point(6, 4);
            this.lbl_timer.Margin = new Padding(4, 0, 4, 0);
            this.lbl_timer.Name = "lbl_timer";
            this.lbl_timer.Size = new Size(322, 35);
            this.lbl_timer.TabIndex = 55;
            this.lbl_timer.Text = "00:00";
            this.lbl_timer.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // FrmAuthCode
            // 
            this.AutoScaleDimensions = new SizeF(7F, 21F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.WhiteSmoke;
            this.ClientSize = new Size(335, 232);
            this.Controls.Add(this.lbl_timer);
            this.Controls.Add(this.lbl_message);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbl_phone);
            this.Controls.Add(this.txt_code);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Margin = new Padding(5, 4, 5, 4);
            this.Name = "FrmAuthCode";
            this.Text = "اعتبار سنجی شماره موبایل";
            this.FormClosing += new FormClosingEventHandler(this.FrmAuthCode_FormClosing);
            this.Load += new EventHandler(this.frm_inputtext_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
