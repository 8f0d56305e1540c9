using System;
using System.Windows.Controls;

namespace App.Views
{
	/// <summary>Shows the program's pages in the main window.</summary>
	public static class Navigator
	{
		/// <summary>The main window that shows the pages.</summary>
		public static MainWindow Window;

		/// <summary>Shows the given page.</summary>
		public static void Navigate(UserControl page)
		{
			// Window must be set before the first call.
			Window.SetContent(page);
		}

		/// <summary>Saves a page's values; when a number box holds no number, says so and returns false, so that the page stays open.</summary>
		/// <param name="save">Reads the page's boxes into the project.</param>
		public static bool TrySave(Action save)
		{
			try
			{
				save();
				return true;
			}
			catch (Exception error) when (error is FormatException || error is OverflowException)
			{
				// Only format and overflow errors are caught. Any other error from save still
				// propagates.
				System.Windows.MessageBox.Show("Enter a number in each number box.");
				return false;
			}
		}
	}
}
