using System.Collections;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Resources;
using Xunit;

public class ProjectFileTests
{
    [Fact]
    public void SavedProjectLoadsBackEqualWithTheLoadersImages()
    {
        ProjectDocument document = ButtonCodeTests.NewProject();
        document.SetFlags(new FlagSet(false, true, false, false));
        document.SetVariables(new FlashVariables("Custom", true, "https://example.com/h.gif", "#FFFFFF", "#000000", "#FF0000"));
        document.SetCaptions(new SwfSettingsRecord("Ann", "Lee", true, "Via Roma 1", "Rome", "00100", "IT"));
        document.SetOptions(new OptionSet(true, false, true, 3, 9.99, 1, 'M'));
        document.SetUrls(new ButtonRecord("https://example.com/ok", "https://example.com/no", 2));
        document.SetToggles(new OptionsRecord(true, false, true));
        document.SetPaths(new ContactRecord("shop@example.com", "ann@example.com", "555"));
        document.SetNumbers(new NumberSet(2, 1, 7, 'D', 5, 2, 'W'));
        string file = Path.GetTempFileName();
        // The loader carries its own images. The loaded document must share the loader's library
        // rather than the saved one.
        ProjectDocument loader = ButtonCodeTests.NewProject();
        try
        {
            document.Save(file, document);
            ProjectDocument loaded = loader.Load(file);

            // CompareTo returns 0 only when every saved setting matches.
            Assert.Equal(0, loaded.CompareTo(document));
            Assert.Equal(file, loaded.GetFilePath());
            Assert.Same(loader.GetImages(), loaded.GetImages());
            // Matching HTML also shows that the images and fields produce the same button.
            Assert.Equal(document.BuildSwfText("HTML"), loaded.BuildSwfText("HTML"));
        }
        finally
        {
            File.Delete(file);
        }
    }

    [Fact]
    public void ProgramShipsItsButtonImagesAndHelp()
    {
        // Keys in this resource set are lowercase paths, which is why looked-up names are lowered.
        ResourceSet resources = new ResourceManager("PayPalButtonCreator.g", typeof(ProjectDocument).Assembly)
            .GetResourceSet(CultureInfo.InvariantCulture, true, true);
        int images = 0;
        foreach (DictionaryEntry entry in resources)
        {
            if (((string)entry.Key).StartsWith("images/"))
            {
                using (Bitmap image = new Bitmap((Stream)entry.Value))
                {
                    Assert.True(image.Width > 0);
                }
                images++;
            }
        }
        // The count of shipped button images is fixed here, so adding or removing an image changes
        // this number.
        Assert.Equal(36, images);
        Assert.NotNull(resources.GetObject("images/" + ResourceLookup.GetString(913053223).ToLowerInvariant()));

        using (Stream help = (Stream)resources.GetObject(ResourceLookup.GetString(913052147).ToLowerInvariant()))
        using (DeflateStream deflate = new DeflateStream(help, CompressionMode.Decompress))
        {
            helpwriterlibrary.HWProject project = ProtoBuf.Serializer.Deserialize<helpwriterlibrary.HWProject>(deflate);
            Assert.NotEmpty(project.Topics);
        }
    }
}
