/*
 * Edits billing details for a ProjectDocument: first and last name, an individual-or-business
 * choice, address, city, postal code and country. The constructor that takes a document first
 * loads the country list into the combo box, then copies the document's stored values into the
 * controls. Each of the three buttons packs the current control values into a new
 * SwfSettingsRecord and stores it with SetCaptions. Only after that store does it navigate,
 * passing the same document to the overview, shipping or review page so the next view starts from
 * the edits.
 */
using System.Windows;

namespace App.Views
{
	public sealed partial class BillingDetailsPage : System.Windows.Controls.UserControl
	{
		/// <summary>
		/// Stays this fresh document only when the parameterless constructor is used; the other
		/// constructor replaces it before loading fields.
		/// </summary>
		private ProjectDocument document = new ProjectDocument();
		/// <summary>
		/// Built during field initialization, before either constructor body runs, so FillCountries
		/// can read it; the array order is the order in which the combo box lists the entries.
		/// </summary>
		private string[] countries = new string[]
		{
			ResourceLookup.GetString(913054623),
			ResourceLookup.GetString(913054600),
			ResourceLookup.GetString(913054593),
			ResourceLookup.GetString(913054650),
			ResourceLookup.GetString(913054643),
			ResourceLookup.GetString(913054636),
			ResourceLookup.GetString(913054629),
			ResourceLookup.GetString(913054558),
			ResourceLookup.GetString(913054551),
			ResourceLookup.GetString(913054528),
			ResourceLookup.GetString(913054585),
			ResourceLookup.GetString(913054578),
			ResourceLookup.GetString(913054571),
			ResourceLookup.GetString(913054564),
			ResourceLookup.GetString(913054493),
			ResourceLookup.GetString(913054486),
			ResourceLookup.GetString(913054479),
			ResourceLookup.GetString(913054520),
			ResourceLookup.GetString(913054513),
			ResourceLookup.GetString(913054506),
			ResourceLookup.GetString(913054499),
			ResourceLookup.GetString(913054940),
			ResourceLookup.GetString(913054933),
			ResourceLookup.GetString(913054926),
			ResourceLookup.GetString(913054919),
			ResourceLookup.GetString(913054960),
			ResourceLookup.GetString(913054953),
			ResourceLookup.GetString(913054946),
			ResourceLookup.GetString(913054875),
			ResourceLookup.GetString(913054868),
			ResourceLookup.GetString(913054861),
			ResourceLookup.GetString(913054854),
			ResourceLookup.GetString(913054911),
			ResourceLookup.GetString(913054888),
			ResourceLookup.GetString(913054881),
			ResourceLookup.GetString(913054810),
			ResourceLookup.GetString(913054803),
			ResourceLookup.GetString(913054796),
			ResourceLookup.GetString(913054789),
			ResourceLookup.GetString(913054846),
			ResourceLookup.GetString(913054839),
			ResourceLookup.GetString(913054816),
			ResourceLookup.GetString(913054745),
			ResourceLookup.GetString(913054738),
			ResourceLookup.GetString(913054731),
			ResourceLookup.GetString(913054724),
			ResourceLookup.GetString(913054781),
			ResourceLookup.GetString(913054774),
			ResourceLookup.GetString(913054767),
			ResourceLookup.GetString(913055192),
			ResourceLookup.GetString(913055185),
			ResourceLookup.GetString(913055178),
			ResourceLookup.GetString(913055171),
			ResourceLookup.GetString(913055228),
			ResourceLookup.GetString(913055221),
			ResourceLookup.GetString(913055214),
			ResourceLookup.GetString(913055207),
			ResourceLookup.GetString(913055120),
			ResourceLookup.GetString(913055113),
			ResourceLookup.GetString(913055106),
			ResourceLookup.GetString(913055163),
			ResourceLookup.GetString(913055156),
			ResourceLookup.GetString(913055149),
			ResourceLookup.GetString(913055142),
			ResourceLookup.GetString(913055071),
			ResourceLookup.GetString(913055048),
			ResourceLookup.GetString(913055041),
			ResourceLookup.GetString(913055098),
			ResourceLookup.GetString(913055091),
			ResourceLookup.GetString(913055084),
			ResourceLookup.GetString(913055077),
			ResourceLookup.GetString(913055006),
			ResourceLookup.GetString(913054999),
			ResourceLookup.GetString(913054976),
			ResourceLookup.GetString(913055033),
			ResourceLookup.GetString(913055026),
			ResourceLookup.GetString(913055019),
			ResourceLookup.GetString(913055012),
			ResourceLookup.GetString(913055453),
			ResourceLookup.GetString(913055446),
			ResourceLookup.GetString(913055439),
			ResourceLookup.GetString(913055480),
			ResourceLookup.GetString(913055473),
			ResourceLookup.GetString(913055466),
			ResourceLookup.GetString(913055459),
			ResourceLookup.GetString(913055388),
			ResourceLookup.GetString(913055381),
			ResourceLookup.GetString(913055374),
			ResourceLookup.GetString(913055367),
			ResourceLookup.GetString(913055408),
			ResourceLookup.GetString(913055401),
			ResourceLookup.GetString(913055394),
			ResourceLookup.GetString(913055323),
			ResourceLookup.GetString(913055316),
			ResourceLookup.GetString(913055309),
			ResourceLookup.GetString(913055302),
			ResourceLookup.GetString(913055359),
			ResourceLookup.GetString(913055336),
			ResourceLookup.GetString(913055329),
			ResourceLookup.GetString(913055258),
			ResourceLookup.GetString(913055251),
			ResourceLookup.GetString(913055244),
			ResourceLookup.GetString(913055237),
			ResourceLookup.GetString(913055294),
			ResourceLookup.GetString(913055287),
			ResourceLookup.GetString(913055264),
			ResourceLookup.GetString(913055705),
			ResourceLookup.GetString(913055698),
			ResourceLookup.GetString(913055691),
			ResourceLookup.GetString(913055684),
			ResourceLookup.GetString(913055741),
			ResourceLookup.GetString(913055734),
			ResourceLookup.GetString(913055727),
			ResourceLookup.GetString(913055640),
			ResourceLookup.GetString(913055633),
			ResourceLookup.GetString(913055626),
			ResourceLookup.GetString(913055619),
			ResourceLookup.GetString(913055676),
			ResourceLookup.GetString(913055669),
			ResourceLookup.GetString(913055662),
			ResourceLookup.GetString(913055655),
			ResourceLookup.GetString(913055568),
			ResourceLookup.GetString(913055561),
			ResourceLookup.GetString(913055554),
			ResourceLookup.GetString(913055611),
			ResourceLookup.GetString(913055604),
			ResourceLookup.GetString(913055597),
			ResourceLookup.GetString(913055590),
			ResourceLookup.GetString(913055519),
			ResourceLookup.GetString(913055496),
			ResourceLookup.GetString(913055489),
			ResourceLookup.GetString(913055546),
			ResourceLookup.GetString(913055539),
			ResourceLookup.GetString(913055532),
			ResourceLookup.GetString(913055525),
			ResourceLookup.GetString(913047774),
			ResourceLookup.GetString(913047767),
			ResourceLookup.GetString(913047744),
			ResourceLookup.GetString(913047801),
			ResourceLookup.GetString(913047794),
			ResourceLookup.GetString(913047787),
			ResourceLookup.GetString(913047780),
			ResourceLookup.GetString(913047709),
			ResourceLookup.GetString(913047702),
			ResourceLookup.GetString(913047695),
			ResourceLookup.GetString(913047736),
			ResourceLookup.GetString(913047729),
			ResourceLookup.GetString(913047722),
			ResourceLookup.GetString(913047715),
			ResourceLookup.GetString(913047644),
			ResourceLookup.GetString(913047637),
			ResourceLookup.GetString(913047630),
			ResourceLookup.GetString(913047623),
			ResourceLookup.GetString(913047664),
			ResourceLookup.GetString(913047657),
			ResourceLookup.GetString(913047650),
			ResourceLookup.GetString(913047579),
			ResourceLookup.GetString(913047572),
			ResourceLookup.GetString(913047565),
			ResourceLookup.GetString(913047558),
			ResourceLookup.GetString(913047615),
			ResourceLookup.GetString(913047592),
			ResourceLookup.GetString(913047585),
			ResourceLookup.GetString(913048026),
			ResourceLookup.GetString(913048019),
			ResourceLookup.GetString(913048012),
			ResourceLookup.GetString(913048005),
			ResourceLookup.GetString(913048062),
			ResourceLookup.GetString(913048055),
			ResourceLookup.GetString(913048032),
			ResourceLookup.GetString(913047961),
			ResourceLookup.GetString(913047954),
			ResourceLookup.GetString(913047947),
			ResourceLookup.GetString(913047940),
			ResourceLookup.GetString(913047997),
			ResourceLookup.GetString(913047990),
			ResourceLookup.GetString(913047983)
		};

