/*
 * Base page for other pages. Before init it finds the newest write time among .aspx files in the
 * request's directory. During init it adds a stylesheet link to the head. On load it writes a
 * heading, that date and two fixed blocks straight into the response.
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
    public class _Default : System.Web.UI.Page {
        protected HtmlHead head1;
        protected HtmlForm form1;

        /// <summary>
        /// Stays DateTime.MinValue, and is shown as that, if the directory has no .aspx files.
        /// </summary>
        protected DateTime latest = new DateTime();
        /// <summary>
        /// Subclasses overwrite this before calling the load handler below.
        /// </summary>
        protected string PageTitle = "Base Page";

        protected override void OnPreInit(EventArgs e) {
            string[] files = Directory.GetFiles(Server.MapPath("."), "*.aspx");
            foreach (string file in files) {
                FileInfo fi = new FileInfo(file);
                DateTime fileDate = fi.LastWriteTime;
                if (latest < fileDate)
                    latest = fileDate;
            }
            base.OnPreInit(e);
        }

        private HtmlLink myHtmlLink;
        protected override void OnInit(EventArgs e) {
            base.OnInit(e);
            //determine which CSS to apply
            myHtmlLink = new HtmlLink();

            // The tilde is resolved against the application root when rendered.
            myHtmlLink.Href = "~/Layout1.css";
            myHtmlLink.Attributes.Add("rel", "stylesheet");
            myHtmlLink.Attributes.Add("type", "text/css");

            this.Page.Header.Controls.Add(myHtmlLink);
        }

        protected void Page_Load(object sender, EventArgs e) {
            // Text written here goes out ahead of the page's rendered markup.
            Response.Write("<h1>" + PageTitle + "</h1>");
            Response.Write("<span id='modified'>");
            Response.Write("Content Last Modified: " + latest.ToShortDateString());
            Response.Write("</span>");
            Response.Write("<div class=\"block\">Block on left:<br />Inherited content</div>");
            Response.Write("<div class=\"noFloatBlock\">Block on right:<br />Inherited content</div>");
        }
    }
}
