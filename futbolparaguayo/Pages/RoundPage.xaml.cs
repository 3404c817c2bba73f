/*
 * Builds the page's two score panels. Each panel is a web view loaded with an embedded
 * league-scores widget URL, and the user's stored timezone is put into both URLs.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace futbolparaguayo.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RoundPage : ToolbarPage
    {
        public RoundPage()
        {
            InitializeComponent();

            // The "timezone" key must already be in the application properties before this page is
            // built, because the indexer throws for a missing key; the ?. only guards a null
            // value.
            var tz = Application.Current.Properties["timezone"]?.ToString();
            // The height of 440 in the query matches the height passed to SetWebView below.
            string strUrl = $"https://www.fctables.com/paraguay/division-profesional/iframe/?type=league-scores&lang_id=4&country=171&template=121&stage=33854&team=178961&timezone={tz}&time=24&width=320&height=440&font=Verdana&fs=12&lh=22&bg=FFFFFF&fc=333333&logo=1&tlink=1&scoreb=b92033&scorefc=FFFFFF&sgdcoreb=8f8d8d&sgdcorefc=FFFFFF&sh=1&hfb=1&hbc=b92033&hfc=FFFFFF";
            PrimeraDivision.SetWebView(strUrl, App.WebViewWidth, 440);

            // strUrl is reused for the second division's widget, which leaves its stage and team
            // parameters blank.
            strUrl = $"https://www.fctables.com/paraguay/division-intermedia/iframe/?type=league-scores&lang_id=4&country=171&template=400&stage=&team=&timezone={tz}&time=24&width=320&height=440&font=Verdana&fs=12&lh=22&bg=FFFFFF&fc=333333&logo=1&tlink=1&scoreb=b92033&scorefc=FFFFFF&sgdcoreb=8f8d8d&sgdcorefc=FFFFFF&sh=1&hfb=1&hbc=b92033&hfc=FFFFFF";
            SegundaDivision.SetWebView(strUrl, App.WebViewWidth, 440);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
        }
    }
}