		/// <summary>
		/// Only runs InitializeComponent, so the country list stays empty and no stored values are
		/// copied into the controls.
		/// </summary>
		public BillingDetailsPage()
		{
			this.InitializeComponent();
		}

		public BillingDetailsPage(ProjectDocument document)
		{
			this.InitializeComponent();
			// The list is filled before LoadFields so that the stored country can be selected
			// among items that are already present.
			this.FillCountries();
			this.document = document;
			// Runs after the document is assigned; before that line the field still holds the
			// empty default document.
			this.LoadFields();
		}

		private void OnSaveClick(object sender, System.Windows.RoutedEventArgs e)
		{
			// The record takes first name, last name, the Individual radio's state, address, city,
			// postal code and country in that order; the country is the combo box Text, the shown
			// selection.
			this.document.SetCaptions(new SwfSettingsRecord(this.FirstNameBox.Text, this.LastNameBox.Text, this.IndividualRadio.IsChecked.Value, this.AddressBox.Text, this.CityBox.Text, this.PostalCodeBox.Text, this.CountryComboBox.Text));
			// The store above comes first, so the overview receives the document with these edits
			// already applied.
			Navigator.Navigate(new OverviewControl(this.document));
		}

		/// <summary>
		/// Copies the document's stored billing values into the controls, overwriting whatever they
		/// held; it is called once, from the document constructor, after the country list exists.
		/// </summary>
		private void LoadFields()
		{
			this.FirstNameBox.Text = this.document.GetCaptions().GetFirstName();
			this.LastNameBox.Text = this.document.GetCaptions().GetLastName();
			this.CityBox.Text = this.document.GetCaptions().GetCity();
			this.AddressBox.Text = this.document.GetCaptions().GetAddress();
			this.PostalCodeBox.Text = this.document.GetCaptions().GetZip();
			// Exactly one radio is set here: Individual when GetBillingLandingPage is true,
			// Business otherwise.
			if (this.document.GetCaptions().GetBillingLandingPage())
			{
				this.IndividualRadio.IsChecked = new bool?(true);
			}
			else
			{
				this.BusinessRadio.IsChecked = new bool?(true);
			}
			// Replaces the default chosen in FillCountries with the country stored in the
			// document.
			this.CountryComboBox.SelectedItem = this.document.GetCaptions().GetCountry();
		}

