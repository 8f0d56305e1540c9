/*
 * Fills a list with the document's image names and selects its stored target name; either button
 * writes the current selection back as the target name, then navigates to an overview or export
 * view sharing the same document.
 */
using System.Windows;

namespace App.Views
{
	public sealed partial class MainMenuControl : System.Windows.Controls.UserControl
	{
		private ProjectDocument document = new ProjectDocument();

		public MainMenuControl()
		{
			this.InitializeComponent();
		}

		public MainMenuControl(ProjectDocument document)
		{
			this.InitializeComponent();
			this.document = document;
			// Only this constructor fills the list.
			this.LoadFields();
		}

		private void LoadFields()
		{
			for (int i = 0; i < this.document.GetImages().GetCount(); i++)
			{
				this.ImageList.Items.Add(this.document.GetImages().GetItemName(i));
			}
			this.ImageList.SelectedItem = this.document.GetTargetName();
		}

		private void OnSaveClick(object sender, System.Windows.RoutedEventArgs e)
		{
			// With no selection, the null cast stores null as the target name.
			this.document.SetTargetName((string)this.ImageList.SelectedItem);
			Navigator.Navigate(new OverviewControl(this.document));
		}

		private void OnNextClick(object sender, System.Windows.RoutedEventArgs e)
		{
			this.document.SetTargetName((string)this.ImageList.SelectedItem);
			Navigator.Navigate(new ExportControl(this.document));
		}
	}
}
