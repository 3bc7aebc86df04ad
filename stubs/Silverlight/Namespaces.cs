// Stand-in: namespaces that the module's usings name and that hold no type it uses
// (Silverlight's Ink and Media.Animation, Divelements' Windows and Diagnostics). Compiled with the module.
namespace System.Windows.Ink { }
namespace System.Windows.Media.Animation { }
namespace Divelements.SilverlightTools.Windows { }
namespace Divelements.SilverlightTools.Diagnostics { }
