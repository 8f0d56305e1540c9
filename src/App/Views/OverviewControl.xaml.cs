/*
 * Acts as the hub over a project document: buttons open editor views, each given this same
 * document instance. A file panel offers new, open, save, save-as and import, and an import panel
 * copies chosen sections from another saved file. The schedule and period views open only while
 * GetSubscription is true. File actions can replace the document field, and later navigation
 * passes along whichever instance the field then holds. Every file action hides the file panel
 * whether or not its dialog was accepted.
 */
namespace App.Views {
  using System.Windows;
  using System.Windows.Controls;
  using System.Windows.Media;

  public sealed partial class OverviewControl : UserControl, IEventSink {
    /// <summary>
    /// Default instance used when the parameterless constructor runs, so ApplyLegendState and the
    /// handlers never see a missing document.
    /// </summary>
    private ProjectDocument document = new ProjectDocument();

    public OverviewControl() {
      this.InitializeComponent();
      this.ApplyLegendState();
    }

    public OverviewControl(ProjectDocument document) {
      this.InitializeComponent();
      this.document = document;
      this.ApplyLegendState();
    }

    public void OnEvent(object value) {
    }

    private void OnFileMenuClick(object sender, RoutedEventArgs e) {
      this.fileMenuPanel.Visibility = Visibility.Visible;
    }

    private void OnBillingClick(object sender, RoutedEventArgs e) {
      Navigator.Navigate(new BillingDetailsPage(this.document));
    }

    private void OnShippingClick(object sender, RoutedEventArgs e) {
      Navigator.Navigate(new ShippingPage(this.document));
    }

    private void OnContactClick(object sender, RoutedEventArgs e) {
      Navigator.Navigate(new ContactEditPage(this.document));
    }

    private void OnExportClick(object sender, RoutedEventArgs e) {
      Navigator.Navigate(new ExportControl(this.document));
    }

    private void OnReportOptionsClick(object sender, RoutedEventArgs e) {
      Navigator.Navigate(new ReportOptionsView(this.document));
    }

    private void OnOptionsClick(object sender, RoutedEventArgs e) {
      Navigator.Navigate(new OptionsPage(this.document));
    }

    private void OnItemClick(object sender, RoutedEventArgs e) {
      Navigator.Navigate(new ItemEditPage(this.document));
    }

    private void OnScheduleClick(object sender, RoutedEventArgs e) {
      // When GetSubscription is false the click does nothing, with no message; the greyed
      // foreground is the only cue.
      if (this.document.GetSubscription()) {
        Navigator.Navigate(new ScheduleOptionsControl(this.document));
      }
    }

    private void OnPeriodClick(object sender, RoutedEventArgs e) {
      if (this.document.GetSubscription()) {
        Navigator.Navigate(new PeriodSettingsView(this.document));
      }
    }

    private void OnMainMenuClick(object sender, RoutedEventArgs e) {
      Navigator.Navigate(new MainMenuControl(this.document));
    }

    /// <summary>
    /// This only ever sets grey and runs only from the constructors. The colours therefore reflect
    /// the document the control was built with, not one later swapped in by New or Open, while the
    /// click handlers always check the current document.
    /// </summary>
    private void ApplyLegendState() {
      if (this.document.GetSubscription() == false) {
        this.scheduleButton.Foreground = Brushes.Gray;
        this.periodButton.Foreground = Brushes.Gray;
      }
    }

    private void OnCertificateClick(object sender, RoutedEventArgs e) {
      Navigator.Navigate(new CertificateEditorView(this.document));
    }

    private void OnNewClick(object sender, RoutedEventArgs e) {
      // The image library is taken before the reset and put back, so New clears everything except
      // images.
      ImageLibrary images = this.document.GetImages();
      this.document = new ProjectDocument();
      this.document.SetImages(images);
      this.fileMenuPanel.Visibility = Visibility.Hidden;
    }

