// Stand-in for System.Web.UI.HtmlControls.HtmlInputGenericControl, the .NET 4.5 class behind
// <input type="email|number|date" runat="server">, which Mono's System.Web lacks. The class takes
// Value and post-back loading from HtmlInputText; Register (called by Mono before the application
// starts) adds those input types to the page parser's table, so the views keep standard markup.
using System.Collections;
using System.Reflection;
using System.Web;
using System.Web.UI;

[assembly: PreApplicationStartMethod(typeof(System.Web.UI.HtmlControls.HtmlInputGenericControl), "Register")]

namespace System.Web.UI.HtmlControls
{
    public class HtmlInputGenericControl : HtmlInputText
    {
        public static void Register()
        {
            FieldInfo field = typeof(RootBuilder).GetField("htmlInputControls", BindingFlags.NonPublic | BindingFlags.Static);
            Hashtable inputTypes = (Hashtable)field.GetValue(null);
            foreach (string type in new[] { "EMAIL", "NUMBER", "DATE" })
                inputTypes[type] = typeof(HtmlInputGenericControl);
        }
    }
}
