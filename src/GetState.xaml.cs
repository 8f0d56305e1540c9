namespace App.Views
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Markup;

    /// <summary>
    /// Option flags selection view
    /// </summary>
    public sealed class ReportOptionsView : UserControl, IComponentConnector
    {
        /// <summary>
        /// Internal reference to the radio control.
        /// </summary>
        internal RadioButton OptionOneRadio;

        /// <summary>
        /// Internal reference to the radio control.
        /// </summary>
        internal RadioButton OptionTwoRadio;

        /// <summary>
        /// Internal reference to the radio control.
        /// </summary>
        internal RadioButton OptionThreeRadio;

        /// <summary>
        /// Internal reference to the radio control.
        /// </summary>
        internal RadioButton OptionFourRadio;

        /// <summary>
        /// Internal reference to the save options button control.
        /// </summary>
        internal Button SaveOptionsButton;

        /// <summary>
        /// Internal reference to the continue button control.
        /// </summary>
        internal Button ContinueButton;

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
        /// Initializes a new instance of the <see cref="ReportOptionsView"/> class.
        /// </summary>
        public ReportOptionsView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportOptionsView"/> class.
        /// </summary>
        /// <param name="configuration">
        /// The settings object to store configuration in.
        /// </param>
        public ReportOptionsView(ProjectDocument configuration)
        {
            this.InitializeComponent();
            this.configuration = configuration;
            this.UpdateFromSettings();
        }

        /// <summary>
        /// Stores the RadioButton states and returns to the overview.
        /// </summary>
        /// <param name="sender">
        /// Object that received the event.
        /// </param>
        /// <param name="e">
        /// Object with the event data.
        /// </param>
        private void OnSaveOptionsClick(object sender, RoutedEventArgs e)
        {
            this.configuration.SetFlags(new FlagSet(this.OptionFourRadio.IsChecked.Value, this.OptionThreeRadio.IsChecked.Value, this.OptionTwoRadio.IsChecked.Value, this.OptionOneRadio.IsChecked.Value));

            Navigator.Navigate(new OverviewControl(this.configuration));
        }

        /// <summary>
        /// Updates UI to match settings file values.
        /// </summary>
        private void UpdateFromSettings()
        {
            this.OptionOneRadio.IsChecked = this.configuration.GetFlags().GetBuyNow();
            this.OptionFourRadio.IsChecked = this.configuration.GetFlags().GetCart();
            this.OptionThreeRadio.IsChecked = this.configuration.GetFlags().GetSubscription();
            this.OptionTwoRadio.IsChecked = this.configuration.GetFlags().GetDonation();
        }

        /// <summary>
        /// Stores the RadioButton states and moves on to the billing details.
        /// </summary>
        /// <param name="sender">
        /// Object that received the event.
        /// </param>
        /// <param name="e">
        /// Object with the event data.
        /// </param>
        private void OnContinueClick(object sender, RoutedEventArgs e)
        {
            this.configuration.SetFlags(new FlagSet(this.OptionFourRadio.IsChecked.Value, this.OptionThreeRadio.IsChecked.Value, this.OptionTwoRadio.IsChecked.Value, this.OptionOneRadio.IsChecked.Value));

            Navigator.Navigate(new BillingDetailsPage(this.configuration));
        }

        /// <summary>
        /// Initializes the parts of the user interface in this <see cref="ReportOptionsView"/> instance.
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
            Uri resourceLocater = new Uri(ResourceLookup.GetString(913052231), System.UriKind.Relative);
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
                    this.OptionOneRadio = (RadioButton)target;
                    break;
                case 2:
                    this.OptionTwoRadio = (RadioButton)target;
                    break;
                case 3:
                    this.OptionThreeRadio = (RadioButton)target;
                    break;
                case 4:
                    this.OptionFourRadio = (RadioButton)target;
                    break;
                case 5:
                    this.SaveOptionsButton = (Button)target;
                    this.SaveOptionsButton.Click += new RoutedEventHandler(this.OnSaveOptionsClick);
                    break;
                case 6:
                    this.ContinueButton = (Button)target;
                    this.ContinueButton.Click += new RoutedEventHandler(this.OnContinueClick);
                    break;
                default:
                    this.contentLoaded = true;
                    break;
            }
        }
    }
}
