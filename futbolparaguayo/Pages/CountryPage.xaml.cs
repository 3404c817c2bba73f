/*
 * Shows three hosted widgets for South American World Cup qualification in embedded web views: the
 * standings table, the top scorers and the league scores. The constructor builds each address and
 * hands it to a view declared in the page markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace futbolparaguayo.Pages {
  public partial class CountryPage : ToolbarPage {
    public CountryPage() {
      // This must run first, because it creates Positions, Scorers and Round.
      InitializeComponent();

      var url = "https://www.fctables.com/worldcupqualificationsouthamerica/iframe/?type=table&lang_id=4&country=694&stage=37169&team=&timezone=America/Santiago&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=296&font=Verdana&fs=12&lh=22&bg=fccaca&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=FFFFFF&thc=000000&bc=cc0001&hob=f5f5f5&hobc=d99393&lc=333333&sh=1&hfb=1&hbc=cc0001&hfc=FFFFFF";
      // The height matches the address's height parameter (296), but the width comes from
      // App.WebViewWidth instead of the address's 320.
      Positions.SetWebView(url, App.WebViewWidth, 296);

      url = "https://www.fctables.com/worldcupqualificationsouthamerica/iframe=/?type=top-scorers&lang_id=4&country=694&stage=37169&team=&timezone=America/Santiago&time=24&limit=10&ppo=1&pte=1&pgo=1&pma=1&pas=1&ppe=1&width=320&height=360&font=Verdana&fs=12&lh=22&bg=fccaca&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=FFFFFF&thc=000000&bc=cc0001&hob=f5f5f5&hobc=d99393&lc=333333&sh=1&hfb=1&hbc=cc0001&hfc=FFFFFF";
      // Same pattern, with 360 in both the address and the call.
      Scorers.SetWebView(url, App.WebViewWidth, 360);

      url = "https://www.fctables.com/worldcupqualificationsouthamerica/iframe/?type=league-scores&lang_id=4&country=694&template=694&team=&timezone=America/Santiago&time=24&width=320&height=360&font=Verdana&fs=12&lh=22&bg=fccaca&fc=333333&logo=0&tlink=0&scoreb=f4454f&scorefc=FFFFFF&sgdcoreb=8f8d8d&sgdcorefc=FFFFFF&sh=1&hfb=1&hbc=cc0001&hfc=FFFFFF";
      Round.SetWebView(url, App.WebViewWidth, 360);
    }

    /// <summary>
    /// Adds nothing to the base behaviour, since the addresses are set only in the constructor.
    /// </summary>
    protected override void OnAppearing() {
      base.OnAppearing();
    }
  }
}
