// Stand-in for the WPFColorPickerLib colour dialog, which no package registry serves:
// a window with a hex colour box, OK and Cancel.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace WPFColorPickerLib
{
    /// <summary>A dialog that lets the user enter a colour as #RRGGBB.</summary>
    public class ColorDialog : Window
    {
        private readonly TextBox hexBox = new TextBox { Margin = new Thickness(4) };
        private Color selectedColor;

        public ColorDialog()
        {
            Button ok = new Button { Content = "OK", IsDefault = true, Margin = new Thickness(4) };
            Button cancel = new Button { Content = "Cancel", IsCancel = true, Margin = new Thickness(4) };
            ok.Click += (sender, e) =>
            {
                SelectedColor = (Color)ColorConverter.ConvertFromString(hexBox.Text);
                DialogResult = true;
            };
            StackPanel buttons = new StackPanel { Orientation = Orientation.Horizontal };
            buttons.Children.Add(ok);
            buttons.Children.Add(cancel);
            StackPanel panel = new StackPanel();
            panel.Children.Add(hexBox);
            panel.Children.Add(buttons);
            Content = panel;
            Title = "Colour";
            SizeToContent = SizeToContent.WidthAndHeight;
        }

        /// <summary>The chosen colour.</summary>
        public Color SelectedColor
        {
            get
            {
                return selectedColor;
            }

            set
            {
                selectedColor = value;
                hexBox.Text = value.ToString();
            }
        }
    }
}
