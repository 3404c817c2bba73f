/*
 * Shows a table of the Paraguayan top division's top scorers inside the page's PrimeraDivision
 * control, by passing it a fixed widget URL together with the app-wide web view width and a fixed
 * height.
 */
using Xamarin.Forms;
using Rg.Plugins.Popup.Events;
using Xamarin.Essentials;

namespace futbolparaguayo.Pages
{
    public partial class ScorersPage : ToolbarPage
    {
        public ScorersPage()
        {
            // Builds the controls declared in the XAML, so PrimeraDivision is null until this call
            // has run.
            InitializeComponent();

            string PrimeraDivisionUrl = "https://www.fctables.com/paraguay/division-profesional/iframe=/?type=top-scorers&lang_id=4&country=171&template=121&stage=&team=&timezone=Africa/Tunis&time=24&limit=10&ppo=1&pte=1&pgo=1&pma=1&pas=1&ppe=1&width=320&height=400&font=Verdana&fs=12&lh=22&bg=FFFFFF&fc=333333&logo=1&tlink=1&ths=1&thb=1&thba=FFFFFF&thc=000000&bc=dddddd&hob=f5f5f5&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=b92033&hfc=FFFFFF";

            // The height of 400 matches the height=400 parameter in the query string.
            PrimeraDivision.SetWebView(PrimeraDivisionUrl, App.WebViewWidth, 400);
        }
    }
}
