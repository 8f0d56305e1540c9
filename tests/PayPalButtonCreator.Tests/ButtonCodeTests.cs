using System.Drawing;
using System.Globalization;
using System.Threading;
using Xunit;

public class ButtonCodeTests
{
    /// <summary>A project as the pages leave it: a business, an item, an amount and the first button image.</summary>
    internal static ProjectDocument NewProject()
    {
        ImageLibrary images = new ImageLibrary();
        // The generated image URL is built from this file name, so the expected src below depends
        // on it.
        images.Add("btn_buynow_LG.gif", new Bitmap(107, 26), false);
        ProjectDocument document = new ProjectDocument();
        document.SetImages(images);
        document.SetPaths(new ContactRecord("shop@example.com", string.Empty, string.Empty));
        // The amount is kept as text and written exactly as given, so "12.50" comes out with its
        // trailing zero.
        document.SetTexts(new SwfProfileRecord("Book", "B-1", string.Empty, false, "EUR", string.Empty, false, "12.50"));
        return document;
    }

    [Fact]
    public void GeneratesHtmlXhtmlAndLink()
    {
        ProjectDocument document = NewProject();

        // The expected text fixes the order of the fields, and every line ends in "\n". Moving a
        // field breaks the exact match.
        Assert.Equal(
            "<form action=\"https://www.paypal.com/cgi-bin/webscr\" method=\"post\">\n"
            + "<input type=\"hidden\" name=\"cmd\" value=\"_xclick\">\n"
            + "<input type=\"hidden\" name=\"item_name\" value=\"Book\">\n"
            + "<input type=\"hidden\" name=\"item_number\" value=\"B-1\">\n"
            + "<input type=\"hidden\" name=\"currency_code\" value=\"EUR\">\n"
            + "<input type=\"hidden\" name=\"amount\" value=\"12.50\">\n"
            + "<input type=\"hidden\" name=\"business\" value=\"shop@example.com\">\n"
            + "<input type=\"hidden\" name=\"bn\" value=\"PayPalButtonCreator_WPS\">\n"
            + "<input type=\"image\" src=\"https://www.paypalobjects.com/en_US/i/btn/btn_buynow_LG.gif\" border=\"0\" name=\"submit\" alt=\"PayPal\">\n"
            + "</form>\n",
            document.BuildSwfText("HTML"));

        string xhtml = document.BuildSwfText("XHTML");
        Assert.Contains("<input type=\"hidden\" name=\"business\" value=\"shop@example.com\" />\n", xhtml);
        Assert.Contains("src=\"https://www.paypalobjects.com/en_US/i/btn/btn_buynow_LG.gif\" name=\"submit\" alt=\"PayPal\" />\n</form>\n", xhtml);

        // In the Link form every pair ends with "&", including the last one, and the line then
        // ends with "\n".
        Assert.Equal(
            "https://www.paypal.com/cgi-bin/webscr?cmd=_xclick&item_name=Book&item_number=B-1&currency_code=EUR&amount=12.50&business=shop@example.com&bn=PayPalButtonCreator_WPS&\n",
            document.BuildSwfText("Link"));
    }

    /// <summary>
    /// Each row sets exactly one button type. The cart type also adds "add=1" directly after its
    /// command.
    /// </summary>
    [Theory]
    [InlineData(false, false, false, true, "cmd=_xclick&")]
    [InlineData(false, false, true, false, "cmd=_donations&")]
    [InlineData(false, true, false, false, "cmd=_xclick-subscriptions&")]
    [InlineData(true, false, false, false, "cmd=_cart&add=1&")]
    public void ButtonTypeSetsTheCommand(bool cart, bool subscribe, bool donate, bool buyNow, string command)
    {
        ProjectDocument document = NewProject();
        document.SetFlags(new FlagSet(cart, subscribe, donate, buyNow));

        Assert.StartsWith("https://www.paypal.com/cgi-bin/webscr?" + command + "item_name=", document.BuildSwfText("Link"));
    }

