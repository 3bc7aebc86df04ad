/*
 * Steps through the tabs of the two-tab screens with Previous and Next and checks which of these
 * buttons show. It then checks the one-tab function-analysis screen.
 */
using System.Windows;
using System.Windows.Controls;
using PelsaFen.Analysis.Shell.ViewModels;
using Xunit;

namespace PelsaFen.Analysis.Tests
{
    public class TabTests
    {
        private static void AssertButtons(FrameworkElement view, Visibility previous, Visibility next)
        {
            Assert.Equal((previous, next), (view.Find<Button>("btnPrevious").Visibility, view.Find<Button>("btnNext").Visibility));
        }

        [Fact]
        public void PreviousAndNextStepThroughTheTabsAndShowByTab()
        {
            // dynamic reads TabIndex from both view models without a shared type. The query view
            // model sits in a Views namespace, so the ViewModels replacement in ScreenHost changes
            // nothing, and dropping Model still yields QueryKnowledgeView.
            foreach (dynamic screen in new object[] { new SolveQuestionViewModel(), new Shell.Views.QueryKnowledgeViewModel() })
            {
                FrameworkElement view = Host.Open(screen);
                var tabs = view.Find<TabControl>("TabStage");
                AssertButtons(view, Visibility.Collapsed, Visibility.Visible);

                view.Find<Button>("btnNext").OnClick();
                Assert.Equal((1, 1), (tabs.SelectedIndex, (int)screen.TabIndex));
                AssertButtons(view, Visibility.Visible, Visibility.Collapsed);

                view.Find<Button>("btnPrevious").OnClick();
                Assert.Equal((0, 0), (tabs.SelectedIndex, (int)screen.TabIndex));
                AssertButtons(view, Visibility.Collapsed, Visibility.Visible);

                // Setting the tab control directly must also update TabIndex on the view model and
                // the buttons.
                tabs.SelectedIndex = 1;
                Assert.Equal(1, (int)screen.TabIndex);
                AssertButtons(view, Visibility.Visible, Visibility.Collapsed);
            }

            FrameworkElement oneTab = Host.Open(new FuntionAnalysisViewModel());
            // With one tab, both stepping buttons are hidden and Save shows.
            AssertButtons(oneTab, Visibility.Collapsed, Visibility.Collapsed);
            Assert.Equal(Visibility.Visible, oneTab.Find<Button>("btnSave").Visibility);
        }
    }
}
