/*
 * Shows a component card whose border colour comes from a type code, with a settings icon that
 * swaps its image under the mouse, and an info text that switches between display and editing. The
 * string constructor stores the code before InitializeComponent and applies the colour after it,
 * because the border element exists only once the XAML is loaded. The info TextBox and the display
 * TextBlock share one text: clicking the block shows the box, and losing focus hides the box and
 * copies its text back to the block.
 */
namespace PelsaFen.Analysis.Shell.Controls
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Media.Animation;

    public partial class ComponentControl : UserControl
    {

        /// <summary>
        /// Built this way, no type code is set and InitComponent never runs, so the border keeps
        /// the brush given in XAML.
        /// </summary>
        public ComponentControl()
        {
            InitializeComponent();
        }


        private string _componentType;
        public string ComponentType
        {
            get { return _componentType; }
            set { _componentType = value; }
        }

        public ComponentControl(string componentType)
        {
            ComponentType = componentType;
            InitializeComponent();
            InitComponent();
        }


        private void InitComponent()
        {
            // Codes "1", "2" and "3" each get an opaque brush; any other value, null included,
            // falls through and leaves the border brush unchanged.
            switch (ComponentType)
            {
                case "1":
                    borderType.BorderBrush = new SolidColorBrush(Color.FromArgb(255, 182, 215, 79));
                    break;
                case "2":
                    borderType.BorderBrush = new SolidColorBrush(Color.FromArgb(255, 119, 192, 237));
                    break;
                case "3":
                    borderType.BorderBrush = new SolidColorBrush(Color.FromArgb(255, 248, 182, 77));
                    break;
            }
        }

        private void Image_MouseEnter(object sender, MouseEventArgs e)
        {
            System.Windows.Media.Imaging.BitmapImage myBitmapImage = new System.Windows.Media.Imaging.BitmapImage(new System.Uri(@"../../images/settingL.png", UriKind.Relative));
            imgSetting.Source = myBitmapImage;
        }

        private void Image_MouseLeave(object sender, MouseEventArgs e)
        {
            System.Windows.Media.Imaging.BitmapImage myBitmapImage = new System.Windows.Media.Imaging.BitmapImage(new System.Uri(@"../../images/settingH.png", UriKind.Relative));
            imgSetting.Source = myBitmapImage;
        }

        /// <summary>
        /// Commits the edit by copying the box text into the block; the block shows nothing new
        /// until focus leaves the box.
        /// </summary>
        private void TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            txtInfo.Visibility = Visibility.Collapsed;
            txtBlockInfo.Visibility = Visibility.Visible;
            txtBlockInfo.Text = txtInfo.Text;
        }

        private void txtBlockInfo_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            txtInfo.Visibility = Visibility.Visible;
            txtBlockInfo.Visibility = Visibility.Collapsed;
        }


    }
}