    [Fact]
    public void SubscriptionAddsItsScheduleAndTrialPeriods()
    {
        ProjectDocument document = NewProject();
        // This sets a3=9.50, p3=1, t3=M, srt=12, src=1 and sra=1. The amount is written with two
        // decimals.
        document.SetOptions(new OptionSet(true, true, false, 12, 9.5, 1, 'M'));
        document.SetNumbers(new NumberSet(1, 1, 7, 'D', 5, 2, 'W'));
        // The subscription terms are left out until SetSubscription(true) turns them on.
        Assert.DoesNotContain("a3=", document.BuildSwfText("Link"));

        document.SetSubscription(true);
        Assert.EndsWith("&a3=9.50&p3=1&t3=M&src=1&srt=12&sra=1&a1=1.00&p1=7&t1=D&\n", document.BuildSwfText("Link"));

        // The trial count decides how many trial groups are written. With 2, the a2/p2/t2 group
        // follows a1/p1/t1.
        document.SetTrials(2);
        Assert.EndsWith("&a1=1.00&p1=7&t1=D&a2=5.00&p2=2&t2=W&\n", document.BuildSwfText("Link"));

        // A zero trial price is still written as a1=0.00. Other zero values are left out.
        document.SetNumbers(new NumberSet(1, 0, 14, 'D', 0, 0, 'Y'));
        Assert.EndsWith("&sra=1&a1=0.00&p1=14&t1=D&\n", document.BuildSwfText("Link"));

        document.SetTrials(0);
        // With no trials, the query stops right after sra.
        Assert.EndsWith("&sra=1&\n", document.BuildSwfText("Link"));
    }

    [Fact]
    public void PageStyleIsNamedOrCustom()
    {
        ProjectDocument document = NewProject();
        document.SetVariables(new FlashVariables("primary", false, "https://example.com/h.gif", "#FFFFFF", "#000000", "#FF0000"));
        Assert.Contains("&page_style=primary&", document.BuildSwfText("Link"));
        Assert.DoesNotContain("cpp_", document.BuildSwfText("Link"));

        // Only the style "Custom" writes the four cpp_ fields, and it then drops page_style.
        document.SetVariableId("Custom");
        string link = document.BuildSwfText("Link");
        Assert.Contains("&cpp_header_image=https://example.com/h.gif&cpp_headerback_color=#FFFFFF&cpp_headerborder_color=#000000&cpp_payflow_color=#FF0000&", link);
        Assert.DoesNotContain("page_style", link);
    }

    [Fact]
    public void LeavesOutEmptyFalseAndZeroValuesAndWritesTrueFlagsAsOne()
    {
        ProjectDocument document = NewProject();
        document.SetFlags(new FlagSet(false, true, false, false));
        document.SetCaptions(new SwfSettingsRecord("Ann", string.Empty, true, string.Empty, "Rome", string.Empty, "IT"));
        document.SetUrls(new ButtonRecord("https://example.com/ok", string.Empty, 0));
        document.SetToggles(new OptionsRecord(false, true, false));
        // An empty item name and an empty amount are left out entirely. The true flags come out as
        // no_shipping=1 and no_note=1.
        document.SetTexts(new SwfProfileRecord(string.Empty, string.Empty, "2.00", true, "USD", string.Empty, true, string.Empty));
        document.SetOptions(new OptionSet(false, false, true, 0, 0, 0, '\0'));

        Assert.Equal(
            "https://www.paypal.com/cgi-bin/webscr?cmd=_xclick-subscriptions&shipping=2.00&no_shipping=1&currency_code=USD&no_note=1"
            + "&first_name=Ann&landing_page=billing&city=Rome&country=IT&return=https://example.com/ok&address_override=1"
            + "&business=shop@example.com&bn=PayPalButtonCreator_WPS&modify=1&\n",
            document.BuildSwfText("Link"));
    }

    [Fact]
    public void AmountsUseTheInvariantCulture()
    {
        CultureInfo culture = Thread.CurrentThread.CurrentCulture;
        // In de-DE, 1234.5 would be written with a comma. The expected "1234.50" shows the amount
        // ignores the thread culture.
        Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            ProjectDocument document = NewProject();
            document.SetSubscription(true);
            document.SetOptions(new OptionSet(false, false, false, 0, 1234.5, 1, 'Y'));
            Assert.Contains("&a3=1234.50&", document.BuildSwfText("Link"));
        }
        finally
        {
            // The culture is restored so that later tests on this thread are not affected.
            Thread.CurrentThread.CurrentCulture = culture;
        }
    }
}
