namespace App.Views {
  using System.Windows;
  using System.Windows.Controls;

  public sealed partial class ShippingPage : UserControl {
    private ProjectDocument document = new ProjectDocument();

    /// <summary>
    /// These sixteen entries fill the combo box in this order. The document constructor selects
    /// index 0 first.
    /// </summary>
    private string[] textDOptions = new string[16] {ResourceLookup.GetString(913054394), ResourceLookup.GetString(913054388), ResourceLookup.GetString(913054382), ResourceLookup.GetString(913054296), ResourceLookup.GetString(913054290), ResourceLookup.GetString(913054284), ResourceLookup.GetString(913054278), ResourceLookup.GetString(913054320), ResourceLookup.GetString(913054314), ResourceLookup.GetString(913054308), ResourceLookup.GetString(913054238), ResourceLookup.GetString(913054216), ResourceLookup.GetString(913054210), ResourceLookup.GetString(913054268), ResourceLookup.GetString(913054262), ResourceLookup.GetString(913054240)};

    public ShippingPage() {
      this.InitializeComponent();
      this.FillTextDOptions();
      this.ApplyLegendState();
    }

    public ShippingPage(ProjectDocument document) {
      this.InitializeComponent();
      this.FillTextDOptions();
      // The first entry is the starting choice. LoadFields then selects the document's code.
      this.textDComboBox.SelectedIndex = 0;
      this.document = document;
      this.LoadFields();
      this.ApplyLegendState();
    }

    private void ApplyLegendState() {
      // The amount box is locked for subscriptions. Its text is still saved with the record.
      if (this.document.GetSubscription()) {
        this.textFBox.IsEnabled = false;
      }
    }

    private void OnOverviewClick(object sender, RoutedEventArgs e) {
      // The record takes the amount (textFBox) last, although LoadFields fills it third. Only the
      // yes radio of each pair is read.
      this.document.SetTexts(new SwfProfileRecord(this.textABox.Text, this.textBBox.Text, this.textCBox.Text, this.flagYesRadio.IsChecked.Value, this.textDComboBox.Text, this.textEBox.Text, this.flagBYesRadio.IsChecked.Value, this.textFBox.Text));
      Navigator.Navigate(new OverviewControl(this.document));
    }

    private void LoadFields() {
      this.textABox.Text = this.document.GetItemName();
      this.textBBox.Text = this.document.GetItemNumber();
      this.textFBox.Text = this.document.GetAmount();
      this.textCBox.Text = this.document.GetShipping();
      // Matches against the strings added by FillTextDOptions.
      this.textDComboBox.SelectedItem = this.document.GetCurrencyCode();
      this.textEBox.Text = this.document.GetTax();
      // Only the radio matching the stored flag is set.
      if (this.document.GetNoShipping()) {
        this.flagYesRadio.IsChecked = true;
      } else {
        this.flagNoRadio.IsChecked = true;
      }

      if (this.document.GetNoNote()) {
        this.flagBYesRadio.IsChecked = true;
      } else {
        this.flagBNoRadio.IsChecked = true;
      }
    }

    private void FillTextDOptions() {
      // Items are added in array order.
      for (int i = 0; i < this.textDOptions.Length; i++) {
        this.textDComboBox.Items.Add(this.textDOptions[i]);
      }
    }

    private void OnContactClick(object sender, RoutedEventArgs e) {
      this.document.SetTexts(new SwfProfileRecord(this.textABox.Text, this.textBBox.Text, this.textCBox.Text, this.flagYesRadio.IsChecked.Value, this.textDComboBox.Text, this.textEBox.Text, this.flagBYesRadio.IsChecked.Value, this.textFBox.Text));
      Navigator.Navigate(new ContactEditPage(this.document));
    }

    private void OnBillingClick(object sender, RoutedEventArgs e) {
      this.document.SetTexts(new SwfProfileRecord(this.textABox.Text, this.textBBox.Text, this.textCBox.Text, this.flagYesRadio.IsChecked.Value, this.textDComboBox.Text, this.textEBox.Text, this.flagBYesRadio.IsChecked.Value, this.textFBox.Text));
      Navigator.Navigate(new BillingDetailsPage(this.document));
    }
  }
}
