/*
 * Page that reuses the base page's output and changes only the heading text.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace Layouts {
    public class Derived : _Default {
        protected void Page_Load(object sender, EventArgs e) {
            // Set before calling the base handler, which writes the title.
            PageTitle = "Derived Page";
            base.Page_Load(sender, e);
        }
    }
}