    private void OnOpenClick(object sender, RoutedEventArgs e) {
      Microsoft.Win32.OpenFileDialog dialog = new Microsoft.Win32.OpenFileDialog();
      dialog.DefaultExt = ResourceLookup.GetString(913053427);
      dialog.Filter = ResourceLookup.GetString(913053422);
      bool? result = dialog.ShowDialog();
      if (result == true) {
        // Load is called on the current instance, and its return value replaces the field, so
        // later views get the loaded document.
        this.document = this.document.Load(dialog.FileName);
      }

      this.fileMenuPanel.Visibility = Visibility.Hidden;
    }

    private void OnSaveAsClick(object sender, RoutedEventArgs e) {
      Microsoft.Win32.SaveFileDialog dialog = new Microsoft.Win32.SaveFileDialog();
      dialog.DefaultExt = ResourceLookup.GetString(913053427);
      dialog.Filter = ResourceLookup.GetString(913053422);
      bool? result = dialog.ShowDialog();
      if (result == true) {
        // Passes both the chosen path and the document to write.
        this.document.Save(dialog.FileName, this.document);
      }

      this.fileMenuPanel.Visibility = Visibility.Hidden;
    }

    private void OnSaveClick(object sender, RoutedEventArgs e) {
      // Writes to the path the document itself reports, with no dialog.
      this.document.Save(this.document.GetFilePath(), this.document);
      this.fileMenuPanel.Visibility = Visibility.Hidden;
    }

    private void OnScheduleEnabledChanged(object sender, DependencyPropertyChangedEventArgs e) {
    }

    private void OnImportConfirmClick(object sender, RoutedEventArgs e) {
      // A throwaway document used only to call Load; its result becomes the import source.
      ProjectDocument source = new ProjectDocument();
      Microsoft.Win32.OpenFileDialog dialog = new Microsoft.Win32.OpenFileDialog();
      dialog.DefaultExt = ResourceLookup.GetString(913053427);
      dialog.Filter = ResourceLookup.GetString(913053422);
      bool? result = dialog.ShowDialog();
      if (result == true) {
        source = source.Load(dialog.FileName);
        // Each checkbox copies one section independently; sections left unchecked keep the current
        // document's values.
        if (this.importFlagsCheckBox.IsChecked.Value) {
          this.document.SetFlags(source.GetFlags());
        }

        if (this.importTextsCheckBox.IsChecked.Value) {
          this.document.SetTexts(source.GetTexts());
        }

        if (this.importCaptionsCheckBox.IsChecked.Value) {
          this.document.SetCaptions(source.GetCaptions());
        }

        if (this.importTogglesCheckBox.IsChecked.Value) {
          this.document.SetToggles(source.GetToggles());
        }

        // This box controls the business section.
        if (this.importPathCheckBox.IsChecked.Value) {
          this.document.SetBusiness(source.GetBusiness());
        }

        if (this.importUrlsCheckBox.IsChecked.Value) {
          this.document.SetUrls(source.GetUrls());
        }

        if (this.importVariablesCheckBox.IsChecked.Value) {
          this.document.SetVariables(source.GetVariables());
        }

        if (this.importOptionsCheckBox.IsChecked.Value) {
          this.document.SetOptions(source.GetOptions());
        }

        if (this.importTargetCheckBox.IsChecked.Value) {
          this.document.SetTargetName(source.GetTargetName());
        }

        if (this.importNumbersCheckBox.IsChecked.Value) {
          this.document.SetNumbers(source.GetNumbers());
        }
      }

      // Both panels close even when the file dialog was cancelled, so nothing is imported and the
      // user must reopen the panel.
      this.importPanel.Visibility = Visibility.Hidden;
      this.fileMenuPanel.Visibility = Visibility.Hidden;
    }

    private void OnImportClick(object sender, RoutedEventArgs e) {
      this.importPanel.Visibility = Visibility.Visible;
    }

    private void OnAboutClick(object sender, RoutedEventArgs e) {
      Navigator.Navigate(new AboutPage(this.document, true));
    }
  }
}
