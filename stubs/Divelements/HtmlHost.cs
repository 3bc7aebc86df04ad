// Stand-in for Divelements' SilverlightTools (a commercial library): HtmlHost, which shows HTML over the
// plug-in. It shows nothing here.
using System.Windows.Controls;

namespace Divelements.SilverlightTools
{
    public class HtmlHost : Control { }
}
