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
    /// Period settings view
    /// </summary>
    public sealed class PeriodSettingsView : UserControl, IComponentConnector
    {
        /// <summary>
        /// Internal reference to the first amount text box control
        /// </summary>
        internal TextBox AmountBox;

        /// <summary>
        /// Internal reference to the first count text box control
        /// </summary>
        internal TextBox CountBox;

        /// <summary>
        /// Internal reference to the Daily RadioButton control
        /// </summary>
        internal RadioButton DailyRadio;

        /// <summary>
        /// Internal reference to the Weekly RadioButton control
        /// </summary>
        internal RadioButton WeeklyRadio;

        /// <summary>
        /// Internal reference to the Monthly RadioButton control
        /// </summary>
        internal RadioButton MonthlyRadio;

        /// <summary>
        /// Internal reference to the Yearly RadioButton control
        /// </summary>
        internal RadioButton YearlyRadio;

        /// <summary>
        /// Internal reference to the first mode RadioButton control
        /// </summary>
        internal RadioButton FirstModeRadio;

        /// <summary>
        /// Internal reference to the second mode RadioButton control
        /// </summary>
        internal RadioButton SecondModeRadio;

        /// <summary>
        /// Internal reference to the third mode RadioButton control
        /// </summary>
        internal RadioButton ThirdModeRadio;

        /// <summary>
        /// Internal reference to the second amount text box control
        /// </summary>
        internal TextBox SecondAmountBox;

        /// <summary>
        /// Internal reference to the second count text box control
        /// </summary>
        internal TextBox SecondCountBox;

        /// <summary>
        /// Internal reference to the Daily RadioButton control
        /// </summary>
        internal RadioButton SecondDailyRadio;

        /// <summary>
        /// Internal reference to the Weekly RadioButton control
        /// </summary>
        internal RadioButton SecondWeeklyRadio;

        /// <summary>
        /// Internal reference to the Monthly RadioButton control
        /// </summary>
        internal RadioButton SecondMonthlyRadio;

        /// <summary>
        /// Internal reference to the Yearly RadioButton control
        /// </summary>
        internal RadioButton SecondYearlyRadio;

        /// <summary>
        /// Internal reference to the save button control
        /// </summary>
        internal Button SaveButton;

        /// <summary>
        /// Internal reference to the next button control
        /// </summary>
        internal Button NextButton;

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
        /// Initializes a new instance of the <see cref= "PeriodSettingsView"/> class.
        /// </summary>
        public PeriodSettingsView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PeriodSettingsView"/> class.
        /// </summary>
        /// <param name="configuration">
        /// The settings object to store configuration in.
        /// </param>
        public PeriodSettingsView(ProjectDocument configuration)
        {
            this.InitializeComponent();
            this.configuration = configuration;
            this.UpdateFromSettings();
        }

        /// <summary>
        /// Applies the period settings to the configuration and returns to the overview.
        /// </summary>
        /// <param name="sender">
        /// Object that received the event.
        /// </param>
        /// <param name="e">
        /// Object with the event data.
        /// </param>
        private void OnSaveClick(object sender, RoutedEventArgs e)
        {
            if (!Navigator.TrySave(() => this.configuration.SetNumbers(new NumberSet(this.GetSelectedMode(), double.Parse(this.AmountBox.Text), int.Parse(this.CountBox.Text), this.GetPeriodCharacter(this.DailyRadio.IsChecked.Value, this.WeeklyRadio.IsChecked.Value, this.MonthlyRadio.IsChecked.Value, this.YearlyRadio.IsChecked.Value), double.Parse(this.SecondAmountBox.Text), int.Parse(this.SecondCountBox.Text), this.GetPeriodCharacter(this.SecondDailyRadio.IsChecked.Value, this.SecondWeeklyRadio.IsChecked.Value, this.SecondMonthlyRadio.IsChecked.Value, this.SecondYearlyRadio.IsChecked.Value)))))
            {
                return;
            }

            Navigator.Navigate(new OverviewControl(this.configuration));
        }

        /// <summary>
        /// Searches through the mode radio buttons to detect the radio button
        /// that is checked and returns a <see cref="int"/> matching the found condition.
        /// </summary>
        /// <returns>
        /// An integer that represents the selected mode option.
        /// </returns>
        private int GetSelectedMode()
        {
            if (this.FirstModeRadio.IsChecked.Value)
            {
                return 0;
            }
            else if (this.SecondModeRadio.IsChecked.Value)
            {
                return 1;
            }

            return 2;
        }

        /// <summary>
        /// Updates the UI to match the settings file values.
        /// </summary>
        private void UpdateFromSettings()
        {
            this.AmountBox.Text = this.configuration.GetFirstTrialAmount().ToString();
            this.CountBox.Text = this.configuration.GetFirstTrialCount().ToString();
            this.SecondAmountBox.Text = this.configuration.GetSecondTrialAmount().ToString();
            this.SecondCountBox.Text = this.configuration.GetSecondTrialCount().ToString();
            if (this.configuration.GetTrials() == 0)
            {
                this.FirstModeRadio.IsChecked = true;
            }
            else if (this.configuration.GetTrials() == 1)
            {
                this.SecondModeRadio.IsChecked = true;
            }
            else
            {
                this.ThirdModeRadio.IsChecked = true;
            }

            if (this.configuration.GetFirstTrialUnit() == 'D')
            {
                this.DailyRadio.IsChecked = true;
            }
            else if (this.configuration.GetFirstTrialUnit() == 'W')
            {
                this.WeeklyRadio.IsChecked = true;
            }
            else if (this.configuration.GetFirstTrialUnit() == 'M')
            {
                this.MonthlyRadio.IsChecked = true;
            }
            else
            {
                this.YearlyRadio.IsChecked = true;
            }

            if (this.configuration.GetSecondTrialUnit() == 'D')
            {
                this.SecondDailyRadio.IsChecked = true;
            }
            else if (this.configuration.GetSecondTrialUnit() == 'W')
            {
                this.SecondWeeklyRadio.IsChecked = true;
            }
            else if (this.configuration.GetSecondTrialUnit() == 'M')
            {
                this.SecondMonthlyRadio.IsChecked = true;
            }
            else
            {
                this.SecondYearlyRadio.IsChecked = true;
            }
        }

        /// <summary>
        /// Searches parameters for the true flag and returns a character matching the found condition.
        /// </summary>
        /// <param name="daily">
        /// First boolean value in a series.
        /// </param>
        /// <param name="weekly">
        /// Second boolean value in a series.
        /// </param>
        /// <param name="monthly">
        /// Third boolean value in a series.
        /// </param>
        /// <param name="yearly">
        /// Fourth boolean value in a series.
        /// </param>
        /// <returns>
        /// Character that represents a character used to save the state.
        /// </returns>
        private char GetPeriodCharacter(bool daily, bool weekly, bool monthly, bool yearly)
        {
            if (daily)
            {
                return 'D';
            }
            else if (weekly)
            {
                return 'W';
            }
            else if (monthly)
            {
                return 'M';
            }

            return 'Y';
        }

        /// <summary>
        /// Applies the period settings to the configuration and moves on to the schedule options.
        /// </summary>
        /// <param name="sender">
        /// Object that received the event.
        /// </param>
        /// <param name="e">
        /// Object with the event data.
        /// </param>
        private void OnNextClick(object sender, RoutedEventArgs e)
        {
            if (!Navigator.TrySave(() => this.configuration.SetNumbers(new NumberSet(this.GetSelectedMode(), double.Parse(this.AmountBox.Text), int.Parse(this.CountBox.Text), this.GetPeriodCharacter(this.DailyRadio.IsChecked.Value, this.WeeklyRadio.IsChecked.Value, this.MonthlyRadio.IsChecked.Value, this.YearlyRadio.IsChecked.Value), double.Parse(this.SecondAmountBox.Text), int.Parse(this.SecondCountBox.Text), this.GetPeriodCharacter(this.SecondDailyRadio.IsChecked.Value, this.SecondWeeklyRadio.IsChecked.Value, this.SecondMonthlyRadio.IsChecked.Value, this.SecondYearlyRadio.IsChecked.Value)))))
            {
                return;
            }

            Navigator.Navigate(new ScheduleOptionsControl(this.configuration));
        }

        /// <summary>
        /// Initializes the parts of the user interface in this <see cref="PeriodSettingsView"/> instance.
        /// </summary>
        [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        [DebuggerNonUserCode]
        public void InitializeComponent()
        {
            if (this.contentLoaded)
            {
                return;
            }

            this.contentLoaded = true;
            Uri resourceLocater = new Uri(ResourceLookup.GetString(913048298), System.UriKind.Relative);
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
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerNonUserCode]
        [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        void IComponentConnector.Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
                case 1:
                    this.AmountBox = (TextBox)target;
                    break;
                case 2:
                    this.CountBox = (TextBox)target;
                    break;
                case 3:
                    this.DailyRadio = (RadioButton)target;
                    break;
                case 4:
                    this.WeeklyRadio = (RadioButton)target;
                    break;
                case 5:
                    this.MonthlyRadio = (RadioButton)target;
                    break;
                case 6:
                    this.YearlyRadio = (RadioButton)target;
                    break;
                case 7:
                    this.FirstModeRadio = (RadioButton)target;
                    break;
                case 8:
                    this.SecondModeRadio = (RadioButton)target;
                    break;
                case 9:
                    this.ThirdModeRadio = (RadioButton)target;
                    break;
                case 10:
                    this.SecondAmountBox = (TextBox)target;
                    break;
                case 11:
                    this.SecondCountBox = (TextBox)target;
                    break;
                case 12:
                    this.SecondDailyRadio = (RadioButton)target;
                    break;
                case 13:
                    this.SecondWeeklyRadio = (RadioButton)target;
                    break;
                case 14:
                    this.SecondMonthlyRadio = (RadioButton)target;
                    break;
                case 15:
                    this.SecondYearlyRadio = (RadioButton)target;
                    break;
                case 16:
                    this.SaveButton = (Button)target;
                    this.SaveButton.Click += new RoutedEventHandler(this.OnSaveClick);
                    break;
                case 17:
                    this.NextButton = (Button)target;
                    this.NextButton.Click += new RoutedEventHandler(this.OnNextClick);
                    break;
                default:
                    this.contentLoaded = true;
                    break;
            }
        }
    }
}
