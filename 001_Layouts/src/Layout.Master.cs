/*
 * Page that, during init, scans every file in the current request's directory and keeps the newest
 * last-write time in latest. The load handler does nothing, so the value is only used by whatever
 * reads the field.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;

namespace Layouts {
    public class _Layout : System.Web.UI.Page {
        protected HtmlForm form1;
        protected NavControl.NavBar NavBar1;
        protected Footer footer;

        /// <summary>
        /// A new DateTime() is DateTime.MinValue, so the first file found always replaces it.
        /// </summary>
        protected DateTime latest = new DateTime();
        protected void Page_Init(object sender, EventArgs e) {
            // Every file type counts here, not just .aspx files.
            string[] files = Directory.GetFiles(Server.MapPath("."));
            foreach ( string file in files ) {
                FileInfo fi = new FileInfo(file);
                DateTime fileDate = fi.LastWriteTime;
                if (latest < fileDate)
                    latest = fileDate;
            }
        }
        protected void Page_Load(object sender, EventArgs e) {
        }
    }
}
