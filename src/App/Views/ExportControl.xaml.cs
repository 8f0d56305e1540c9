/*
 * Lets the user edit a project document's variable settings: an id, a caption and three colours
 * (description, tooltip, footer). Each colour is shown as hex text next to a preview rectangle.
 * The document-taking constructor copies the current values into the fields. Each navigation
 * handler writes every field back into the document as one new FlashVariables before leaving, so
 * edits reach the document only through those buttons. Colour buttons open a picker seeded from
 * the preview's brush and write the choice back as text. The text-changed handlers re-parse that
 * text to repaint the preview.
 */
namespace App.Views {
  using System.Windows;
  using System.Windows.Controls;
  using System.Windows.Media;
  using WPFColorPickerLib;

  public sealed partial class ExportControl : UserControl {
    /// <summary>
    /// Default instance so the parameterless constructor still has a document; that constructor
    /// does not call LoadFields, so the boxes keep their XAML values.
    /// </summary>
    private ProjectDocument document = new ProjectDocument();

    public ExportControl() {
      this.InitializeComponent();
    }

    public ExportControl(ProjectDocument document) {
      this.InitializeComponent();
      this.document = document;
      this.LoadFields();
    }

    private void LoadFields() {
      this.footerColorBox.Text = this.document.GetVariableFooter();
      this.captionBox.Text = this.document.GetVariableCaption();
      this.descriptionColorBox.Text = this.document.GetVariableDescription();
      this.tooltipColorBox.Text = this.document.GetVariableTooltip();
      this.variableIdComboBox.Text = this.document.GetVariableId();
    }

    private void OnOverviewClick(object sender, RoutedEventArgs e) {
      // The second argument is true only when the id text equals one resource string; the same
      // expression and argument order appear in the two handlers below and must stay in sync with
      // them.
      this.document.SetVariables(new FlashVariables(this.variableIdComboBox.Text, this.variableIdComboBox.Text == ResourceLookup.GetString(913053258), this.captionBox.Text, this.descriptionColorBox.Text, this.tooltipColorBox.Text, this.footerColorBox.Text));
      Navigator.Navigate(new OverviewControl(this.document));
    }

    private void OnDescriptionColorClick(object sender, RoutedEventArgs e) {
      ColorDialog dialog = new ColorDialog();
      // The cast throws InvalidCastException if the rectangle's Fill is anything other than a
      // SolidColorBrush.
      dialog.SelectedColor = ((SolidColorBrush) this.descriptionColorRect.Fill).Color;
      // Only an accepted dialog changes the text; setting Text raises TextChanged, so the preview
      // repaints from the new hex string.
      if (dialog.ShowDialog().Value) {
        this.descriptionColorBox.Text = ToHexString(dialog.SelectedColor, false);
      }
    }

    /// <summary>
    /// Uses one resource format string with four slots: alpha (empty when includeAlpha is false),
    /// then R, G and B, each formatted with the same numeric format; every caller here passes
    /// false.
    /// </summary>
    public static string ToHexString(System.Windows.Media.Color color, bool includeAlpha) {
      return string.Format(ResourceLookup.GetString(913052606), new object[] {includeAlpha ? color.A.ToString(ResourceLookup.GetString(913052578)) : string.Empty, color.R.ToString(ResourceLookup.GetString(913052578)), color.G.ToString(ResourceLookup.GetString(913052578)), color.B.ToString(ResourceLookup.GetString(913052578))});
    }

    /// <summary>
    /// WPF's ColorConverter accepts named colours and '#' hex forms and throws on text it cannot
    /// parse.
    /// </summary>
    public static System.Windows.Media.Color FromHexString(string text) {
      return (System.Windows.Media.Color) System.Windows.Media.ColorConverter.ConvertFromString(text);
    }

    private void OnDescriptionColorChanged(object sender, TextChangedEventArgs e) {
      // Typing a partial value such as "#12" fails to parse; the empty catch leaves the preview at
      // its last valid colour instead of crashing mid-edit.
      try {
        this.descriptionColorRect.Fill = new SolidColorBrush(FromHexString(this.descriptionColorBox.Text));
      } catch {
      }
    }

    private void OnFooterColorClick(object sender, RoutedEventArgs e) {
      ColorDialog dialog = new ColorDialog();
      dialog.SelectedColor = ((SolidColorBrush) this.footerColorRect.Fill).Color;
      if (dialog.ShowDialog().Value) {
        this.footerColorBox.Text = ToHexString(dialog.SelectedColor, false);
      }
    }

    private void OnFooterColorChanged(object sender, TextChangedEventArgs e) {
      try {
        this.footerColorRect.Fill = new SolidColorBrush(FromHexString(this.footerColorBox.Text));
      } catch {
      }
    }

    private void OnTooltipColorClick(object sender, RoutedEventArgs e) {
      ColorDialog dialog = new ColorDialog();
      dialog.SelectedColor = ((SolidColorBrush) this.tooltipColorRect.Fill).Color;
      if (dialog.ShowDialog().Value) {
        this.tooltipColorBox.Text = ToHexString(dialog.SelectedColor, false);
      }
    }

    private void OnTooltipColorChanged(object sender, TextChangedEventArgs e) {
      try {
        this.tooltipColorRect.Fill = new SolidColorBrush(FromHexString(this.tooltipColorBox.Text));
      } catch {
      }
    }

    private void OnMainMenuClick(object sender, RoutedEventArgs e) {
      // Saves fields first so the main menu receives the edited document.
      this.document.SetVariables(new FlashVariables(this.variableIdComboBox.Text, this.variableIdComboBox.Text == ResourceLookup.GetString(913053258), this.captionBox.Text, this.descriptionColorBox.Text, this.tooltipColorBox.Text, this.footerColorBox.Text));
      Navigator.Navigate(new MainMenuControl(this.document));
    }

    private void OnOptionsClick(object sender, RoutedEventArgs e) {
      this.document.SetVariables(new FlashVariables(this.variableIdComboBox.Text, this.variableIdComboBox.Text == ResourceLookup.GetString(913053258), this.captionBox.Text, this.descriptionColorBox.Text, this.tooltipColorBox.Text, this.footerColorBox.Text));
      Navigator.Navigate(new OptionsPage(this.document));
    }
  }
}
