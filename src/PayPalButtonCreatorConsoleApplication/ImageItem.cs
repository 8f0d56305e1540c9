using System.Drawing;

/// <summary>A button image with its name.</summary>
public sealed class ImageItem
{
    private Image image;
    private string name;

    /// <summary>Creates an image item.</summary>
    /// <param name="image">The image.</param>
    /// <param name="name">The file name of the image.</param>
    /// <param name="small">Whether it is a small button image; not kept.</param>
    public ImageItem(Image image, string name, bool small)
    {
        this.image = image;
        // The small flag is not stored.
        this.name = name;
    }

    /// <summary>Returns the name of the image.</summary>
    public string GetName()
    {
        return name;
    }

    /// <summary>Returns the image.</summary>
    public Image GetImage()
    {
        return image;
    }

    /// <summary>Returns the image as a bitmap.</summary>
    public Bitmap GetBitmap()
    {
        // Returns a new copy on each call.
        return new Bitmap(image);
    }

    /// <summary>Builds the image line of the button.</summary>
    /// <param name="form">The format of the line; an empty format gives an empty line.</param>
    public string BuildImageString(string form)
    {
        // The name fills {0}. Literal braces in form must be doubled, and form may use no index
        // above 0.
        return string.Format(form, name);
    }
}
