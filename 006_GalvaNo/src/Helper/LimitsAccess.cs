/*
 * Finds the role entry for a numeric code in a JSON list of roles and, when asked, shows a notice
 * dialog if that entry's Access equals a given default value.
 */
using Newtonsoft.Json;
using GaldaTec.ViewModels;
using EvveRen.Dialogs;

using System;
using System.Collections.Generic;
using System.Linq;




namespace GalvaNo.Helper
{
    public static class LimitsAccess
    {
        public const string MessageAccess = "دسترسی محدود شده است یا در این نسخه امکان دسترسی وجود ندارد";

        public static RolesView CheckAccess(int code, int showMessage, string Message, string limits, int defaultAccess = 0)
        {
            var res = new RolesView();
            try
            {
                // Any failure here, such as unparsable JSON, is swallowed and leaves res as a
                // fresh RolesView.
                var rw = JsonConvert.DeserializeObject<List<RolesView>>(limits);
                // A list holding any code of 500 or more is matched on code itself; otherwise code
                // is shifted down by 400, so code 512 looks up entry 112.
                if (rw.Count(x => x.Code >= 500) > 0)
                {
                    var f = rw.FirstOrDefault(x => x.Code == code);
                    if (f != null)
                    {
                        res = f;
                    }
                }
                else
                {
                    var f = rw.FirstOrDefault(x => x.Code == code - 400);
                    if (f != null)
                    {
                        res = f;
                    }
                }
            }
            catch (Exception ex)
            {

            }
            if (showMessage == 1 && res.Access == defaultAccess)
            {
                FrmDialog frm = new FrmDialog("توجه", Message, 1);
                frm.ShowDialog();
            }
            return res;
        }
    }
}
