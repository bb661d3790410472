/*
 * An ASP.NET server control that renders a fixed strip of navigation links between two horizontal
 * rules. Its Text property is kept in ViewState, so a value set on one request persists across
 * postbacks.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.Text;

namespace NavControl {
  [
  ToolboxData("<{0}:NavBar runat=server></{0}:NavBar>"),
  DefaultProperty("Text")
  ]
  public class NavBar : WebControl {
    [
    Bindable(true),
    Category("Appearance"),
    DefaultValue(""),
    Localizable(true)
    ]
    public string Text {
      get {
        String s = (String)ViewState["Text"];
        // When no value has been set, this returns the control's ID in brackets. For example, ID
        // "nav1" gives "[nav1]".
        return (s == null) ? ("[" + this.ID + "]") : s;
      }

      set {
        ViewState["Text"] = value;
      }
    }
    protected override void RenderContents(HtmlTextWriter output) {

      // Builds the whole block as one string and writes it in a single call. The relative hrefs
      // resolve against the URL of the page hosting the control.
      StringBuilder buffer = new StringBuilder();
      buffer.Append("<hr />");
      buffer.Append("<div id='NavBar'>");
      buffer.Append("<a href='http://www.college.example/faculty/instructor/handouts/webpages/InstructorHome.htm'>InstructorHome</a> ");
      buffer.Append("<a href='http://www.college.example/faculty/instructor/handouts/webpages/CSE686.htm'>CSE686</a> ");
      buffer.Append("<a href='Layout1.aspx'>Layout1.aspx</a> ");
      buffer.Append("<a href='BasePage.aspx'>BasePage.aspx</a> ");
      buffer.Append("<a href='DerivedPage.aspx'>DerivedPage.aspx</a> ");
      buffer.Append("<a href='Layout1.css'>Layout1.css</a> ");
      buffer.Append("</div>");
      buffer.Append("<hr />");
      output.Write(buffer.ToString());
      output.Flush();
    }
  }
}
