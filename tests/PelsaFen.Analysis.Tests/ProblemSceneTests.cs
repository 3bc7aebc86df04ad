/*
 * Checks the select-all boxes on the scene grids of the stage and solve screens. Each screen is
 * opened on a freshly started App.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using PelsaFen.Analysis.Shell.ViewModels;
using PelsaFen.Model;
using Xunit;

namespace PelsaFen.Analysis.Tests
{
    public class ProblemSceneTests
    {
        private static void AssertSelectAll(FrameworkElement view, string list)
        {
            // The grid and the box are found by the list prefix plus DataGrid or CheckAll. Only
            // the first scene's notices are recorded, and there must be exactly two IsCheck
            // notices, so a duplicate or extra property notice fails.
            var scenes = view.Find<DataGrid>(list + "DataGrid").ItemsSource.Cast<ProblemSceneModel>().ToList();
            var changed = new List<string>();
            scenes[0].PropertyChanged += (sender, e) => changed.Add(e.PropertyName);
            var box = view.Find<CheckBox>(list + "CheckAll");

            box.OnClick();
            Assert.All(scenes, scene => Assert.True(scene.IsCheck));
            box.OnClick();
            Assert.All(scenes, scene => Assert.False(scene.IsCheck));
            Assert.Equal(new[] { "IsCheck", "IsCheck" }, changed);
        }

        [Fact]
        public void GridsListTheScenesAndSelectAllTicksAndClearsThem()
        {
            FrameworkElement stage = Host.Open(new StageViewModel());
            foreach (string list in new[] { "function_list", "keyfactors_list", "design_list" })
            {
                Assert.Equal(3, stage.Find<DataGrid>(list + "DataGrid").ItemsSource.Cast<object>().Count());
                AssertSelectAll(stage, list);
            }

            // The solve screen counts the rows of its function list but tests select-all on its
            // design list.
            FrameworkElement solve = Host.Open(new SolveQuestionViewModel());
            Assert.Equal(3, solve.Find<DataGrid>("function_listDataGrid").ItemsSource.Cast<object>().Count());
            AssertSelectAll(solve, "design_list");
        }
    }
}
