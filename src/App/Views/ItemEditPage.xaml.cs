/*
 * Edits a name, a label and a whole-number quantity for a ProjectDocument and stores them as a
 * ButtonRecord through SetUrls. Each button runs that store inside Navigator.TrySave and moves to
 * the overview, options or contact page only when TrySave returns true.
 */
using System.Windows;

namespace App.Views
{
	public sealed partial class ItemEditPage : System.Windows.Controls.UserControl
	{
		private ProjectDocument document = new ProjectDocument();

		public ItemEditPage()
		{
			this.InitializeComponent();
		}

		public ItemEditPage(ProjectDocument document)
		{
			this.InitializeComponent();
			this.document = document;
			this.LoadFields();
		}

		private void OnSaveClick(object sender, System.Windows.RoutedEventArgs e)
		{
			// The quantity goes through int.Parse, so "12" gives 12, while "", "12.5" or a value
			// above int.MaxValue throws inside the lambda; a false result keeps the user on this
			// page.
			if (!Navigator.TrySave(() => this.document.SetUrls(new ButtonRecord(this.NameBox.Text, this.LabelBox.Text, int.Parse(this.QuantityBox.Text)))))
			{
				return;
			}
			Navigator.Navigate(new OverviewControl(this.document));
		}

		private void LoadFields()
		{
			this.NameBox.Text = this.document.GetReturnUrl();
			this.LabelBox.Text = this.document.GetCancelUrl();
			this.QuantityBox.Text = this.document.GetReturnMethod().ToString();
		}

		private void OnOptionsClick(object sender, System.Windows.RoutedEventArgs e)
		{
			if (!Navigator.TrySave(() => this.document.SetUrls(new ButtonRecord(this.NameBox.Text, this.LabelBox.Text, int.Parse(this.QuantityBox.Text)))))
			{
				return;
			}
			Navigator.Navigate(new OptionsPage(this.document));
		}

		private void OnContactClick(object sender, System.Windows.RoutedEventArgs e)
		{
			if (!Navigator.TrySave(() => this.document.SetUrls(new ButtonRecord(this.NameBox.Text, this.LabelBox.Text, int.Parse(this.QuantityBox.Text)))))
			{
				return;
			}
			Navigator.Navigate(new ContactEditPage(this.document));
		}
	}
}
