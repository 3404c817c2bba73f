/*
 * Shows three league standings tables on one page by passing a table URL to each of three
 * XAML-declared elements, each with App.WebViewWidth as width and a fixed height.
 */
using futbolparaguayo;
using futbolparaguayo.Admob;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace futbolparaguayo.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PositionsPage : ToolbarPage
    {
        public PositionsPage()
        {
            // Must run before the SetWebView calls, because it creates the named elements they are
            // called on.
            InitializeComponent();

            string url = "https://www.fctables.com/paraguay/division-profesional/iframe/?type=table&lang_id=4&country=171&template=121&stage=33852&team=178938&timezone=Africa/Tunis&time=24&po=1&ma=1&wi=1&dr=1&los=1&gf=0&ga=0&gd=1&pts=1&ng=0&form=0&width=320&height=347&font=Verdana&fs=12&lh=22&bg=FFFFFF&fc=333333&logo=1&tlink=1&ths=1&thb=1&thba=FFFFFF&thc=000000&bc=dddddd&hob=f5f5f5&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=b92033&hfc=FFFFFF";
            // The height argument 347 matches the URL's height=347, so changing one means changing
            // the other.
            PrimeraDivisionApertura.SetWebView(url, App.WebViewWidth, 347);

            // Reuses the variable, and this URL differs from the previous one only in its stage
            // value.
            url = "https://www.fctables.com/paraguay/division-profesional/iframe/?type=table&lang_id=4&country=171&template=121&stage=33853&team=178938&timezone=Africa/Tunis&time=24&po=1&ma=1&wi=1&dr=1&los=1&gf=0&ga=0&gd=1&pts=1&ng=0&form=0&width=320&height=347&font=Verdana&fs=12&lh=22&bg=FFFFFF&fc=333333&logo=1&tlink=1&ths=1&thb=1&thba=FFFFFF&thc=000000&bc=dddddd&hob=f5f5f5&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=b92033&hfc=FFFFFF";
            PrimeraDivisionClausura.SetWebView(url, App.WebViewWidth, 347);

            url = "https://www.fctables.com/paraguay/division-intermedia/iframe/?type=table&lang_id=4&country=171&template=400&stage=33854&team=&timezone=Africa/Tunis&time=24&po=1&ma=1&wi=1&dr=1&los=1&gf=0&ga=0&gd=1&pts=1&ng=0&form=0&width=320&height=447&font=Verdana&fs=12&lh=22&bg=FFFFFF&fc=333333&logo=1&tlink=1&ths=1&thb=1&thba=FFFFFF&thc=000000&bc=dddddd&hob=f5f5f5&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=b92033&hfc=FFFFFF";
            // Uses 447 to match this URL's height=447, taller than the other two tables.
            SegundaDivision.SetWebView(url, App.WebViewWidth, 447);
        }
    }
}
