/*
 * Builds PayPal button output from one project's settings, in the form of formatted text, an
 * encrypted form, or a Flash movie, and saves and loads that project as compressed protobuf data.
 * FlashVariables holds six values and, depending on its id, writes either the id alone or four
 * text values as variable lines or action variables. ProjectDocument owns the settings records and
 * the image library; its many accessors only pass through to those records. Every output path
 * gathers the records' variables in a fixed order and ends with the image whose name is stored in
 * the target record. The image library is not part of the saved data, so Load gives the loaded
 * project the library of the instance it is called on.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using NCTSWFProducer;

/// <summary>Holds the variables that are passed into the generated button.</summary>
[global::ProtoBuf.ProtoContract()]
public sealed class FlashVariables : IComparable<FlashVariables>
{
    /// <summary>
    /// The ProtoMember numbers set the layout of saved project files, so changing or reusing a
    /// number stops older files from loading correctly.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2)]
    private bool enabled;
    [global::ProtoBuf.ProtoMember(1)]
    private string id = ResourceLookup.GetString(913048600);
    [global::ProtoBuf.ProtoMember(3)]
    private string caption = string.Empty;
    [global::ProtoBuf.ProtoMember(4)]
    private string description = string.Empty;
    [global::ProtoBuf.ProtoMember(5)]
    private string tooltip = string.Empty;
    [global::ProtoBuf.ProtoMember(6)]
    private string footer = string.Empty;

    /// <summary>Creates an empty set of variables.</summary>
    public FlashVariables()
    {
        // All values start empty and the flag starts false, so BuildVariableString and
        // ApplyVariables skip every empty text value.
        id = string.Empty;
        enabled = false;
        caption = string.Empty;
        description = string.Empty;
        tooltip = string.Empty;
        footer = string.Empty;
    }

    /// <summary>Creates a set of variables with the given values.</summary>
    public FlashVariables(string id, bool enabled, string caption, string description, string tooltip, string footer)
    {
        this.id = id;
        this.enabled = enabled;
        this.caption = caption;
        this.description = description;
        this.tooltip = tooltip;
        this.footer = footer;
    }

    /// <summary>Compares the values of this set with another one.</summary>
    /// <param name="other">The set to compare with this instance.</param>
    public int CompareTo(FlashVariables other)
    {
        // Fields are compared in a fixed order: id, enabled, caption, description, tooltip,
        // footer, and the first field that differs decides the result. For example, with equal ids
        // and enabled false here and true in other, false.CompareTo(true) returns -1. A null
        // other, or a null field here where other's differs, throws NullReferenceException.
        if (id != other.GetId())
        {
            return (id.CompareTo(other.GetId()));
        }
        if (enabled != other.GetEnabled())
        {
            return (enabled.CompareTo(other.GetEnabled()));
        }
        if (caption != other.GetCaption())
        {
            return (caption.CompareTo(other.GetCaption()));
        }
        if (description != other.GetDescription())
        {
            return (description.CompareTo(other.GetDescription()));
        }
        if (tooltip != other.GetTooltip())
        {
            return (tooltip.CompareTo(other.GetTooltip()));
        }
        if (footer != other.GetFooter())
        {
            return (footer.CompareTo(other.GetFooter()));
        }
        return (0);
    }

    public string GetId()
    {
        return id;
    }

    public bool GetEnabled()
    {
        return enabled;
    }

    public string GetCaption()
    {
        return caption;
    }

    public string GetDescription()
    {
        return description;
    }

    public string GetTooltip()
    {
        return tooltip;
    }

    public string GetFooter()
    {
        return footer;
    }

    public void SetId(string a)
    {
        id = a;
    }

    public void SetEnabled(bool a)
    {
        enabled = a;
    }

    public void SetCaption(string a)
    {
        caption = a;
    }

    public void SetDescription(string a)
    {
        description = a;
    }

    public void SetTooltip(string a)
    {
        tooltip = a;
    }

    public void SetFooter(string a)
    {
        footer = a;
    }

    /// <summary>Builds a text line for each variable that has a value.</summary>
    /// <param name="form">The format used for each variable line.</param>
    public string BuildVariableString(string form)
    {
        // When id differs from the looked-up value, only the id line is written and the four text
        // fields are ignored; otherwise the caption, description, tooltip and footer lines follow
        // in that order. The enabled flag is never written.
        string cLine = string.Empty;
        if (id != ResourceLookup.GetString(913053258))
        {
            cLine += FormatVariable(form, ResourceLookup.GetString(913048597), id);
        }
        else
        {
            cLine += FormatVariable(form, ResourceLookup.GetString(913048582), caption);
            cLine += FormatVariable(form, ResourceLookup.GetString(913048621), description);
            cLine += FormatVariable(form, ResourceLookup.GetString(913049032), tooltip);
            cLine += FormatVariable(form, ResourceLookup.GetString(913049077), footer);
        }
        return cLine;
    }

    /// <summary>
    /// Formats a single variable line.
    /// </summary>
    /// <param name="form">This is the format of the line.</param>
    /// <param name="a">This is the name of the variable.</param>
    /// <param name="b">This is the value that is to be placed within the string.</param>
    /// <returns>The formatted line, or an empty string when the value is empty.</returns>
    private string FormatVariable(string form, string a, string b)
    {
        string cLine = string.Empty;

        // The name becomes {0} and the value {1} of form; with an illustrative form "{0}={1};",
        // name N and value "abc" give "N=abc;". An empty value yields no line at all.
        if (b != string.Empty)
        {
            cLine = string.Format(form, a, b);
        }

        return cLine;
    }

    /// <summary>Sets the variables in an SWFAction object.</summary>
    /// <param name="a">The action that receives the variables.</param>
    public SWFAction ApplyVariables(SWFAction a)
    {
        // Uses the same branch as BuildVariableString, so text output and movie output carry the
        // same set of variables.
        if (id != ResourceLookup.GetString(913053258))
        {
            a = SetActionVariable(a, ResourceLookup.GetString(913048597), id);
        }
        else
        {
            a = SetActionVariable(a, ResourceLookup.GetString(913048582), caption);
            a = SetActionVariable(a, ResourceLookup.GetString(913048621), description);
            a = SetActionVariable(a, ResourceLookup.GetString(913049032), tooltip);
            a = SetActionVariable(a, ResourceLookup.GetString(913049077), footer);
        }
        return a;
    }

    /// <summary>
    /// Sets a single variable in an SWFAction object.
    /// </summary>
    /// <param name="a">The action that is to be returned with the variable added.</param>
    /// <param name="b">This is the name of the variable.</param>
    /// <param name="c">This is the string value that is to be placed within a.</param>
    /// <returns>The action with the variable set when the value is not empty.</returns>
    private SWFAction SetActionVariable(SWFAction a, string b, string c)
    {
        // Empty values are not set, and the same action instance is returned so callers can chain
        // the calls.
        if (c != string.Empty)
        {
            a.SetVariable(b, c);
        }
        return (a);
    }
}

/// <summary>Holds all settings of a button project and saves, loads and exports it.</summary>
[global::ProtoBuf.ProtoContract()]
public sealed class ProjectDocument : IComparable<ProjectDocument>
{
    /// <summary>
    /// modified has no ProtoMember 0 slot; numbers 1 to 13 are all used by this class's saved
    /// fields.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11)]
    private bool modified;
    [global::ProtoBuf.ProtoMember(1)]
    private FlagSet flags = new FlagSet();
    [global::ProtoBuf.ProtoMember(2)]
    private FlashVariables variables = new FlashVariables();
    [global::ProtoBuf.ProtoMember(3)]
    private SwfProfileRecord texts = new SwfProfileRecord();
    [global::ProtoBuf.ProtoMember(4)]
    private SwfSettingsRecord captions = new SwfSettingsRecord();
    [global::ProtoBuf.ProtoMember(5)]
    private OptionSet options = new OptionSet();
    [global::ProtoBuf.ProtoMember(6)]
    private ButtonRecord urls = new ButtonRecord();
    [global::ProtoBuf.ProtoMember(7)]
    private OptionsRecord toggles = new OptionsRecord();
    [global::ProtoBuf.ProtoMember(8)]
    private ValueRecord target = new ValueRecord();
    [global::ProtoBuf.ProtoMember(9)]
    private ContactRecord paths = new ContactRecord();
    [global::ProtoBuf.ProtoMember(10)]
    private NumberSet numbers = new NumberSet();
    [global::ProtoBuf.ProtoMember(12)]
    private string filePath = string.Empty;
    /// <summary>
    /// Set to the local time when the object is built, and saved with the project.
    /// </summary>
    [global::ProtoBuf.ProtoMember(13)]
    private DateTime createdAt = DateTime.Now;
    /// <summary>
    /// No ProtoMember, so the library is never written by Save; Load copies the calling instance's
    /// library reference into the loaded project.
    /// </summary>
    private ImageLibrary images = new ImageLibrary();

    /// <summary>Creates an empty project.</summary>
    public ProjectDocument()
    {
        // Replaces every record with a fresh one and clears modified; filePath and createdAt keep
        // their field initializers.
        flags = new FlagSet();
        variables = new FlashVariables();
        texts = new SwfProfileRecord();
        captions = new SwfSettingsRecord();
        options = new OptionSet();
        urls = new ButtonRecord();
        toggles = new OptionsRecord();
        paths = new ContactRecord();
        numbers = new NumberSet();
        target = new ValueRecord();
        modified = false;
        images = new ImageLibrary();
    }

    /// <summary>Creates a project from the given parts.</summary>
    public ProjectDocument(FlagSet flags, FlashVariables variables, SwfProfileRecord texts, SwfSettingsRecord captions, OptionSet options, ButtonRecord urls, OptionsRecord toggles, ValueRecord target, ContactRecord paths, NumberSet numbers, ImageLibrary images)
    {
        // The given objects are stored by reference, not copied, so later changes through the
        // caller's references show up here. Null parts are stored as given, and the accessors that
        // pass through to them dereference them.
        this.flags = flags;
        this.variables = variables;
        this.texts = texts;
        this.captions = captions;
        this.options = options;
        this.urls = urls;
        this.toggles = toggles;
        this.paths = paths;
        this.numbers = numbers;
        this.target = target;
        this.modified = false;
        this.images = images;
    }

    /// <summary>Compares the parts of this project with those of another one.</summary>
    /// <param name="other">The project to compare with this instance.</param>
    public int CompareTo(ProjectDocument other)
    {
        // Parts are checked in order flags, variables, texts, captions, options, urls, toggles; a
        // part is skipped only when both projects hold the very same object. The first pair of
        // distinct objects returns its own CompareTo result. Target, paths, numbers, images,
        // filePath, createdAt and modified are not compared.
        if (!ReferenceEquals(flags, other.GetFlags()))
        {
            return (flags.CompareTo(other.GetFlags()));
        }
        if (!ReferenceEquals(variables, other.GetVariables()))
        {
            return (variables.CompareTo(other.GetVariables()));
        }
        if (!ReferenceEquals(texts, other.GetTexts()))
        {
            return (texts.CompareTo(other.GetTexts()));
        }
        if (!ReferenceEquals(captions, other.GetCaptions()))
        {
            return (captions.CompareTo(other.GetCaptions()));
        }
        if (!ReferenceEquals(options, other.GetOptions()))
        {
            return (options.CompareTo(other.GetOptions()));
        }
        if (!ReferenceEquals(urls, other.GetUrls()))
        {
            return (urls.CompareTo(other.GetUrls()));
        }
        if (!ReferenceEquals(toggles, other.GetToggles()))
        {
            return (toggles.CompareTo(other.GetToggles()));
        }
        return (0);
    }

    public FlagSet GetFlags()
    {
        return flags;
    }

    public FlashVariables GetVariables()
    {
        return variables;
    }

    public SwfProfileRecord GetTexts()
    {
        return texts;
    }

    public SwfSettingsRecord GetCaptions()
    {
        return captions;
    }

    public OptionSet GetOptions()
    {
        return options;
    }

    public ButtonRecord GetUrls()
    {
        return urls;
    }

    public OptionsRecord GetToggles()
    {
        return toggles;
    }

    public ValueRecord GetTarget()
    {
        return target;
    }

    public ContactRecord GetPaths()
    {
        return paths;
    }

    public NumberSet GetNumbers()
    {
        return numbers;
    }

    public ImageLibrary GetImages()
    {
        return images;
    }

    public bool GetModified()
    {
        return modified;
    }

    public void SetFlags(FlagSet a)
    {
        flags = a;
    }

    public void SetVariables(FlashVariables a)
    {
        variables = a;
    }

    public void SetTexts(SwfProfileRecord a)
    {
        texts = a;
    }

    public void SetCaptions(SwfSettingsRecord a)
    {
        captions = a;
    }

    public void SetOptions(OptionSet a)
    {
        options = a;
    }

    public void SetUrls(ButtonRecord a)
    {
        urls = a;
    }

    public void SetToggles(OptionsRecord a)
    {
        toggles = a;
    }

    public void SetTarget(ValueRecord a)
    {
        target = a;
    }

    public void SetPaths(ContactRecord a)
    {
        paths = a;
    }

    public void SetNumbers(NumberSet a)
    {
        numbers = a;
    }

    public void SetImages(ImageLibrary a)
    {
        images = a;
    }

    public void SetModified(bool a)
    {
        modified = a;
    }

    /// <summary>
    /// The pass-through setters below change the shared records directly and never set modified;
    /// only SetModified, Save and the constructors change that flag.
    /// </summary>
    public bool GetCart()
    {
        return flags.GetCart();
    }

    public bool GetSubscription()
    {
        return flags.GetSubscription();
    }

    public bool GetDonation()
    {
        return flags.GetDonation();
    }

    public bool GetBuyNow()
    {
        return flags.GetBuyNow();
    }

    public void SetCart(bool a)
    {
        flags.SetCart(a);
    }

    public void SetSubscription(bool a)
    {
        flags.SetSubscription(a);
    }

    public void SetDonation(bool a)
    {
        flags.SetDonation(a);
    }

    public void SetBuyNow(bool a)
    {
        flags.SetBuyNow(a);
    }

    public string GetVariableId()
    {
        return variables.GetId();
    }

    public bool GetVariableEnabled()
    {
        return variables.GetEnabled();
    }

    public string GetVariableCaption()
    {
        return variables.GetCaption();
    }

    public string GetVariableDescription()
    {
        return variables.GetDescription();
    }

    public string GetVariableTooltip()
    {
        return variables.GetTooltip();
    }

    public string GetVariableFooter()
    {
        return variables.GetFooter();
    }

    public void SetVariableId(string a)
    {
        variables.SetId(a);
    }

    public void SetVariableEnabled(bool a)
    {
        variables.SetEnabled(a);
    }

    public void SetVariableCaption(string a)
    {
        variables.SetCaption(a);
    }

    public void SetVariableDescription(string a)
    {
        variables.SetDescription(a);
    }

    public void SetVariableTooltip(string a)
    {
        variables.SetTooltip(a);
    }

    public void SetVariableFooter(string a)
    {
        variables.SetFooter(a);
    }

    /// <summary>
    /// Item, shipping, currency, tax, note and amount values are held by texts, while business and
    /// email are held by paths.
    /// </summary>
    public string GetItemName()
    {
        return texts.GetName();
    }

    public string GetItemNumber()
    {
        return texts.GetItemNumber();
    }

    public string GetShipping()
    {
        return texts.GetShipping();
    }

    public bool GetNoShipping()
    {
        return texts.GetNoShipping();
    }

    public string GetBusiness()
    {
        return paths.GetBusiness();
    }

    public string GetEmail()
    {
        return paths.GetEmail();
    }

    public string GetCurrencyCode()
    {
        return texts.GetCurrencyCode();
    }

    public string GetTax()
    {
        return texts.GetTax();
    }

    public bool GetNoNote()
    {
        return texts.GetNoNote();
    }

    public string GetAmount()
    {
        return texts.GetAmount();
    }

    /// <summary>Returns the path of the file the project was saved to.</summary>
    public string GetFilePath()
    {
        return filePath;
    }

    /// <summary>Returns the time the project was created.</summary>
    public DateTime GetCreatedAt()
    {
        return createdAt;
    }

    public void SetItemName(string a)
    {
        texts.SetName(a);
    }

    public void SetItemNumber(string a)
    {
        texts.SetItemNumber(a);
    }

    public void SetShipping(string a)
    {
        texts.SetShipping(a);
    }

    public void SetNoShipping(bool a)
    {
        texts.SetNoShipping(a);
    }

    public void SetBusiness(string a)
    {
        paths.SetBusiness(a);
    }

    public void SetEmail(string a)
    {
        paths.SetEmail(a);
    }

    public void SetCurrencyCode(string a)
    {
        texts.SetCurrencyCode(a);
    }

    public void SetTax(string a)
    {
        texts.SetTax(a);
    }

    public void SetNoNote(bool a)
    {
        texts.SetNoNote(a);
    }

    public void SetAmount(string a)
    {
        texts.SetAmount(a);
    }

    /// <summary>
    /// Name, address and billing page values are all held by the captions record.
    /// </summary>
    public string GetFirstName()
    {
        return captions.GetFirstName();
    }

    public string GetLastName()
    {
        return captions.GetLastName();
    }

    public bool GetBillingLandingPage()
    {
        return captions.GetBillingLandingPage();
    }

    public string GetAddress()
    {
        return captions.GetAddress();
    }

    public string GetCity()
    {
        return captions.GetCity();
    }

    public string GetZip()
    {
        return captions.GetZip();
    }

    public string GetCountry()
    {
        return captions.GetCountry();
    }

    public void SetFirstName(string a)
    {
        captions.SetFirstName(a);
    }

    public void SetLastName(string a)
    {
        captions.SetLastName(a);
    }

    public void SetBillingLandingPage(bool a)
    {
        captions.SetBillingLandingPage(a);
    }

    public void SetAddress(string a)
    {
        captions.SetAddress(a);
    }

    public void SetCity(string a)
    {
        captions.SetCity(a);
    }

    public void SetZip(string a)
    {
        captions.SetZip(a);
    }

    public void SetCountry(string a)
    {
        captions.SetCountry(a);
    }

    /// <summary>
    /// Recurring, reattempt, modify, times, amount, count and unit are held by options, but the
    /// trial count is held by numbers.
    /// </summary>
    public bool GetRecurring()
    {
        return options.GetRecurring();
    }

    public bool GetReattempt()
    {
        return options.GetReattempt();
    }

    public bool GetModify()
    {
        return options.GetModify();
    }

    public int GetTrials()
    {
        return numbers.GetTrials();
    }

    public int GetRecurringTimes()
    {
        return options.GetTimes();
    }

    public double GetSubscriptionAmount()
    {
        return options.GetAmount();
    }

    public int GetSubscriptionCount()
    {
        return options.GetCount();
    }

    public char GetSubscriptionUnit()
    {
        return options.GetUnit();
    }

    public void SetRecurring(bool a)
    {
        options.SetRecurring(a);
    }

    public void SetReattempt(bool a)
    {
        options.SetReattempt(a);
    }

    public void SetModify(bool a)
    {
        options.SetModify(a);
    }

    public void SetTrials(int a)
    {
        numbers.SetTrials(a);
    }

    public void SetRecurringTimes(int a)
    {
        options.SetTimes(a);
    }

    public void SetSubscriptionAmount(double a)
    {
        options.SetAmount(a);
    }

    public void SetSubscriptionCount(int a)
    {
        options.SetCount(a);
    }

    public void SetSubscriptionUnit(char a)
    {
        options.SetUnit(a);
    }

    /// <summary>
    /// Both trial periods are held by numbers, each as amount, count and unit.
    /// </summary>
    public double GetFirstTrialAmount()
    {
        return numbers.GetFirstAmount();
    }

    public int GetFirstTrialCount()
    {
        return numbers.GetFirstCount();
    }

    public char GetFirstTrialUnit()
    {
        return numbers.GetFirstUnit();
    }

    public double GetSecondTrialAmount()
    {
        return numbers.GetSecondAmount();
    }

    public int GetSecondTrialCount()
    {
        return numbers.GetSecondCount();
    }

    public char GetSecondTrialUnit()
    {
        return numbers.GetSecondUnit();
    }

    public void SetFirstTrialAmount(double a)
    {
        numbers.SetFirstAmount(a);
    }

    public void SetFirstTrialCount(int a)
    {
        numbers.SetFirstCount(a);
    }

    public void SetFirstTrialUnit(char a)
    {
        numbers.SetFirstUnit(a);
    }

    public void SetSecondTrialAmount(double a)
    {
        numbers.SetSecondAmount(a);
    }

    public void SetSecondTrialCount(int a)
    {
        numbers.SetSecondCount(a);
    }

    public void SetSecondTrialUnit(char a)
    {
        numbers.SetSecondUnit(a);
    }

    /// <summary>
    /// Return and cancel addresses and the return method are held by urls.
    /// </summary>
    public string GetReturnUrl()
    {
        return urls.GetReturnUrl();
    }

    public string GetCancelUrl()
    {
        return urls.GetCancelUrl();
    }

    public int GetReturnMethod()
    {
        return urls.GetReturnMethod();
    }

    public void SetReturnUrl(string a)
    {
        urls.SetReturnUrl(a);
    }

    public void SetCancelUrl(string a)
    {
        urls.SetCancelUrl(a);
    }

    public void SetReturnMethod(int a)
    {
        urls.SetReturnMethod(a);
    }

    /// <summary>
    /// The three toggles are held by the toggles record.
    /// </summary>
    public bool GetUndefinedQuantity()
    {
        return toggles.GetUndefinedQuantity();
    }

    public bool GetAddressOverride()
    {
        return toggles.GetAddressOverride();
    }

    public bool GetManageUsers()
    {
        return toggles.GetManageUsers();
    }

    public void SetUndefinedQuantity(bool a)
    {
        toggles.SetUndefinedQuantity(a);
    }

    public void SetAddressOverride(bool a)
    {
        toggles.SetAddressOverride(a);
    }

    public void SetManageUsers(bool a)
    {
        toggles.SetManageUsers(a);
    }

    /// <summary>Returns the name of the selected button image.</summary>
    public string GetTargetName()
    {
        // This name is the key passed to the image library when the output image is looked up.
        return target.GetValue();
    }

    /// <summary>Sets the name of the selected button image.</summary>
    public void SetTargetName(string a)
    {
        target.SetValue(a);
    }

    /// <summary>Sets the path of the file the project was saved to.</summary>
    public void SetFilePath(string a)
    {
        filePath = a;
    }

    /// <summary>Returns the image with the given name.</summary>
    public ImageItem GetImage(string a)
    {
        // Returns null when no image has that name; BuildSwfText, BuildHtmlText and ExportMovie
        // call members on the result directly, so the target name must match a stored image.
        return images.FindItem(a);
    }

    /// <summary>Returns the header, line format, image format and footer for the given kind of output.</summary>
    private void GetFormatParts(string kind, ref string header, ref string lineFormat, ref string imageFormat, ref string footer)
    {
        // kind is matched against five looked-up names in turn. When none matches, all four ref
        // values stay as the caller passed them, which is empty in both callers, so every line
        // format call then yields an empty string.
        if (kind == ResourceLookup.GetString(913052668))
        {
            header = ResourceLookup.GetString(913049595);
            lineFormat = ResourceLookup.GetString(913049510);
            imageFormat = ResourceLookup.GetString(913049451);
            footer = ResourceLookup.GetString(913049846);
        }
        else if (kind == ResourceLookup.GetString(913052663))
        {
            header = ResourceLookup.GetString(913049829);
            lineFormat = ResourceLookup.GetString(913049665);
            imageFormat = ResourceLookup.GetString(913049609);
            footer = ResourceLookup.GetString(913050007);
        }
        else if (kind == ResourceLookup.GetString(913052643))
        {
            // From this kind on no image format is given, so the image part adds whatever
            // BuildImageString returns for an empty format.
            header = ResourceLookup.GetString(913050044);
            lineFormat = ResourceLookup.GetString(913050338);
            imageFormat = string.Empty;
            footer = ResourceLookup.GetString(913050243);
        }
        else if (kind == ResourceLookup.GetString(913049561))
        {
            // This kind supplies only a line format with no header or footer; BuildQueryString
            // uses it to get the bare variable list.
            header = string.Empty;
            lineFormat = ResourceLookup.GetString(913050219);
            imageFormat = string.Empty;
            footer = string.Empty;
        }
        else if (kind == ResourceLookup.GetString(913049545))
        {
            header = ResourceLookup.GetString(913050138);
            lineFormat = ResourceLookup.GetString(913050167);
            imageFormat = string.Empty;
            footer = string.Empty;
        }
    }

    /// <summary>Builds the text of all button values for the given kind of output.</summary>
    public string BuildSwfText(string kind)
    {
        // Output order is header, flags, texts, captions, urls, toggles, paths, variables, one
        // fixed pair, the subscription parts, the image, then footer; reordering these calls
        // changes the produced text.
        string text = string.Empty;
        string header = string.Empty;
        string lineFormat = string.Empty;
        string imageFormat = string.Empty;
        string footer = string.Empty;
        GetFormatParts(kind, ref header, ref lineFormat, ref imageFormat, ref footer);
        text = header;
        text += flags.BuildVariableString(lineFormat);
        text += texts.ToScriptVariables(lineFormat);
        text += captions.ToScriptVariables(lineFormat);
        text += urls.BuildVariableString(lineFormat);
        text += toggles.BuildVariableString(lineFormat);
        text += paths.BuildVariableString(lineFormat);
        text += variables.BuildVariableString(lineFormat);
        // This name and value pair is written whatever the project holds; ExportMovie sets the
        // same pair in its unencrypted branch.
        text += string.Format(lineFormat, ResourceLookup.GetString(913050150), ResourceLookup.GetString(913050591));
        // Options and numbers are written only for subscription projects, so their values are left
        // out otherwise even when set.
        if (flags.GetSubscription())
        {
            text += options.BuildVariableString(lineFormat);
            text += numbers.BuildVariableString(lineFormat);
        }
        // The image comes last among the values, formatted with the image format of the chosen
        // kind.
        ImageItem image = GetImage(target.GetValue());
        text += image.BuildImageString(imageFormat);
        text += footer;
        return text;
    }

    /// <summary>Builds the query text of the button with the given certificate ID appended.</summary>
    private string BuildQueryString(string certificateId)
    {
        // The query reuses BuildSwfText with the bare-line kind and then appends the certificate
        // ID between two fixed strings. A zip line follows only when the cart flag is set and the
        // zip is not empty.
        string query = BuildSwfText(ResourceLookup.GetString(913049561));
        query = query + ResourceLookup.GetString(913050621) + certificateId + ResourceLookup.GetString(913050604);
        if (GetCart() && GetZip() != string.Empty)
        {
            query = query + ResourceLookup.GetString(913050596) + GetZip();
        }
        return query;
    }

    /// <summary>Builds the text of a button whose values are passed in encrypted form.</summary>
    public string BuildHtmlText(string kind, string keyFile, string password, string certificateId, string certificateFile)
    {
        // Key and certificate are loaded first, because Encrypt below depends on them.
        ImageHasher hasher = new ImageHasher();
        hasher.LoadKey(keyFile, password);
        hasher.LoadCertificate(certificateFile);
        string header = string.Empty;
        string lineFormat = string.Empty;
        string imageFormat = string.Empty;
        string footer = string.Empty;
        GetFormatParts(kind, ref header, ref lineFormat, ref imageFormat, ref footer);
        // Only a fixed pair, the image and the encrypted query appear in this output; the plain
        // project values reach it only inside the encrypted query.
        string text = header + string.Format(lineFormat, ResourceLookup.GetString(913048773), ResourceLookup.GetString(913050504));
        ImageItem image = GetImage(target.GetValue());
        return text + image.BuildImageString(imageFormat)
            + string.Format(lineFormat, ResourceLookup.GetString(913050552), hasher.Encrypt(BuildQueryString(certificateId)))
            + footer;
    }

    /// <summary>Loads a project from a compressed file and gives it this project's images.</summary>
    /// <param name="fileName">The file to load.</param>
    public ProjectDocument Load(string fileName)
    {
        // The new document is only a placeholder and is replaced by the deserialized one. Data is
        // read through a Deflate stream, so the file must have been written compressed, as Save
        // does.
        ProjectDocument document = new ProjectDocument();
        using (Stream stream = File.Open(fileName, FileMode.Open))
        using (DeflateStream deflate = new DeflateStream(stream, CompressionMode.Decompress))
        {
            document = global::ProtoBuf.Serializer.Deserialize<ProjectDocument>(deflate);
        }
        // Images are not saved, so the loaded project shares this instance's library reference.
        document.SetImages(images);
        return document;
    }

    /// <summary>Saves a project to a compressed file.</summary>
    /// <param name="fileName">The file to write.</param>
    /// <param name="document">The project to save.</param>
    public void Save(string fileName, ProjectDocument document)
    {
        // The path and the cleared flag are set before serializing, so both are stored in the file
        // and a file written here loads as unmodified. They stay set on the object even if writing
        // then fails.
        document.SetFilePath(fileName);
        document.SetModified(false);
        // FileMode.Create overwrites an existing file. The inner Deflate stream is disposed first,
        // which writes its remaining compressed data before the file is closed.
        using (Stream stream = File.Open(fileName, FileMode.Create))
        using (DeflateStream deflate = new DeflateStream(stream, CompressionMode.Compress))
        {
            global::ProtoBuf.Serializer.Serialize<ProjectDocument>(deflate, document);
        }
    }

    /// <summary>Exports the button as a Flash movie.</summary>
    public void ExportMovie(string fileName, bool openUrl, Color background, bool encrypted, string keyFile, string password, string certificateFile, string certificateId)
    {
        SWFAction action;
        ImageHasher hasher;
        // The movie takes the width and height of the selected image; the target name must match a
        // stored image or this line throws.
        Image picture = images.FindItem(target.GetValue()).GetImage();
        SWFMovie movie = new SWFMovie(picture.Width, picture.Height, 1d, background);
        movie.Register(ResourceLookup.GetString(913050536), ResourceLookup.GetString(913050456));
        SWFFrame frame = new SWFFrame(movie);
        action = new SWFAction((EActionCondition)7);
        SWFImage image = new SWFImage(0d, 0d, images.FindItem(target.GetValue()).GetBitmap());
        // When no URL is to be opened, these two strings are pushed before any variables are set
        // on the action.
        if (!openUrl)
        {
            action.PushString(ResourceLookup.GetString(913050443));
            action.PushString(ResourceLookup.GetString(913050471));
        }
        // Unencrypted, each record sets its own variables; the order here differs from
        // BuildSwfText, with urls before texts. Subscription parts are added only for subscription
        // projects, a zip variable only for cart projects with a zip, and the fixed pair last.
        if (!encrypted)
        {
            action = flags.ApplyVariables(action);
            action = urls.ApplyVariables(action);
            action = variables.ApplyVariables(action);
            action = toggles.ApplyVariables(action);
            action = texts.ApplyVariables(action);
            action = captions.ApplyVariables(action);
            action = paths.ApplyVariables(action);
            if (GetSubscription())
            {
                action = options.ApplyVariables(action);
                action = numbers.ApplyVariables(action);
            }
            if (GetCart() && GetZip() != string.Empty)
            {
                action.SetVariable(ResourceLookup.GetString(913050388), GetZip());
            }
            action.SetVariable(ResourceLookup.GetString(913050150), ResourceLookup.GetString(913050591));
        }
        else
        {
            // Encrypted, the action gets only a fixed pair and the encrypted query from
            // BuildQueryString, as in BuildHtmlText, so plain values are not stored in the movie.
            hasher = new ImageHasher();
            hasher.LoadKey(keyFile, password);
            hasher.LoadCertificate(certificateFile);
            action.SetVariable(ResourceLookup.GetString(913048773), ResourceLookup.GetString(913050504));
            action.SetVariable(ResourceLookup.GetString(913050552), hasher.Encrypt(BuildQueryString(certificateId)));
        }
        // With openUrl a variable is created and GotoURL is given that variable's name; otherwise
        // two single actions are added instead.
        if (openUrl)
        {
            action.CreateVariable(ResourceLookup.GetString(913050375), ResourceLookup.GetString(913050138));
            action.GotoURL(ResourceLookup.GetString(913050375), 2);
        }
        else
        {
            action.SingleAction(154);
            action.SingleAction(2);
        }
        // The action must be complete before it is attached; the image then goes into the frame
        // and the frame into the movie before CreateMovie writes the file.
        image.AddAction(action);
        frame.AddObject(image, 1);
        movie.AddFrame(frame);
        movie.CreateMovie(fileName);
    }
}

/// <summary>Holds the images that can be used for a button.</summary>
public sealed class ImageLibrary
{
    /// <summary>List of image objects.</summary>
    private List<ImageItem> items = new List<ImageItem>();

    public ImageLibrary()
    {
    }

    /// <summary>Adds an image.</summary>
    /// <param name="a">image name.</param>
    /// <param name="b">image.</param>
    /// <param name="c">flag stored with the image.</param>
    public void Add(string a, Image b, bool c)
    {
        // Names are not checked for duplicates, and FindItem returns the first match, so a later
        // image with the same name is never found. Note the ImageItem constructor takes the image
        // first and the name second.
        items.Add(new ImageItem(b, a, c));
    }

    /// <summary>Returns all stored images.</summary>
    public List<ImageItem> GetItems()
    {
        // Returns the live list, so changes made by the caller change the library.
        return items;
    }

    /// <summary>Returns the image with the given name.</summary>
    /// <param name="a">The name of the image that is being looked for.</param>
    /// <returns>The image, or null when no image has that name.</returns>
    public ImageItem FindItem(string a)
    {
        // Linear search with the string equality operator, which is ordinal and case-sensitive;
        // the first match in insertion order wins.
        for (int i = 0; i < items.Count; i++)
        {
            if (items[i].GetName() == a)
            {
                return items[i];
            }
        }
        return null;
    }

    /// <summary>Returns the name of the image at the given position.</summary>
    /// <param name="a">The position of the image.</param>
    public string GetItemName(int a)
    {
        // An index outside 0 to GetCount() - 1 throws ArgumentOutOfRangeException from the list
        // indexer.
        return items[a].GetName();
    }

    /// <summary>Returns how many images are stored.</summary>
    public int GetCount()
    {
        return items.Count;
    }
}
