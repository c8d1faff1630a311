using CyviTec.Model;
using EvveRen.UserControl;
using GalvaNo.DevExpressBase;
using System.Windows.Forms;

namespace GalvaNo.Dialogs
{
    /// <summary>
    /// Edits a connection with the OLE DB connection control; a successful test closes with OK
    /// and the tested connection in Result.
    /// </summary>
    public class FrmDataBaseConnection : JJDevBaseForm
    {
        public ConnectionString Result { get; set; }

        public FrmDataBaseConnection(string title, ConnectionString connection, string software)
        {
            Text = title;
            var settings = new DataBaseServerSettings { ConnectionString = connection, SoftwareAccount = software, Dock = DockStyle.Fill };
            settings.OnButtonSaveClick += result =>
            {
                if (result.status == 0)
                {
                    Result = result.message;
                    DialogResult = DialogResult.OK;
                }
            };
            Controls.Add(settings);
            ClientSize = settings.Size;
        }
    }
}
