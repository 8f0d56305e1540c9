using System.Windows.Controls;

namespace App.Views
{
	/// <summary>Shows the program's pages in the main window.</summary>
	public static class Navigator
	{
		/// <summary>The main window that shows the pages.</summary>
		public static MainWindow fw;

		/// <summary>Shows the given page.</summary>
		public static void Navigate(UserControl page)
		{
			fw.SetContent(page);
		}

		/// <summary>Shows the given page.</summary>
		public static void fy(UserControl page)
		{
			fw.SetContent(page);
		}
	}
}
