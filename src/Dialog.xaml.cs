namespace App.Views
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Markup;
    using System.Windows.Media;
    using System.Windows.Shapes;

    /// <summary>
    /// Interaction logic for Dialog.xaml
    /// </summary>
    public sealed class CertificateEditorView : UserControl, IComponentConnector
    {
        /// <summary>
        /// Internal reference to the title label control
        /// </summary>
        internal Label TitleLabel;

        /// <summary>
        /// Internal reference to the results label control
        /// </summary>
        internal Label MessageLabel;

        /// <summary>
        /// Internal reference to the options button control
        /// </summary>
        internal Button OpenOptionsButton;

        /// <summary>
        /// Internal reference to the copy to clipboard button control
        /// </summary>
        internal Button CopyButton;

        /// <summary>
        /// Internal reference to the security settings form button control
        /// </summary>
        internal Button HideFormButton;

        /// <summary>
        /// Internal reference to the input grid control
        /// </summary>
        internal Grid InputPanel;

        /// <summary>
        /// Internal reference to the first preset button control
        /// </summary>
        internal Button FirstPresetButton;

        /// <summary>
        /// Internal reference to the second preset button control
        /// </summary>
        internal Button SecondPresetButton;

        /// <summary>
        /// Internal reference to the third preset button control
        /// </summary>
        internal Button ThirdPresetButton;

        /// <summary>
        /// Internal reference to the reset button control
        /// </summary>
        internal Button ResetButton;

        /// <summary>
        /// Internal reference to the export grid control
        /// </summary>
        internal Grid ExportPanel;

        /// <summary>
        /// Internal reference to the first export option radio button control
        /// </summary>
        internal RadioButton UseAlphaRadio;

        /// <summary>
        /// Internal reference to the second export option radio button control
        /// </summary>
        internal RadioButton UseRgbRadio;

        /// <summary>
        /// Internal reference to the color text box control
        /// </summary>
        internal TextBox ColorHexBox;

        /// <summary>
        /// Internal reference to the color button control
        /// </summary>
        internal Button PickColorButton;

        /// <summary>
        /// Internal reference to the color square Rectangle shape control
        /// </summary>
        internal Rectangle ColorPreview;

        /// <summary>
        /// Internal reference to the security settings button control
        /// </summary>
        internal Button NewEntryButton;

        /// <summary>
        /// Internal reference to the security grid control
        /// </summary>
        internal Grid EditPanel;

        /// <summary>
        /// Internal reference to the key file text box control
        /// </summary>
        internal TextBox FilePathBox;

        /// <summary>
        /// Internal reference to the key file browse button control
        /// </summary>
        internal Button BrowseFileButton;

        /// <summary>
        /// Internal reference to the certificate name text box control
        /// </summary>
        internal TextBox CertificateNameBox;

        /// <summary>
        /// Internal reference to the certificate file text box control
        /// </summary>
        internal TextBox KeyFilePathBox;

        /// <summary>
        /// Internal reference to the certificate file browse button control
        /// </summary>
        internal Button BrowseKeyButton;

        /// <summary>
        /// Internal reference to the password text box control
        /// </summary>
        internal TextBox PasswordBox;

        /// <summary>
        /// Internal reference to the generate button control
        /// </summary>
        internal Button GenerateButton;

        /// <summary>
        /// Internal reference to the close button control
        /// </summary>
        internal Button CloseCreatePanelButton;

        /// <summary>
        /// Internal reference to the certificate creation grid control
        /// </summary>
        internal Grid CreatePanel;

        /// <summary>
        /// Internal reference to the Common name text box control
        /// </summary>
        internal TextBox SubjectBox;

        /// <summary>
        /// Internal reference to the advanced options grid control
        /// </summary>
        internal Grid AdvancedPanel;

        /// <summary>
        /// Internal reference to the first key option radio button control
        /// </summary>
        internal RadioButton OptionOneRadio;

        /// <summary>
        /// Internal reference to the second key option radio button control
        /// </summary>
        internal RadioButton OptionTwoRadio;

        /// <summary>
        /// Internal reference to the third key option radio button control
        /// </summary>
        internal RadioButton OptionThreeRadio;

        /// <summary>
        /// Internal reference to the fourth key option radio button control
        /// </summary>
        internal RadioButton OptionFourRadio;

        /// <summary>
        /// Internal reference to the fifth key option radio button control
        /// </summary>
        internal RadioButton OptionFiveRadio;

        /// <summary>
        /// Internal reference to the alias text box control
        /// </summary>
        internal TextBox AliasBox;

        /// <summary>
        /// Internal reference to the settings grid control
        /// </summary>
        internal Grid SettingsPanel;

        /// <summary>
        /// Internal reference to the create certificate button control
        /// </summary>
        internal Button CreateCertificateButton;

        /// <summary>
        /// Internal reference to the Cancel and close button control
        /// </summary>
        internal Button ShowCreatePanelButton;

        /// <summary>
        /// Internal reference to the message grid control
        /// </summary>
        internal Grid MessagePanel;

        /// <summary>
        /// Internal reference to the message text block control
        /// </summary>
        internal TextBlock MessageText;

        /// <summary>
        /// Internal reference to the dismiss message button control
        /// </summary>
        internal Button DismissMessageButton;

        /// <summary>
        /// Value to keep track of whether InitializeComponent has been called
        /// <see cref="InitializeComponent"/>
        /// </summary>
        private bool contentLoaded;

        /// <summary>
        /// Settings configuration object for the current instance.
        /// </summary>
        private ProjectDocument configuration = new ProjectDocument();

        /// <summary>
        /// The generated button output.
        /// </summary>
        private string buttonOutput = string.Empty;

        /// <summary>
        /// The selected button type.
        /// </summary>
        private string buttonType = string.Empty;

        /// <summary>
        /// Initializes a new instance of the <see cref="CertificateEditorView"/> class.
        /// </summary>
        public CertificateEditorView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CertificateEditorView"/> class.
        /// </summary>
        /// <param name="configuration">
        /// The settings object to store configuration in.
        /// </param>
        public CertificateEditorView(ProjectDocument configuration)
        {
            this.InitializeComponent();
            this.configuration = configuration;
        }

        /// <summary>
        /// Moves Dialog to the results state.
        /// </summary>
        private void ShowResults()
        {
            // Change to results mode.
            this.InputPanel.Visibility = Visibility.Hidden;
            this.MessageLabel.Content = this.buttonOutput.Replace(ResourceLookup.GetString(913052619), ResourceLookup.GetString(913052611));
            this.MessageLabel.Visibility = Visibility.Visible;
            this.TitleLabel.Visibility = Visibility.Visible;

            // Enable copy buttons.
            this.CopyButton.Visibility = Visibility.Visible;
            this.HideFormButton.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Creates the first preset button type via <see cref="CreateLinks(string)"/>.
        /// </summary>
        /// <param name="sender">
        /// Object that received the event.
        /// </param>
        /// <param name="e">
        /// Object with the event data.
        /// </param>
        private void OnFirstPresetClick(object sender, RoutedEventArgs e)
        {
            this.CreateLinks(ResourceLookup.GetString(913052668));
        }

        /// <summary>
        /// Navigates to the overview.
        /// </summary>
        /// <param name="sender">
        /// Object that received the event.
        /// </param>
        /// <param name="e">
        /// Object with the event data.
        /// </param>
        private void OnOpenOptionsClick(object sender, RoutedEventArgs e)
        {
            Navigator.Navigate(new OverviewControl(this.configuration));
        }

        /// <summary>
        /// Copies text in results to clipboard.
        /// </summary>
        /// <param name="sender">
        /// Object that received the event.
        /// </param>
        /// <param name="e">
        /// Object with the event data.
        /// </param>
        private void OnCopyClick(object sender, RoutedEventArgs e)
        {
            Clipboard.SetText(this.buttonOutput);
        }

        /// <summary>
        /// Creates the second preset button type via <see cref="CreateLinks(string)"/>.
        /// </summary>
        /// <param name="sender">
        /// Object that received the event.
        /// </param>
        /// <param name="e">
        /// Object with the event data.
        /// </param>
        private void OnSecondPresetClick(object sender, RoutedEventArgs e)
        {
            this.CreateLinks(ResourceLookup.GetString(913052663));
        }

        /// <summary>
        /// Creates the third preset button type via <see cref="CreateLinks(string)"/>.
        /// </summary>
        /// <param name="sender">
        /// Object that received the event.
        /// </param>
        /// <param name="e">
        /// Object with the event data.
        /// </param>
        private void OnThirdPresetClick(object sender, RoutedEventArgs e)
        {
            this.CreateLinks(ResourceLookup.GetString(913052643));
        }

        /// <summary>
        /// Re-creates button links and displays in results text box.
        /// </summary>
        /// <param name="type">
        /// String representation of button type to generate.
        /// </param>
        private void CreateLinks(string type)
        {
            try
            {
                // Re-Set results.
                this.buttonOutput = this.configuration.BuildSwfText(type);

                // Set to results view.
                this.ShowResults();

                // Set state
                this.buttonType = type;
            }
            catch
            {
                MessageBox.Show(ResourceLookup.GetString(913052566));
            }
        }

        /// <summary>
        /// Opens the color dialog and applies it to the color UI.
        /// </summary>
        /// <param name="sender">
        /// Object that received the event.
        /// </param>
        /// <param name="e">
        /// Object with the event data.
        /// </param>
        private void OnPickColorClick(object sender, RoutedEventArgs e)
        {
            WPFColorPickerLib.ColorDialog dialog = new WPFColorPickerLib.ColorDialog();
            dialog.SelectedColor = ((SolidColorBrush)this.ColorPreview.Fill).Color;
            if (dialog.ShowDialog().Value)
            {
                this.ColorHexBox.Text = FormatColor(dialog.SelectedColor, false);
            }
        }

        /// <summary>
        /// Converts a Color to a hex string
        /// </summary>
        /// <param name="color">
        /// The color being converted to its hex values for the hex string.
        /// </param>
        /// <param name="alpha">
        /// True include [alpha/transparency], false otherwise.
        /// </param>
        /// <returns>
        /// A string that contains the hex values for the parameter color.
        /// </returns>
        public static string FormatColor(Color color, bool alpha)
        {
            return string.Format(ResourceLookup.GetString(913052606), alpha ? color.A.ToString(ResourceLookup.GetString(913052578)) : string.Empty, color.R.ToString(ResourceLookup.GetString(913052578)), color.G.ToString(ResourceLookup.GetString(913052578)), color.B.ToString(ResourceLookup.GetString(913052578)));
        }

        /// <summary>
        /// Moves dialog to the save file panel.
        /// </summary>
        /// <param name="sender">
        /// Object that received the event.
        /// </param>
        /// <param name="e">
        /// Object with the event data.
        /// </param>
        private void OnSaveFileClick(object sender, RoutedEventArgs e)
        {
            this.SaveToFile(false, string.Empty, string.Empty, string.Empty, string.Empty);
        }

        /// <summary>
        /// Saves the button to a file.
        /// </summary>
        /// <param name="isSecure">
        /// True or false to indicate whether or not to use the security settings.
        /// </param>
        /// <param name="keyFile">
        /// String representation of the path for the Private key certificate file.
        /// </param>
        /// <param name="password">
        /// String representation of the password of the Private key certificate file.
        /// </param>
        /// <param name="certificateFile">
        /// String representation of the certificate file setting.
        /// </param>
        /// <param name="certificateID">
        /// String representation of the certificate setting.
        /// </param>
        private void SaveToFile(bool isSecure, string keyFile, string password, string certificateFile, string certificateID)
        {
            // Create a SaveFileDialog to request a path and file name to save to.
            Microsoft.Win32.SaveFileDialog dlg = new Microsoft.Win32.SaveFileDialog();

            // Create a file name for the file you want to save
            dlg.DefaultExt = ResourceLookup.GetString(913052507);
            dlg.Filter = ResourceLookup.GetString(913052502);

            // Show the FileSave dialog box
            if (dlg.ShowDialog().GetValueOrDefault())
            {
                try
                {
                    // Set results and write to a file.
                    this.configuration.ExportMovie(dlg.FileName, this.UseAlphaRadio.IsChecked.Value, System.Drawing.ColorTranslator.FromHtml(this.ColorHexBox.Text), isSecure, keyFile, password, certificateFile, certificateID);
                }
                catch
                {
                    MessageBox.Show(ResourceLookup.GetString(913052566));
                    return;
                }
            }
            else
            {
                return;
            }

            // Hide the get option buttons controls.
            this.ExportPanel.Visibility = Visibility.Hidden;

            // Show the result labels.
            this.MessageLabel.Visibility = Visibility.Visible;
            this.TitleLabel.Visibility = Visibility.Visible;

            // Re-set hyperlink label text.
            this.MessageLabel.Content = ResourceLookup.GetString(913052522) + dlg.FileName;
        }

        /// <summary>
        /// Displays the default export options.
        /// </summary>
        /// <param name="sender">
        /// Object that received the event.
        /// </param>
        /// <param name="e">
        /// Object with the event data.
        /// </param>
        private void OnResetClick(object sender, RoutedEventArgs e)
        {
            // Hide button options.
            this.InputPanel.Visibility = Visibility.Hidden;

            // Reset to default configuration.
            this.ColorHexBox.Text = ResourceLookup.GetString(913052474);

            // Show option buttons.
            this.ExportPanel.Visibility = Visibility.Visible;

            // Set filepath.
            this.buttonType = ResourceLookup.GetString(913052456);
        }

        /// <summary>
        /// Attempts to change the color of the square rectangle.
        /// </summary>
        /// <param name="sender">
        /// Object that received the event.
        /// </param>
        /// <param name="e">
        /// Object with the event data.
        /// </param>
        private void OnColorHexChanged(object sender, TextChangedEventArgs e)
        {
            // *this is not critical. if the color cannot be set then nothing should stop the user from continuing. so ignore.*
            try
            {
                ColorPreview.Fill = new SolidColorBrush(ParseColor(ColorHexBox.Text));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Converts a hex value into a Color.
        /// </summary>
        /// <param name="color">
        /// The color being converted from its hex values.
        /// </param>
        /// <returns>
        /// The Color for given hex value.
        /// </returns>
        public static Color ParseColor(string color)
        {
            return (Color)ColorConverter.ConvertFromString(color);
        }

        /// <summary>
        /// Locates a private key file and enters it into the private key file text box.
        /// </summary>
        /// <param name="sender">
        /// Object that received the event.
        /// </param>
        /// <param name="e">
        /// Object with the event data.
        /// </param>
        private void OnBrowseFileClick(object sender, RoutedEventArgs e)
        {
            // Create a FileOpenDialog to request a path and file name to open.
            Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
            dlg.DefaultExt = ResourceLookup.GetString(913052452); // Default file extension
            dlg.Filter = ResourceLookup.GetString(913052895); // Filter files by extension
            if (dlg.ShowDialog().GetValueOrDefault())
            {
                this.FilePathBox.Text = dlg.FileName;
            }
        }

        /// <summary>
        /// Locates a certificate file and enters it into the certificate file text box.
        /// </summary>
        /// <param name="sender">
        /// Object that received the event.
        /// </param>
        /// <param name="e">
        /// Object with the event data.
        /// </param>
        private void OnBrowseKeyClick(object sender, RoutedEventArgs e)
        {
            // Create a FileOpenDialog to request a path and file name to open.
            Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
            dlg.DefaultExt = ResourceLookup.GetString(913052927); // Default file extension
            dlg.Filter = ResourceLookup.GetString(913052906); // Filter files by extension
            if (dlg.ShowDialog().GetValueOrDefault())
            {
                this.KeyFilePathBox.Text = dlg.FileName;
            }
        }

        /// <summary>
        /// Builds the secured output, or sends parameters to <see cref="SaveToFile(bool, string, string, string, string)"/>
        /// </summary>
        /// <param name="sender">
        /// Object that received the event.
        /// </param>
        /// <param name="e">
        /// Object with the event data.
        /// </param>
        private void OnGenerateClick(object sender, RoutedEventArgs e)
        {
            if (this.buttonType != ResourceLookup.GetString(913052456))
            {
                try
                {
                    this.buttonOutput = this.configuration.BuildHtmlText(this.buttonType, this.FilePathBox.Text, this.CertificateNameBox.Text, this.PasswordBox.Text, this.KeyFilePathBox.Text);
                }
                catch
                {
                    MessageBox.Show(ResourceLookup.GetString(913052566));
                    return;
                }

                // Hide the get option buttons controls.
                this.EditPanel.Visibility = Visibility.Hidden;
                this.ExportPanel.Visibility = Visibility.Hidden;

                // Show the result labels.
                this.MessageLabel.Visibility = Visibility.Visible;
                this.TitleLabel.Visibility = Visibility.Visible;
                this.ShowResults();
            }
            else
            {
                this.SaveToFile(true, this.FilePathBox.Text, this.CertificateNameBox.Text, this.KeyFilePathBox.Text, this.PasswordBox.Text);
            }
        }

        /// <summary>
        /// Shows the security settings grid.
        /// </summary>
        /// <param name="sender">
        /// Object that received the event.
        /// </param>
        /// <param name="e">
        /// Object with the event data.
        /// </param>
        private void OnNewEntryClick(object sender, RoutedEventArgs e)
        {
            this.EditPanel.Visibility = Visibility.Visible;
            // Set the default file path.
            this.buttonType = ResourceLookup.GetString(913052456);
        }

        /// <summary>
        /// Shows the security settings grid.
        /// </summary>
        /// <param name="sender">
        /// Object that received the event.
        /// </param>
        /// <param name="e">
        /// Object with the event data.
        /// </param>
        private void OnHideFormClick(object sender, RoutedEventArgs e)
        {
            // Show items
            this.EditPanel.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Hides the certificate creation grid.
        /// </summary>
        /// <param name="sender">
        /// Object that received the event.
        /// </param>
        /// <param name="e">
        /// Object with the event data.
        /// </param>
        private void OnShowCreatePanelClick(object sender, RoutedEventArgs e)
        {
            this.CreatePanel.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Creates a new signing certificate file and
        /// inserts the file location into the key file
        /// text field.
        /// </summary>
        /// <param name="sender">
        /// Object that received the event.
        /// </param>
        /// <param name="e">
        /// Object with the event data.
        /// </param>
        private void OnCreateCertificateClick(object sender, RoutedEventArgs e)
        {
            // Create a new certificate.
            Microsoft.Win32.SaveFileDialog dlg = new Microsoft.Win32.SaveFileDialog();
            dlg.DefaultExt = ResourceLookup.GetString(913052452); // Default file extension
            dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            dlg.Filter = ResourceLookup.GetString(913052895); // Filter files by extension
            if (dlg.ShowDialog().GetValueOrDefault())
            {
                // Generate the certificate.
                int keyOption;
                if (this.OptionOneRadio.IsChecked.Value)
                {
                    keyOption = 1;
                }
                else if (this.OptionTwoRadio.IsChecked.Value)
                {
                    keyOption = 2;
                }
                else if (this.OptionThreeRadio.IsChecked.Value)
                {
                    keyOption = 3;
                }
                else if (this.OptionFourRadio.IsChecked.Value)
                {
                    keyOption = 4;
                }
                else
                {
                    keyOption = 5;
                }

                new CertificateGenerator.CertificateGeneration(this.SubjectBox.Text, this.AliasBox.Text, keyOption, dlg.FileName, true, true);

                // Move back to security settings.
                this.CreatePanel.Visibility = Visibility.Hidden;

                // Set certificate file options for security settings.
                this.FilePathBox.Text = dlg.FileName;
                this.CertificateNameBox.Text = this.AliasBox.Text;
            }

            // Let the user know when the certificate file exists.
            if (System.IO.File.Exists(this.FilePathBox.Text))
            {
                this.ShowMessage(ResourceLookup.GetString(913052810) + this.FilePathBox.Text.Replace(ResourceLookup.GetString(913052452), ResourceLookup.GetString(913052758)) + ResourceLookup.GetString(913052737));
            }
        }

        /// <summary>
        /// Shows the certificate creation grid.
        /// </summary>
        /// <param name="sender">
        /// Object that received the event.
        /// </param>
        /// <param name="e">
        /// Object with the event data.
        /// </param>
        private void OnCloseCreatePanelClick(object sender, RoutedEventArgs e)
        {
            this.CreatePanel.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Displays a description to the user.
        /// </summary>
        /// <param name="description">
        /// String with the message to display.
        /// </param>
        private void ShowMessage(string description)
        {
            this.MessageText.Text = description;
            this.MessagePanel.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Hides the error/explanation.
        /// </summary>
        /// <param name="sender">
        /// Object that received the event.
        /// </param>
        /// <param name="e">
        /// Object with the event data.
        /// </param>
        private void OnDismissMessageClick(object sender, RoutedEventArgs e)
        {
            this.MessagePanel.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Initializes the parts of the user interface in this <see cref="CertificateEditorView"/> instance.
        /// </summary>
        [DebuggerNonUserCode]
        [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent()
        {
            if (this.contentLoaded)
            {
                return;
            }

            this.contentLoaded = true;
            Uri resourceLocater = new Uri(ResourceLookup.GetString(913052970), System.UriKind.Relative);
            Application.LoadComponent(this, resourceLocater);
        }

        /// <summary>
        /// Initializes a control with the given id and <see cref="object"/>
        /// </summary>
        /// <param name="connectionId">
        /// The id of the given <see cref="object"/>.
        /// </param>
        /// <param name="target">
        /// The <see cref="object"/> to initialize a control for.
        /// </param>
        [DebuggerNonUserCode]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        void IComponentConnector.Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
                case 1:
                    this.TitleLabel = (Label)target;
                    break;
                case 2:
                    this.MessageLabel = (Label)target;
                    break;
                case 3:
                    this.OpenOptionsButton = (Button)target;
                    this.OpenOptionsButton.Click += new RoutedEventHandler(this.OnOpenOptionsClick);
                    break;
                case 4:
                    this.CopyButton = (Button)target;
                    this.CopyButton.Click += new RoutedEventHandler(this.OnCopyClick);
                    break;
                case 5:
                    this.HideFormButton = (Button)target;
                    this.HideFormButton.Click += new RoutedEventHandler(this.OnHideFormClick);
                    break;
                case 6:
                    this.InputPanel = (Grid)target;
                    break;
                case 7:
                    this.FirstPresetButton = (Button)target;
                    this.FirstPresetButton.Click += new RoutedEventHandler(this.OnFirstPresetClick);
                    break;
                case 8:
                    this.SecondPresetButton = (Button)target;
                    this.SecondPresetButton.Click += new RoutedEventHandler(this.OnSecondPresetClick);
                    break;
                case 9:
                    this.ThirdPresetButton = (Button)target;
                    this.ThirdPresetButton.Click += new RoutedEventHandler(this.OnThirdPresetClick);
                    break;
                case 10:
                    this.ResetButton = (Button)target;
                    this.ResetButton.Click += new RoutedEventHandler(this.OnResetClick);
                    break;
                case 11:
                    this.ExportPanel = (Grid)target;
                    break;
                case 12:
                    this.UseAlphaRadio = (RadioButton)target;
                    break;
                case 13:
                    this.UseRgbRadio = (RadioButton)target;
                    break;
                case 14:
                    this.ColorHexBox = (TextBox)target;
                    this.ColorHexBox.TextChanged += new TextChangedEventHandler(this.OnColorHexChanged);
                    break;
                case 15:
                    this.PickColorButton = (Button)target;
                    this.PickColorButton.Click += new RoutedEventHandler(this.OnPickColorClick);
                    break;
                case 16:
                    this.ColorPreview = (Rectangle)target;
                    break;
                case 17:
                    ((Button)target).Click += new RoutedEventHandler(this.OnSaveFileClick);
                    break;
                case 18:
                    this.NewEntryButton = (Button)target;
                    this.NewEntryButton.Click += new RoutedEventHandler(this.OnNewEntryClick);
                    break;
                case 19:
                    this.EditPanel = (Grid)target;
                    break;
                case 20:
                    this.FilePathBox = (TextBox)target;
                    break;
                case 21:
                    this.BrowseFileButton = (Button)target;
                    this.BrowseFileButton.Click += new RoutedEventHandler(this.OnBrowseFileClick);
                    break;
                case 22:
                    this.CertificateNameBox = (TextBox)target;
                    break;
                case 23:
                    this.KeyFilePathBox = (TextBox)target;
                    break;
                case 24:
                    this.BrowseKeyButton = (Button)target;
                    this.BrowseKeyButton.Click += new RoutedEventHandler(this.OnBrowseKeyClick);
                    break;
                case 25:
                    this.PasswordBox = (TextBox)target;
                    break;
                case 26:
                    this.GenerateButton = (Button)target;
                    this.GenerateButton.Click += new RoutedEventHandler(this.OnGenerateClick);
                    break;
                case 27:
                    this.CloseCreatePanelButton = (Button)target;
                    this.CloseCreatePanelButton.Click += new RoutedEventHandler(this.OnCloseCreatePanelClick);
                    break;
                case 28:
                    this.CreatePanel = (Grid)target;
                    break;
                case 29:
                    this.SubjectBox = (TextBox)target;
                    break;
                case 30:
                    this.AdvancedPanel = (Grid)target;
                    break;
                case 31:
                    this.OptionOneRadio = (RadioButton)target;
                    break;
                case 32:
                    this.OptionTwoRadio = (RadioButton)target;
                    break;
                case 33:
                    this.OptionThreeRadio = (RadioButton)target;
                    break;
                case 34:
                    this.OptionFourRadio = (RadioButton)target;
                    break;
                case 35:
                    this.OptionFiveRadio = (RadioButton)target;
                    break;
                case 36:
                    this.AliasBox = (TextBox)target;
                    break;
                case 37:
                    this.SettingsPanel = (Grid)target;
                    break;
                case 38:
                    this.CreateCertificateButton = (Button)target;
                    this.CreateCertificateButton.Click += new RoutedEventHandler(this.OnCreateCertificateClick);
                    break;
                case 39:
                    this.ShowCreatePanelButton = (Button)target;
                    this.ShowCreatePanelButton.Click += new RoutedEventHandler(this.OnShowCreatePanelClick);
                    break;
                case 40:
                    this.MessagePanel = (Grid)target;
                    break;
                case 41:
                    this.MessageText = (TextBlock)target;
                    break;
                case 42:
                    this.DismissMessageButton = (Button)target;
                    this.DismissMessageButton.Click += new RoutedEventHandler(this.OnDismissMessageClick);
                    break;
                default:
                    this.contentLoaded = true;
                    break;
            }
        }
    }
}
