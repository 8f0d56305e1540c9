using System;
using NCTSWFProducer;

/// <summary>Holds the buyer's billing details that PayPal fills in for the buyer.</summary>
[global::ProtoBuf.ProtoContract()]
public sealed class SwfSettingsRecord : IComparable<SwfSettingsRecord>
{
    [global::ProtoBuf.ProtoMember(1)]
    private string key = string.Empty;
    [global::ProtoBuf.ProtoMember(2)]
    private string label = string.Empty;
    [global::ProtoBuf.ProtoMember(3)]
    private bool isRequired;
    [global::ProtoBuf.ProtoMember(4)]
    private string category = string.Empty;
    [global::ProtoBuf.ProtoMember(5)]
    private string region = string.Empty;
    [global::ProtoBuf.ProtoMember(6)]
    private string locale = string.Empty;
    [global::ProtoBuf.ProtoMember(7)]
    private string status = string.Empty;

    /// <summary>Creates empty billing details.</summary>
    public SwfSettingsRecord()
    {
    }

    /// <summary>Creates billing details with the given values.</summary>
    public SwfSettingsRecord(string key, string label, bool isRequired, string category, string region, string locale, string status)
    {
        this.key = key;
        this.label = label;
        this.isRequired = isRequired;
        this.category = category;
        this.region = region;
        this.locale = locale;
        this.status = status;
    }

    /// <summary>Compares the values of these details with other ones.</summary>
    /// <param name="other">The details to compare with this instance.</param>
    public int CompareTo(SwfSettingsRecord other)
    {
        if (key != other.GetKey())
        {
            return (key.CompareTo(other.GetKey()));
        }
        if (label != other.GetLabel())
        {
            return (label.CompareTo(other.GetLabel()));
        }
        if (isRequired != other.GetIsRequired())
        {
            return (isRequired.CompareTo(other.GetIsRequired()));
        }
        if (category != other.GetCategory())
        {
            return (category.CompareTo(other.GetCategory()));
        }
        if (region != other.GetRegion())
        {
            return (region.CompareTo(other.GetRegion()));
        }
        if (locale != other.GetLocale())
        {
            return (locale.CompareTo(other.GetLocale()));
        }
        if (status != other.GetStatus())
        {
            return (status.CompareTo(other.GetStatus()));
        }
        return (0);
    }

    public string GetKey()
    {
        return key;
    }

    public string GetLabel()
    {
        return label;
    }

    public bool GetIsRequired()
    {
        return isRequired;
    }

    public string GetCategory()
    {
        return category;
    }

    public string GetRegion()
    {
        return region;
    }

    public string GetLocale()
    {
        return locale;
    }

    public string GetStatus()
    {
        return status;
    }

    public void SetKey(string a)
    {
        key = a;
    }

    public void SetLabel(string a)
    {
        label = a;
    }

    public void SetIsRequired(bool a)
    {
        isRequired = a;
    }

    public void SetCategory(string a)
    {
        category = a;
    }

    public void SetRegion(string a)
    {
        region = a;
    }

    public void SetLocale(string a)
    {
        locale = a;
    }

    public void SetStatus(string a)
    {
        status = a;
    }

    /// <summary>Returns the names and values of the billing PayPal variables.</summary>
    private string[] Variables()
    {
        return new string[]
        {
            "first_name", key, "last_name", label, "landing_page", isRequired ? "billing" : string.Empty,
            "address1", category, "city", region, "zip", locale, "country", status
        };
    }

    /// <summary>Builds a text line for each variable that has a value.</summary>
    /// <param name="form">The format used for each variable line.</param>
    public string ToScriptVariables(string form)
    {
        return PayPalVariable.Format(form, Variables());
    }

    /// <summary>Sets the variables in an SWFAction object.</summary>
    /// <param name="a">The action that receives the variables.</param>
    public SWFAction ApplyVariables(SWFAction a)
    {
        return PayPalVariable.Set(a, Variables());
    }
}
