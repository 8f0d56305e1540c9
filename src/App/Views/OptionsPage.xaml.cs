/*
 * Shows three yes/no radio pairs bound to flags in a ProjectDocument and writes them back as one
 * OptionsRecord before each navigation to the overview, the export view or the item page.
 */
using System.Windows;

namespace App.Views
{
	public sealed partial class OptionsPage : System.Windows.Controls.UserControl
	{
		private ProjectDocument document = new ProjectDocument();

		public OptionsPage()
		{
			this.InitializeComponent();
		}

		public OptionsPage(ProjectDocument document)
		{
			this.InitializeComponent();
			this.document = document;
			this.LoadFields();
		}

		private void LoadFields()
		{
			// The pairs do not map in order: Second shows GetAddressOverride, First shows
			// GetUndefinedQuantity and Third shows GetManageUsers.
			if (this.document.GetAddressOverride())
			{
				this.SecondYesRadio.IsChecked = new bool?(true);
			}
			else
			{
				this.SecondNoRadio.IsChecked = new bool?(true);
			}
			if (this.document.GetUndefinedQuantity())
			{
				this.FirstYesRadio.IsChecked = new bool?(true);
			}
			else
			{
				this.FirstNoRadio.IsChecked = new bool?(true);
			}
			if (this.document.GetManageUsers())
			{
				this.ThirdYesRadio.IsChecked = new bool?(true);
				// Returns early, so the third pair's No radio is set only when GetManageUsers is
				// false.
				return;
			}
			this.ThirdNoRadio.IsChecked = new bool?(true);
		}

		private void OnSaveClick(object sender, System.Windows.RoutedEventArgs e)
		{
			// Only the Yes radios are read, and the record takes the First, Second and Third
			// answers in that order.
			this.document.SetToggles(new OptionsRecord(this.FirstYesRadio.IsChecked.Value, this.SecondYesRadio.IsChecked.Value, this.ThirdYesRadio.IsChecked.Value));
			Navigator.Navigate(new OverviewControl(this.document));
		}

		private void OnBackClick(object sender, System.Windows.RoutedEventArgs e)
		{
			this.document.SetToggles(new OptionsRecord(this.FirstYesRadio.IsChecked.Value, this.SecondYesRadio.IsChecked.Value, this.ThirdYesRadio.IsChecked.Value));
			Navigator.Navigate(new ExportControl(this.document));
		}

		private void OnNextClick(object sender, System.Windows.RoutedEventArgs e)
		{
			this.document.SetToggles(new OptionsRecord(this.FirstYesRadio.IsChecked.Value, this.SecondYesRadio.IsChecked.Value, this.ThirdYesRadio.IsChecked.Value));
			Navigator.Navigate(new ItemEditPage(this.document));
		}
	}
}
