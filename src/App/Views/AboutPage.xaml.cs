/*
 * Shows the program version and licence state, and offers buttons to activate a key, open help or
 * continue to the overview. Both constructors fill the page through ShowLicenseInfo, which picks
 * one of three texts: registered details, trial days left, or a fallback notice. Activation
 * installs a chosen key file and then reruns ShowLicenseInfo so the text and buttons follow the
 * new state. Help reads a compressed help project from an application resource and opens it in its
 * own viewer window.
 */
using Microsoft.Win32;
using System;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Windows;
using ProtoBuf;
using helpwriterlibrary;

namespace App.Views
{
	public sealed partial class AboutPage : System.Windows.Controls.UserControl
	{
		/// <summary>
		/// The second constructor replaces this document; the parameterless one keeps this empty
		/// one, which Continue then passes on.
		/// </summary>
		private ProjectDocument document = new ProjectDocument();

		public AboutPage()
		{
			this.InitializeComponent();
			this.ShowLicenseInfo();
		}

		public AboutPage(ProjectDocument document, bool showContinue = true)
		{
			this.InitializeComponent();
			this.document = document;
			this.ShowLicenseInfo();
			// Runs after ShowLicenseInfo because its registered branch makes Continue visible, and
			// hiding the button first would be undone.
			if (!showContinue)
			{
				this.ContinueButton.Visibility = System.Windows.Visibility.Hidden;
			}
		}

		private void ShowLicenseInfo()
		{
			System.Reflection.Assembly executingAssembly = System.Reflection.Assembly.GetExecutingAssembly();
			this.VersionLabel.Content = System.Reflection.AssemblyName.GetAssemblyName(executingAssembly.Location).Version.ToString();
			// The registered branch replaces the text, while the trial and fallback branches
			// append to whatever the text already holds.
			if (AppConfig.GetInstance().startupregistered())
			{
				this.LicenseText.Text = ResourceLookup.GetString(913051868) + AppConfig.GetInstance().getregisteredname() + ResourceLookup.GetString(913051889) + AppConfig.GetInstance().getregisteredemail() + ResourceLookup.GetString(913051881) + AppConfig.GetInstance().getorderid() + ResourceLookup.GetString(913051805) + AppConfig.GetInstance().getorderdate();
				this.ActivateButton.Visibility = System.Windows.Visibility.Hidden;
				this.ContinueButton.Visibility = System.Windows.Visibility.Visible;
				// The sum is 366, so a notice with the remaining days is added when DaysLeft is
				// below it: 30 days shows the notice, 400 does not.
				if (AppConfig.GetInstance().DaysLeft() < (15.0 + 350.0 + 1.0))
				{
					this.LicenseText.Text += ResourceLookup.GetString(913051784) + AppConfig.GetInstance().DaysLeft() + ResourceLookup.GetString(913051826);
				}
				return;
			}
			if (AppConfig.GetInstance().startuptrial())
			{
				this.LicenseText.Text += ResourceLookup.GetString(913051742) + AppConfig.GetInstance().DaysLeft() + ResourceLookup.GetString(913051712);
				return;
			}
			this.LicenseText.Text += ResourceLookup.GetString(913051755);
		}

		private void OnContinueClick(object sender, System.Windows.RoutedEventArgs e)
		{
			Navigator.Navigate(new OverviewControl(this.document));
		}

		private void OnHelpClick(object sender, System.Windows.RoutedEventArgs e)
		{
			string assemblyFilename = ResourceLookup.GetString(913052147);
			DThelpwriterlibrary.HelpViewer helpViewer = new DThelpwriterlibrary.HelpViewer(this.LoadHelpProject(assemblyFilename, null));
			helpViewer.ViewerTitle = ResourceLookup.GetString(913052043);
			helpViewer.Width = 800.0;
			helpViewer.Height = 600.0;
			helpViewer.Background = System.Windows.Media.Brushes.DarkGreen;
			helpViewer.Show();
		}

		public helpwriterlibrary.HWProject LoadHelpProject(string fileName, System.Reflection.Assembly assembly)
		{
			// With null, the assembly of the method that called LoadHelpProject is used; from
			// OnHelpClick that is this page's own assembly.
			if (assembly == null)
			{
				assembly = System.Reflection.Assembly.GetCallingAssembly();
			}
			// A leading slash is removed before the name is appended to the assembly-based prefix;
			// an empty name throws here on the index.
			if (fileName[0] == '/')
			{
				fileName = fileName.Substring(1);
			}
			string text = ResourceLookup.GetString(913052072) + assembly.GetName().Name + ResourceLookup.GetString(913051990) + fileName;
			System.Uri uri = new System.Uri(text, System.UriKind.Absolute);
			return this.ReadHelpProject(uri);
		}

		private helpwriterlibrary.HWProject ReadHelpProject(System.Uri uri)
		{
			System.Windows.Resources.StreamResourceInfo streamResourceInfo = System.Windows.Application.GetResourceStream(uri);
			helpwriterlibrary.HWProject project = new helpwriterlibrary.HWProject();
			using (System.IO.Stream stream = streamResourceInfo.Stream)
			{
				// The resource holds raw deflate data wrapping a protobuf-net encoded HWProject,
				// so it is inflated and deserialized in one pass, and the using blocks close both
				// streams.
				using (System.IO.Compression.DeflateStream deflateStream = new System.IO.Compression.DeflateStream(stream, System.IO.Compression.CompressionMode.Decompress))
				{
					project = ProtoBuf.Serializer.Deserialize<helpwriterlibrary.HWProject>(deflateStream);
				}
			}
			return project;
		}

		private void OnActivateClick(object sender, System.Windows.RoutedEventArgs e)
		{
			Microsoft.Win32.OpenFileDialog openFileDialog = new Microsoft.Win32.OpenFileDialog();
			openFileDialog.DefaultExt = ResourceLookup.GetString(913052024);
			openFileDialog.Filter = ResourceLookup.GetString(913052019);
			bool? flag = openFileDialog.ShowDialog();
			// ShowDialog returns null or false when the dialog is cancelled, so only a confirmed
			// file choice goes on.
			if (flag == true)
			{
				// Any exception from installing the key or from the refresh is caught and dropped,
				// so a failing key file shows no message.
				try
				{
					AppConfig.GetInstance().installkey(openFileDialog.FileName);
					this.ShowLicenseInfo();
				}
				catch
				{
				}
			}
		}
	}
}
