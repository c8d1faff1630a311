/*
 * Extension helpers bind combo boxes and lookup editors to key/value lists built from an enum.
 * They also hide, minimize or close the forms hosted in a panel, and set up grid views with
 * striped rows and 1-based row numbers. A separate helper posts JSON to an SMS gateway to send a
 * message or query account credit. It returns the raw response text wrapped in a result object,
 * and any exception is caught and reported through the error flag and message instead of being
 * thrown. Every request builds its URL by prefixing its path with the settable gateway base
 * address.
 */
using DevExpress.Utils.Win;
using DevExpress.XtraDataLayout;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using CyviTec.Model;
using Newtonsoft.Json;
using GaldaTec.ViewModels.SolrirexPayamak;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace GalvaNo.Helper
{
    public static class MyExtensions
    {
        /// <summary>
        /// Items come from KeyValue.GetEnumKeyValue&lt;T&gt;; "Key" is shown and "ShortValue"
        /// becomes the selected value, with both members set before the list is attached.
        /// </summary>
        public static void GetFromEnum<T>(this ComboBox combo)
        {
            combo.DisplayMember = "Key";
            combo.ValueMember = "ShortValue";
            combo.DataSource = KeyValue.GetEnumKeyValue<T>();

        }
        /// <summary>
        /// Unlike the ComboBox overload, the caller chooses the value property and a visible "Key"
        /// column with the given caption is added; each call adds one more column.
        /// </summary>
        public static void GetFromEnum<T>(this LookUpEdit combo, string valueMember, string caption)
        {
            combo.Properties.DisplayMember = "Key";
            combo.Properties.ValueMember = valueMember;
            combo.Properties.Columns.Add(new LookUpColumnInfo { FieldName = "Key", Caption = caption });
            combo.Properties.DataSource = KeyValue.GetEnumKeyValue<T>();
        }
        /// <summary>
        /// Every control in the panel is cast to Form, so any other control in it makes the loop
        /// throw; with miniMize true, forms are minimized instead of hidden.
        /// </summary>
        public static void HideAllForm(this Panel panel, bool miniMize = false)
        {
            foreach (Form item in panel.Controls)
            {
                if (!miniMize)
                    item.Hide();
                else
                    item.WindowState = FormWindowState.Minimized;
            }
        }
        public static void CloseAllForm(this Panel panel)
        {
            // Iterates over a copy of the Controls collection, since closing a form may remove
            // it from the panel during the loop.
            foreach (var item in panel.Controls.Cast<Control>().ToList())
            {
                // Controls that are not forms are skipped here, unlike in HideAllForm.
                if (item is Form)
                {
                    ((Form)item).Close();
                }
            }
        }
        /// <summary>
        /// With colorize false the row colours are left untouched; each call with counter true
        /// subscribes one more indicator handler.
        /// </summary>
        public static void InitializeDevExpress(this GridView view, bool counter = true, bool colorize = false)
        {
            if (colorize)
            {
                view.OptionsView.EnableAppearanceEvenRow = true;
                view.Appearance.EvenRow.BackColor = System.Drawing.Color.LightSteelBlue;
                view.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            }
            if (counter)
            {
                view.IndicatorWidth = 40;
                view.CustomDrawRowIndicator += (s, e) => {
                    // Negative handles, such as group rows, get no number; handle 0 shows "1",
                    // handle 9 shows "10".
                    if (e.Info.IsRowIndicator && e.RowHandle >= 0)
                    {
                        e.Info.DisplayText = (e.RowHandle + 1).ToString();
                    }
                };
            }
        }
    }

    public class SolrirexPayamakHelper
    {
        /// <summary>The gateway's address; a host may point it elsewhere (the stand-in on 127.0.0.1).</summary>
        public static string GatewayUrl { get; set; } = "https://solrirexpayamak.ir/";

        /// <summary>
        /// Sends one message to a single recipient through the one-to-many endpoint; FetchData
        /// holds the unparsed response body and HasError stays false on success.
        /// </summary>
        public static async Task<ResponseApi<string>> SendSms(string userName, string password, string from, string mesage, string phone)
        {
            ResponseApi<string> res = new ResponseApi<string>();
            try
            {
                var httpWebReq = (HttpWebRequest)WebRequest.Create(GatewayUrl + "class/sms/restful/sendSms_OneToMany.php");
                httpWebReq.Method = "POST";
                httpWebReq.ContentType = "application/json";

                MessagePayamak messageApi = new MessagePayamak
                {
                    uname = userName,
                    pass = password,
                    from = from.Length > 0 ? from : "+9810000000",
                    msg = mesage,
                    to = new List<string> { phone }

                };

                // The writer is disposed, flushing the JSON and closing the request stream, before
                // the response is requested.
                using (var streamWriter = new StreamWriter(httpWebReq.GetRequestStream()))
                {
                    string json = JsonConvert.SerializeObject(messageApi);
                    streamWriter.Write(json);
                }
                string result;
                // A non-success HTTP status makes GetResponseAsync throw WebException, so such
                // replies end in the catch block rather than in FetchData.
                using (var streamReader = new StreamReader((await httpWebReq.GetResponseAsync() as HttpWebResponse).GetResponseStream()))
                {
                    result = streamReader.ReadToEnd();
                }
                res.FetchData = result;
            }
            catch (Exception ex)
            {
                res.HasError = true;
                // A fixed message, a newline, then the exception's own text.
                res.ErrorMessage = "خطایی در حین ارسال پیامک رخ داده است" + "\n" + ex.Message;
            }
            return res;
        }

        /// <summary>
        /// Follows the same request flow as SendSms but sends only the credentials, and also
        /// records the HTTP status code in Code.
        /// </summary>
        public static async Task<ResponseApi<string>> CheckCreadit(string userName, string password)
        {
            ResponseApi<string> res = new ResponseApi<string>();
            try
            {
                var httpWebReq = (HttpWebRequest)WebRequest.Create(GatewayUrl + "class/sms/restful/getData.php");
                httpWebReq.Method = "POST";
                httpWebReq.ContentType = "application/json";

                UserPayamak userApi = new UserPayamak
                {
                    uname = userName,
                    pass = password

                };

                using (var streamWriter = new StreamWriter(httpWebReq.GetRequestStream()))
                {
                    string json = JsonConvert.SerializeObject(userApi);
                    streamWriter.Write(json);
                }
                string result;
                var httpResponse = await httpWebReq.GetResponseAsync() as HttpWebResponse;
                using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
                {
                    result = streamReader.ReadToEnd();
                }
                // The status enum converts to its numeric value, e.g. OK becomes 200.
                res.Code = Convert.ToInt32(httpResponse.StatusCode);
                res.FetchData = result;
            }
            catch (Exception ex)
            {
                res.HasError = true;
                res.ErrorMessage = "خطایی در حین بررسی رخ داده است" + "\n" + ex.Message;
            }
            return res;
        }
    }
}
