/*
 * Checks that an exception escaping a click handler is reported once on standard error as a script
 * error, and that the screen keeps working afterwards.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using PelsaFen.Analysis.Shell.ViewModels;
using Syncfusion.Windows.Diagram;
using Xunit;

namespace PelsaFen.Analysis.Tests
{
    public class UnhandledErrorTests
    {
        [Fact]
        public void AnEscapedErrorBecomesOneScriptErrorAndTheModuleGoesOn()
        {
            FrameworkElement view = Host.Open(new FuntionAnalysisViewModel());
            var save = view.Find<Button>("btnSave");
            // The message holds double quotes and a CRLF. The report is expected with single
            // quotes and the break as a literal \n escape.
            save.Click += (sender, e) => throw new InvalidOperationException("bad \"value\"\r\nnext line");

            var (_, errors) = Host.Capture(() => save.OnClick());
            view.Find<Button>("btnSuperComponent").OnClick();

            Assert.StartsWith("throw new Error(\"Unhandled Error in Silverlight Application bad 'value'\\nnext line", errors);
            // The number of split pieces minus one gives the number of reports, and exactly one is
            // allowed.
            Assert.Equal(1, errors.Split("throw new Error").Length - 1);
            Assert.Single(view.Find<DiagramModel>("DiagramModel").Nodes);
        }
    }
}
