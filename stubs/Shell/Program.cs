// The start: plays the Silverlight plug-in (constructs App and raises Startup, sizes the host area) and the
// shell that loads this module (composes its IViewContent exports with MEF and opens each screen).
// Usage: dotnet run --project stubs/Shell [-- width height]
using System;
using System.ComponentModel.Composition.Hosting;
using System.Globalization;
using System.Windows;
using PelsaFen.Analysis;
using TouchShell.Base;

var app = new App();
app.OnStartup();
Console.WriteLine("RootVisual: " + app.RootVisual.GetType().Name);

app.Host.Content.ActualWidth = args.Length > 1 ? double.Parse(args[0], CultureInfo.InvariantCulture) : 1280;
app.Host.Content.ActualHeight = args.Length > 1 ? double.Parse(args[1], CultureInfo.InvariantCulture) : 900;

var container = new CompositionContainer(new AssemblyCatalog(typeof(App).Assembly));
foreach (IViewContent screen in container.GetExportedValues<IViewContent>())
{
    FrameworkElement view = ScreenHost.Open(screen);
    Console.WriteLine($"{screen.ClassFullName}: {view.GetType().Name}, {view.Width} x {view.Height}");
}
