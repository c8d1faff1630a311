/*
 * Lets the user edit six menu label strings that arrive and leave as JSON. The constructor
 * deserializes the input into a MenuLabelView and makes it the binding source's data, so the six
 * text boxes edit that object directly. The save handler checks that every label is non-blank,
 * then serializes the same object into jsonResult and sets DialogResult to OK, which closes the
 * form when it is shown modally.
 */
using System;
using GaldaTec.ViewModels.Menu;
using GalvaNo.DevExpressBase;
using System.Text;

namespace GalvaNo.FrmMedia.RolsForm
    {
    public partial class FrmMenoLabels : JJDevBaseForm
        {
       
        /// <summary>
        /// Set only after a successful save; if the form closes any other way it keeps its prior
        /// value.
        /// </summary>
        public string jsonResult { get; set; }
        public FrmMenoLabels(string jsonLabels)
            {
            InitializeComponent();

            try
                {
                // A null result from a well-formed input falls back to empty labels, so the
                // binding always has an object to edit.
                menuLabelViewBindingSource.DataSource = Newtonsoft.Json.JsonConvert.DeserializeObject<MenuLabelView>(jsonLabels) ?? CreateEmptyLabels();

                }
            catch (Exception)
                {
                // Malformed JSON or a null argument makes the deserializer throw and ends up here
                // with blank labels.
                menuLabelViewBindingSource.DataSource = CreateEmptyLabels();
                }

            }

        private static MenuLabelView CreateEmptyLabels()
            {
            return new MenuLabelView()
                {
                EmailLabel = "",
                AddressLabel = "",
                EnterLabel = "",
                MobileLabel = "",
                RoutingLabel = "",
                TelLabel = "",
                };
            }


        private async void btn_save_Click(object sender, EventArgs e)
            {
            var item = (MenuLabelView)menuLabelViewBindingSource.DataSource;
            StringBuilder sbMessage = new StringBuilder();
            // Each blank field adds its own line, so the user sees every missing label in one
            // message.
            if (string.IsNullOrWhiteSpace(item.EnterLabel))
                sbMessage.AppendLine("برچسب ورود را وارد کنید");
            if (string.IsNullOrWhiteSpace(item.TelLabel))
                sbMessage.AppendLine("برچسب تلفن را وارد کنید");
            if (string.IsNullOrWhiteSpace(item.MobileLabel))
                sbMessage.AppendLine("برچسب موبایل را وارد کنید");
            if (string.IsNullOrWhiteSpace(item.EmailLabel))
                sbMessage.AppendLine("برچسب ایمیل را وارد کنید");
            if (string.IsNullOrWhiteSpace(item.AddressLabel))
                sbMessage.AppendLine("برچسب آدرس را وارد کنید");
            if (string.IsNullOrWhiteSpace(item.RoutingLabel))
                sbMessage.AppendLine("برچسب مسیریابی را وارد کنید");
            if (sbMessage.Length > 0)
                {

                PMessageBox("تمام موارد را باید تکمیل کنید\n" + sbMessage.ToString());
                return;
                }


                jsonResult= Newtonsoft.Json.JsonConvert.SerializeObject(item);
           this.DialogResult= System.Windows.Forms.DialogResult.OK;

            }

        private void FrmAddEditMedia_Load(object sender, EventArgs e)
            {
        
            }


        private void txtUrl_EditValueChanged(object sender, EventArgs e)
            {

            }

        private void txtUrl_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
            {

            }
        }
    }
