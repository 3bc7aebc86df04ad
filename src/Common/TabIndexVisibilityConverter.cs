/*
 * Maps a zero-based tab index to the visibility of a step-navigation element. The binding's
 * ConverterParameter takes the form "role-total", such as "3-4". Role 1 hides the element on the
 * first tab, role 2 hides it on the last, and role 3 shows it only on the last.
 */
using System;
using System.Windows;

using System.Windows.Controls;
using System.Windows.Data;

namespace PelsaFen.Analysis.Common
{
    public class TabIndexVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The parameter must be non-null and contain a dash, or condition[1] throws. Both
            // parts of the parameter and the bound value must parse as integers.
            string[] condition = parameter.ToString().Split('-');
            int tabIndex = int.Parse(value.ToString());
            int total = int.Parse(condition[1]);
            //第一项
            if (condition[0] == "1")
            {
                if (tabIndex == 0)
                {
                    return Visibility.Collapsed;
                }
                else if (tabIndex > 0)
                {
                    return Visibility.Visible;
                }
            }
            //第二项
            if (condition[0] == "2")
            {
                if (tabIndex == total - 1)
                {
                    return Visibility.Collapsed;
                }
                else if (tabIndex == 0)
                {
                    return Visibility.Visible;
                }
            }

            if (condition[0] == "3")
            {
                // With the parameter "3-4", index 3 gives Visible and indices 0 to 2 give
                // Collapsed.
                if (tabIndex == total - 1)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }

            else
            {
                // Other roles, and role 1 or 2 indices not matched above (such as Next on a middle
                // tab), are shown.
                return Visibility.Visible;
            }

        }

        /// <summary>
        /// Only one-way bindings can use this converter, since converting back throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
