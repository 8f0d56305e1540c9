using System.Windows;

namespace App.Views
{
	public sealed partial class ScheduleOptionsControl : System.Windows.Controls.UserControl
	{
		private ProjectDocument document = new ProjectDocument();

		public ScheduleOptionsControl()
		{
			this.InitializeComponent();
		}

		public ScheduleOptionsControl(ProjectDocument document)
		{
			this.InitializeComponent();
			this.document = document;
			this.LoadFields();
		}

		private void LoadFields()
		{
			OptionSet options = this.document.GetOptions();
			this.AmountBox.Text = options.GetAmount().ToString();
			this.CountBox.Text = options.GetCount().ToString();
			this.TimesBox.Text = options.GetTimes().ToString();
			// Only 'D', 'W' and 'M' are matched. Any other unit, including the default '\0', shows
			// as yearly.
			if (options.GetUnit() == 'D')
			{
				this.DailyRadio.IsChecked = new bool?(true);
			}
			else if (options.GetUnit() == 'W')
			{
				this.WeeklyRadio.IsChecked = new bool?(true);
			}
			else if (options.GetUnit() == 'M')
			{
				this.MonthlyRadio.IsChecked = new bool?(true);
			}
			else
			{
				this.YearlyRadio.IsChecked = new bool?(true);
			}
			// Both radios of each pair are set, so exactly one shows as checked.
			this.RecurringYesRadio.IsChecked = new bool?(options.GetRecurring());
			this.RecurringNoRadio.IsChecked = new bool?(!options.GetRecurring());
			this.ReattemptYesRadio.IsChecked = new bool?(options.GetReattempt());
			this.ReattemptNoRadio.IsChecked = new bool?(!options.GetReattempt());
			this.ModifyYesRadio.IsChecked = new bool?(options.GetModify());
			this.ModifyNoRadio.IsChecked = new bool?(!options.GetModify());
		}

		private void SaveFields()
		{
			// Yearly is the result when none of the first three radios is checked.
			char period = 'Y';
			if (this.DailyRadio.IsChecked.Value)
			{
				period = 'D';
			}
			else if (this.WeeklyRadio.IsChecked.Value)
			{
				period = 'W';
			}
			else if (this.MonthlyRadio.IsChecked.Value)
			{
				period = 'M';
			}
			// Every Parse runs before SetOptions is called. Empty or non-numeric text throws
			// FormatException, and too large a number throws OverflowException, so a failure
			// leaves the stored options unchanged.
			this.document.SetOptions(new OptionSet(this.RecurringYesRadio.IsChecked.Value, this.ReattemptYesRadio.IsChecked.Value, this.ModifyYesRadio.IsChecked.Value, int.Parse(this.TimesBox.Text), double.Parse(this.AmountBox.Text), int.Parse(this.CountBox.Text), period));
		}

		private void OnSaveClick(object sender, System.Windows.RoutedEventArgs e)
		{
			// On a parse error TrySave has already shown the message, and the page stays open.
			if (!Navigator.TrySave(this.SaveFields))
			{
				return;
			}
			Navigator.Navigate(new OverviewControl(this.document));
		}

		private void OnBackClick(object sender, System.Windows.RoutedEventArgs e)
		{
			// Back also saves, and stays on the page when a box holds no number.
			if (!Navigator.TrySave(this.SaveFields))
			{
				return;
			}
			Navigator.Navigate(new PeriodSettingsView(this.document));
		}
	}
}
