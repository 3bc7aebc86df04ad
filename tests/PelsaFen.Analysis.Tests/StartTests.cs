/*
 * Starts App the way the shell does, then finds every IViewContent export in the App assembly
 * through MEF. Each screen is opened with ScreenHost, and the test checks which view each screen
 * gets and that views size themselves from the host.
 */
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using System.Windows;
using TouchShell.Base;
using Xunit;

namespace PelsaFen.Analysis.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartsAppAndOpensEveryScreenSizedToTheHost()
        {
            App app = Host.Start();
            Assert.IsType<MainPage>(app.RootVisual);

            var container = new CompositionContainer(new AssemblyCatalog(typeof(App).Assembly));
            // Keyed by ClassFullName, which need not match the type name: the screen reporting
            // AnalysisStageViewModel opens StageView. Two exports with the same name would make
            // ToDictionary throw.
            var views = container.GetExportedValues<IViewContent>().ToDictionary(screen => screen.ClassFullName, screen => ScreenHost.Open(screen));
            Assert.Equal(
                new[] { "AnalysisStageViewModel: StageView", "FuntionAnalysisViewModel: FuntionAnalysisView", "QueryKnowledgeViewModel: QueryKnowledgeView",
                        "SolveQuestionViewModel: SolveQuestionView", "ThreeAxisAnalysisViewModel: ThreeAxisAnalysisView" },
                views.Select(v => v.Key + ": " + v.Value.GetType().Name).OrderBy(s => s));
            // The asserts expect the view to be 255 narrower and 125 shorter than the host. So
            // 1280 by 900 gives 1025 by 775, and 1024 by 768 gives 769 by 643.
            Assert.All(views.Values, view => Assert.Equal((1025.0, 775.0), (view.Width, view.Height)));

            app.Host.Content.ActualWidth = 1024;
            app.Host.Content.ActualHeight = 768;
            app.Host.Content.OnResized();
            Assert.All(views.Values, view => Assert.Equal((769.0, 643.0), (view.Width, view.Height)));

            // A view taken out of the tree stops following the host, and follows it again once loaded again.
            Assert.All(views.Values, view => view.OnUnloaded());
            app.Host.Content.ActualWidth = 1280;
            app.Host.Content.OnResized();
            // Unloaded views ignore the resize to 1280. Loading them again picks up the current
            // host size of 1280 by 768, hence 1025 by 643.
            Assert.All(views.Values, view => Assert.Equal((769.0, 643.0), (view.Width, view.Height)));
            Assert.All(views.Values, view => view.OnLoaded());
            Assert.All(views.Values, view => Assert.Equal((1025.0, 643.0), (view.Width, view.Height)));
            app.Host.Content.ActualHeight = 900;
            app.Host.Content.OnResized();
            Assert.All(views.Values, view => Assert.Equal((1025.0, 775.0), (view.Width, view.Height)));
        }
    }
}
