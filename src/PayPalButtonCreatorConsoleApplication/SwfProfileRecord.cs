using System;
using NCTSWFProducer;

/// <summary>Holds the item of the button: name, number, shipping, currency, tax, note and amount.</summary>
[global::ProtoBuf.ProtoContract()]
public sealed class SwfProfileRecord : IComparable<SwfProfileRecord>
{
    [global::ProtoBuf.ProtoMember(1)]
    private string name = string.Empty;
    [global::ProtoBuf.ProtoMember(2)]
    private string title = string.Empty;
    [global::ProtoBuf.ProtoMember(3)]
    private string code = string.Empty;
    [global::ProtoBuf.ProtoMember(4)]
    private bool isEnabled;
    [global::ProtoBuf.ProtoMember(5)]
    private string format = string.Empty;
    [global::ProtoBuf.ProtoMember(6)]
    private string suffix = string.Empty;
    [global::ProtoBuf.ProtoMember(7)]
    private bool isLocked;
    [global::ProtoBuf.ProtoMember(8)]
    private string note = string.Empty;

    /// <summary>Creates an empty item priced in US dollars.</summary>
    public SwfProfileRecord()
    {
        format = ResourceLookup.GetString(913054240);
    }

    /// <summary>Creates an item with the given values.</summary>
    public SwfProfileRecord(string name, string title, string code, bool isEnabled, string format, string suffix, bool isLocked, string note)
    {
        this.name = name;
        this.title = title;
        this.code = code;
        this.isEnabled = isEnabled;
        this.format = format;
        this.suffix = suffix;
        this.isLocked = isLocked;
        this.note = note;
    }

    /// <summary>Compares the values of this item with another one.</summary>
    /// <param name="other">The item to compare with this instance.</param>
    public int CompareTo(SwfProfileRecord other)
    {
        if (name != other.GetName())
        {
            return (name.CompareTo(other.GetName()));
        }
        if (title != other.GetTitle())
        {
            return (title.CompareTo(other.GetTitle()));
        }
        if (code != other.GetCode())
        {
            return (code.CompareTo(other.GetCode()));
        }
        if (isEnabled != other.GetIsEnabled())
        {
            return (isEnabled.CompareTo(other.GetIsEnabled()));
        }
        if (format != other.GetFormat())
        {
            return (format.CompareTo(other.GetFormat()));
        }
        if (suffix != other.GetSuffix())
        {
            return (suffix.CompareTo(other.GetSuffix()));
        }
        if (isLocked != other.GetIsLocked())
        {
            return (isLocked.CompareTo(other.GetIsLocked()));
        }
        if (note != other.GetNote())
        {
            return (note.CompareTo(other.GetNote()));
        }
        return (0);
    }

    public string GetName()
    {
        return name;
    }

    public string GetTitle()
    {
        return title;
    }

    public string GetCode()
    {
        return code;
    }

    public bool GetIsEnabled()
    {
        return isEnabled;
    }

    public string GetFormat()
    {
        return format;
    }

    public string GetSuffix()
    {
        return suffix;
    }

    public bool GetIsLocked()
    {
        return isLocked;
    }

    public string GetNote()
    {
        return note;
    }

    public void SetName(string a)
    {
        name = a;
    }

    public void SetTitle(string a)
    {
        title = a;
    }

    public void SetCode(string a)
    {
        code = a;
    }

    public void SetIsEnabled(bool a)
    {
        isEnabled = a;
    }

    public void SetFormat(string a)
    {
        format = a;
    }

    public void SetSuffix(string a)
    {
        suffix = a;
    }

    public void SetIsLocked(bool a)
    {
        isLocked = a;
    }

    public void SetNote(string a)
    {
        note = a;
    }

    /// <summary>Returns the names and values of the item's PayPal variables.</summary>
    private string[] Variables()
    {
        return new string[]
        {
            "item_name", name, "item_number", title, "shipping", code, "no_shipping", PayPalVariable.Text(isEnabled),
            "currency_code", format, "tax", suffix, "no_note", PayPalVariable.Text(isLocked), "amount", note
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
