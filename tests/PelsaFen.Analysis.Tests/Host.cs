using System;
using System.IO;
using System.Windows;
using TouchShell.Base;

namespace PelsaFen.Analysis.Tests
{
    /// <summary>Plays the plug-in and the shell, as the start does.</summary>
    internal static class Host
    {
        internal static App Start(double width = 1280, double height = 900)
        {
            var app = new App();
            app.OnStartup();
            app.Host.Content.ActualWidth = width;
            app.Host.Content.ActualHeight = height;
            return app;
        }

        /// <summary>Starts App and opens the screen as the shell does.</summary>
        internal static FrameworkElement Open(IViewContent screen)
        {
            Start();
            return ScreenHost.Open(screen);
        }

        internal static T Find<T>(this FrameworkElement view, string name)
        {
            return (T)view.FindName(name);
        }

        /// <summary>What the user's action writes to standard output and standard error.</summary>
        internal static (string Output, string Errors) Capture(Action user)
        {
            TextWriter output = Console.Out, errors = Console.Error;
            var newOutput = new StringWriter();
            var newErrors = new StringWriter();
            Console.SetOut(newOutput);
            Console.SetError(newErrors);
            try
            {
                user();
            }
            finally
            {
                Console.SetOut(output);
                Console.SetError(errors);
            }
            return (newOutput.ToString(), newErrors.ToString());
        }
    }
}
