using System;
using System.Globalization;
using System.Windows;
using PelsaFen.Analysis.Common;
using Xunit;

// The stand-in host state (Application.Current, the console) is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PelsaFen.Analysis.Tests
{
    public class ConverterTests
    {
        private static object Convert(int tabIndex, string parameter)
        {
            return new TabIndexVisibilityConverter().Convert(tabIndex, typeof(Visibility), parameter, CultureInfo.InvariantCulture);
        }

        [Fact]
        public void EachRoleShowsByTab()
        {
            // Previous: hidden on the first tab only.
            Assert.Equal(Visibility.Collapsed, Convert(0, "1-3"));
            Assert.Equal(Visibility.Visible, Convert(1, "1-3"));
            Assert.Equal(Visibility.Visible, Convert(2, "1-3"));
            // Next: hidden on the last tab only.
            Assert.Equal(Visibility.Visible, Convert(0, "2-3"));
            Assert.Equal(Visibility.Visible, Convert(1, "2-3"));
            Assert.Equal(Visibility.Collapsed, Convert(2, "2-3"));
            // Save: shown on the last tab only.
            Assert.Equal(Visibility.Collapsed, Convert(0, "3-3"));
            Assert.Equal(Visibility.Collapsed, Convert(1, "3-3"));
            Assert.Equal(Visibility.Visible, Convert(2, "3-3"));
        }

        [Fact]
        public void OneTabHidesPreviousAndNextAndShowsSave()
        {
            Assert.Equal(Visibility.Collapsed, Convert(0, "1-1"));
            Assert.Equal(Visibility.Collapsed, Convert(0, "2-1"));
            Assert.Equal(Visibility.Visible, Convert(0, "3-1"));
        }

        [Fact]
        public void ParameterWithoutDashThrows()
        {
            Assert.Throws<IndexOutOfRangeException>(() => Convert(0, "2"));
        }
    }
}