		/// <summary>
		/// Adds every entry of countries to the combo box in array order, then preselects one of
		/// those entries as the default.
		/// </summary>
		private void FillCountries()
		{
			for (int i = 0; i < this.countries.Length; i++)
			{
				this.CountryComboBox.Items.Add(this.countries[i]);
			}
			// This key also appears in countries, so the default matches an item that was just
			// added.
			this.CountryComboBox.SelectedItem = ResourceLookup.GetString(913054767);
		}

		private void OnShippingClick(object sender, System.Windows.RoutedEventArgs e)
		{
			// The record is rebuilt from the controls here as well, so the shipping page sees the
			// current input even if Save was never pressed.
			this.document.SetCaptions(new SwfSettingsRecord(this.FirstNameBox.Text, this.LastNameBox.Text, this.IndividualRadio.IsChecked.Value, this.AddressBox.Text, this.CityBox.Text, this.PostalCodeBox.Text, this.CountryComboBox.Text));
			Navigator.Navigate(new ShippingPage(this.document));
		}

		private void OnReviewClick(object sender, System.Windows.RoutedEventArgs e)
		{
			// Same store as OnSaveClick, then the review options view opens on the updated
			// document.
			this.document.SetCaptions(new SwfSettingsRecord(this.FirstNameBox.Text, this.LastNameBox.Text, this.IndividualRadio.IsChecked.Value, this.AddressBox.Text, this.CityBox.Text, this.PostalCodeBox.Text, this.CountryComboBox.Text));
			Navigator.Navigate(new ReportOptionsView(this.document));
		}
	}
}
