namespace App.Views
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Markup;
    using System.Windows.Media.Imaging;

    /// <summary>
    /// Application window.
    /// </summary>
    public sealed class MainWindow : Window, IComponentConnector
    {
        /// <summary>
        /// Value to keep track of whether InitializeComponent has been called
        /// <see cref="InitializeComponent"/>
        /// </summary>
        private bool contentLoaded;

        private ImageLibrary images = new ImageLibrary();

        private ProjectDocument document = new ProjectDocument();

        /// <summary>
        /// Initializes a new instance of the <see cref= "MainWindow"/> class.
        /// </summary>
        public MainWindow()
        {
            this.InitializeComponent();

            // Reference of main GUI window.
            Navigator.Window = this;

            // Check the application startup state.
            if (AppConfig.hj().startup())
            {
                this.AddPages();
                this.document.SetImages(this.images);

                // Check to see if the process file name was passed in at startup.
                string file = this.GetCommandLineFile();
                if (!file.Equals(string.Empty))
                {
                    this.document = this.document.Load(file);
                }

                // Show the overview.
                Navigator.Navigate(new OverviewControl(this.document));
            }
            else
            {
                // Show the about page.
                Navigator.Navigate(new AboutPage(this.document, false));
            }
        }

        /// <summary>
        /// Places user interface on the main window.
        /// </summary>
        /// <param name="userInterface">
        /// The UI to make visible to the user.
        /// </param>
        public void SetContent(UserControl userInterface)
        {
            this.Content = userInterface;
        }

        /// <summary>
        /// Places user interface on the main window.
        /// </summary>
        /// <param name="userInterface">
        /// The UI to make visible to the user.
        /// </param>
        /// <param name="extraInfo">
        /// Object parameter that should be expected in the type.
        /// </param>
        public void SetContentWithArgument(UserControl userInterface, object extraInfo)
        {
            this.Content = userInterface;
            IEventSink eventSink = userInterface as IEventSink;

            if (eventSink != null)
            {
                eventSink.OnEvent(extraInfo);
            }
            else
            {
                throw new System.ArgumentException(ResourceLookup.GetString(913053187) + userInterface.Name.ToString());
            }
        }

        /// <summary>
        /// Loads the embeded bitmaps into settings.
        /// </summary>
        public void AddPages()
        {
            this.AddPage(ResourceLookup.GetString(913053223), false);
            this.AddPage(ResourceLookup.GetString(913053647), false);
            this.AddPage(ResourceLookup.GetString(913053665), false);
            this.AddPage(ResourceLookup.GetString(913053568), false);
            this.AddPage(ResourceLookup.GetString(913053623), false);
            this.AddPage(ResourceLookup.GetString(913053534), false);
            this.AddPage(ResourceLookup.GetString(913053509), false);
            this.AddPage(ResourceLookup.GetString(913053549), false);
            this.AddPage(ResourceLookup.GetString(913053461), false);
            this.AddPage(ResourceLookup.GetString(913053501), false);
            this.AddPage(ResourceLookup.GetString(913053477), false);
            this.AddPage(ResourceLookup.GetString(913053901), false);
            this.AddPage(ResourceLookup.GetString(913053941), false);
            this.AddPage(ResourceLookup.GetString(913053853), false);
            this.AddPage(ResourceLookup.GetString(913053829), false);
            this.AddPage(ResourceLookup.GetString(913053869), false);
            this.AddPage(ResourceLookup.GetString(913053781), false);
            this.AddPage(ResourceLookup.GetString(913053821), false);
            this.AddPage(ResourceLookup.GetString(913053797), true);
            this.AddPage(ResourceLookup.GetString(913053715), true);
            this.AddPage(ResourceLookup.GetString(913053698), true);
            this.AddPage(ResourceLookup.GetString(913053745), true);
            this.AddPage(ResourceLookup.GetString(913053728), true);
            this.AddPage(ResourceLookup.GetString(913054174), true);
            this.AddPage(ResourceLookup.GetString(913054157), true);
            this.AddPage(ResourceLookup.GetString(913054204), true);
            this.AddPage(ResourceLookup.GetString(913054186), true);
            this.AddPage(ResourceLookup.GetString(913054104), true);
            this.AddPage(ResourceLookup.GetString(913054103), true);
            this.AddPage(ResourceLookup.GetString(913054085), true);
            this.AddPage(ResourceLookup.GetString(913054131), false);
            this.AddPage(ResourceLookup.GetString(913054119), false);
            this.AddPage(ResourceLookup.GetString(913054027), false);
            this.AddPage(ResourceLookup.GetString(913054079), false);
            this.AddPage(ResourceLookup.GetString(913054051), true);
            this.AddPage(ResourceLookup.GetString(913053975), true);
        }

        /// <summary>
        /// Embeds bitmaps into settings file for storage application use.
        /// </summary>
        public void AddPage(string buttonID, bool isSmall)
        {
            System.Drawing.Image bnt = this.ConvertToBitmap(MainWindow.LoadPackBitmap(ResourceLookup.GetString(913054011) + buttonID, null));
            this.images.Add(buttonID, bnt, isSmall);
        }

        /// <summary>
        /// Loads an embedded bitmap.
        /// </summary>
        /// <param name="uriPath">
        /// String representation of the file path to the embedded asset.
        /// </param>
        /// <param name="callingAssembly">
        /// Calling process assembly from which the embedded asset will be referenced.
        /// </param>
        /// <returns>
        /// Embedded bitmap from the current process assembly.
        /// </returns>
        public static BitmapImage LoadPackBitmap(string uriPath, Assembly callingAssembly)
        {
            if (callingAssembly == null)
            {
                callingAssembly = Assembly.GetCallingAssembly();
            }

            if (uriPath[0] == '/')
            {
                uriPath = uriPath.Substring(1);
            }

            BitmapImage bmp = new BitmapImage(new Uri(ResourceLookup.GetString(913052072) + callingAssembly.GetName().Name + ResourceLookup.GetString(913051990) + uriPath, System.UriKind.Absolute));
            return bmp;
        }

        /// <summary>
        /// Converts a BitmapImage object into a bitmap.
        /// </summary>
        /// <param name="image">
        /// BitmapImage that needs to be converted.
        /// </param>
        /// <returns>
        /// Bitmap object from the BitmapImage.
        /// </returns>
        private Bitmap ConvertToBitmap(BitmapImage image)
        {
            MemoryStream ms = new MemoryStream();

            try
            {
                BmpBitmapEncoder enc = new BmpBitmapEncoder();
                enc.Frames.Add(BitmapFrame.Create(image));
                enc.Save(ms);
                using (Bitmap bitmap = new Bitmap(ms))
                {
                    return new Bitmap(bitmap);
                }
            }
            finally
            {
                ms.Dispose();
            }
        }

        /// <summary>
        /// Checks for a command line into the application.
        /// </summary>
        /// <returns>
        /// The path of a file passed in via the command prompt, or an empty string otherwise.
        /// </returns>
        private string GetCommandLineFile()
        {
            string[] args = Environment.GetCommandLineArgs();
            if (args.Length > 1)
            {
                string file = args[1];
                if (File.Exists(file))
                {
                    if (Path.GetExtension(file) == ResourceLookup.GetString(913053427))
                    {
                        return file;
                    }
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Initializes the parts of the user interface in this <see cref="MainWindow"/> instance.
        /// </summary>
        [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        [DebuggerNonUserCode]
        public void InitializeComponent()
        {
            if (this.contentLoaded)
            {
                return;
            }

            this.contentLoaded = true;
            Uri resourceLocater = new Uri(ResourceLookup.GetString(913053996), System.UriKind.Relative);
            Application.LoadComponent(this, resourceLocater);
        }

        /// <summary>
        /// Initializes a control with the given id and <see cref="object"/>
        /// </summary>
        /// <param name="connectionId">
        /// The id of the given <see cref="object"/>.
        /// </param>
        /// <param name="target">
        /// The <see cref="object"/> to initialize a control for.
        /// </param>
        [DebuggerNonUserCode]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        void IComponentConnector.Connect(int connectionId, object target)
        {
            this.contentLoaded = true;
        }
    }
}
