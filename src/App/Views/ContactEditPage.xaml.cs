/*
 * Edits a contact name, email and phone for a ProjectDocument, storing them as one ContactRecord
 * through SetPaths before each navigation: Save returns to the overview, Back goes to the item
 * page and Next goes to shipping.
 */
using System.Windows;

namespace App.Views
{
	public sealed partial class ContactEditPage : System.Windows.Controls.UserControl
	{
		private ProjectDocument document = new ProjectDocument();

		public ContactEditPage()
		{
			this.InitializeComponent();
		}

		public ContactEditPage(ProjectDocument document)
		{
			this.InitializeComponent();
			this.document = document;
			this.LoadFields();
		}

		private void OnSaveClick(object sender, System.Windows.RoutedEventArgs e)
		{
			this.document.SetPaths(new ContactRecord(this.NameBox.Text, this.EmailBox.Text, this.PhoneBox.Text));
			Navigator.Navigate(new OverviewControl(this.document));
		}

		/// <summary>
		/// Reads name and email straight from the document but the phone from the stored paths
		/// record; all three go back together into one ContactRecord when stored.
		/// </summary>
		private void LoadFields()
		{
			this.NameBox.Text = this.document.GetBusiness();
			this.EmailBox.Text = this.document.GetEmail();
			this.PhoneBox.Text = this.document.GetPaths().GetPhone();
		}

		private void OnBackClick(object sender, System.Windows.RoutedEventArgs e)
		{
			this.document.SetPaths(new ContactRecord(this.NameBox.Text, this.EmailBox.Text, this.PhoneBox.Text));
			Navigator.Navigate(new ItemEditPage(this.document));
		}

		private void OnNextClick(object sender, System.Windows.RoutedEventArgs e)
		{
			this.document.SetPaths(new ContactRecord(this.NameBox.Text, this.EmailBox.Text, this.PhoneBox.Text));
			Navigator.Navigate(new ShippingPage(this.document));
		}
	}
}
