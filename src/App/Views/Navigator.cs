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
			Window.SetContent(page);
		}
	}
}
