using System;
using NCTSWFProducer;

/// <summary>Holds the item of the button: name, number, shipping, currency, tax, note and amount.</summary>
[global::ProtoBuf.ProtoContract()]
public sealed class SwfProfileRecord : IComparable<SwfProfileRecord>
{
    /// <summary>
    /// These numbers key the fields in saved data; keep each number with its field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1)]
    private string name = string.Empty;
    [global::ProtoBuf.ProtoMember(2)]
    private string itemNumber = string.Empty;
    [global::ProtoBuf.ProtoMember(3)]
    private string shipping = string.Empty;
    [global::ProtoBuf.ProtoMember(4)]
    private bool noShipping;
    [global::ProtoBuf.ProtoMember(5)]
    private string currencyCode = string.Empty;
    [global::ProtoBuf.ProtoMember(6)]
    private string tax = string.Empty;
    [global::ProtoBuf.ProtoMember(7)]
    private bool noNote;
    [global::ProtoBuf.ProtoMember(8)]
    private string amount = string.Empty;

    /// <summary>Creates an empty item priced in US dollars.</summary>
    public SwfProfileRecord()
    {
        // The currency comes from the string table, so it is looked up on every construction,
        // deserialized records included. A missing id throws ArgumentException.
        currencyCode = ResourceLookup.GetString(913054240);
    }

    /// <summary>Creates an item with the given values.</summary>
    public SwfProfileRecord(string name, string itemNumber, string shipping, bool noShipping, string currencyCode, string tax, bool noNote, string amount)
    {
        // Null arguments are stored as given and replace the empty-string defaults.
        this.name = name;
        this.itemNumber = itemNumber;
        this.shipping = shipping;
        this.noShipping = noShipping;
        this.currencyCode = currencyCode;
        this.tax = tax;
        this.noNote = noNote;
        this.amount = amount;
    }

    /// <summary>Compares the values of this item with another one.</summary>
    /// <param name="other">The item to compare with this instance.</param>
    public int CompareTo(SwfProfileRecord other)
    {
        // != tests ordinal equality, but string.CompareTo orders by the current culture, so the
        // order of records can vary with the culture. A null field here throws when the other's
        // differs; a null on the other side sorts before this one.
        if (name != other.GetName())
        {
            return (name.CompareTo(other.GetName()));
        }
        if (itemNumber != other.GetItemNumber())
        {
            return (itemNumber.CompareTo(other.GetItemNumber()));
        }
        if (shipping != other.GetShipping())
        {
            return (shipping.CompareTo(other.GetShipping()));
        }
        if (noShipping != other.GetNoShipping())
        {
            return (noShipping.CompareTo(other.GetNoShipping()));
        }
        if (currencyCode != other.GetCurrencyCode())
        {
            return (currencyCode.CompareTo(other.GetCurrencyCode()));
        }
        if (tax != other.GetTax())
        {
            return (tax.CompareTo(other.GetTax()));
        }
        if (noNote != other.GetNoNote())
        {
            return (noNote.CompareTo(other.GetNoNote()));
        }
        if (amount != other.GetAmount())
        {
            return (amount.CompareTo(other.GetAmount()));
        }
        return (0);
    }

    public string GetName()
    {
        return name;
    }

    public string GetItemNumber()
    {
        return itemNumber;
    }

    public string GetShipping()
    {
        return shipping;
    }

    public bool GetNoShipping()
    {
        return noShipping;
    }

    public string GetCurrencyCode()
    {
        return currencyCode;
    }

    public string GetTax()
    {
        return tax;
    }

    public bool GetNoNote()
    {
        return noNote;
    }

    public string GetAmount()
    {
        return amount;
    }

    public void SetName(string a)
    {
        name = a;
    }

    public void SetItemNumber(string a)
    {
        itemNumber = a;
    }

    public void SetShipping(string a)
    {
        shipping = a;
    }

    public void SetNoShipping(bool a)
    {
        noShipping = a;
    }

    public void SetCurrencyCode(string a)
    {
        currencyCode = a;
    }

    public void SetTax(string a)
    {
        tax = a;
    }

    public void SetNoNote(bool a)
    {
        noNote = a;
    }

    public void SetAmount(string a)
    {
        amount = a;
    }

    /// <summary>Returns the names and values of the item's PayPal variables.</summary>
    private string[] Variables()
    {
        // String fields are sent as stored, unformatted. amount is text here, unlike OptionSet's
        // double, so it goes out exactly as stored. Only the two flags pass through
        // PayPalVariable.Text.
        return new string[]
        {
            "item_name", name, "item_number", itemNumber, "shipping", shipping, "no_shipping", PayPalVariable.Text(noShipping),
            "currency_code", currencyCode, "tax", tax, "no_note", PayPalVariable.Text(noNote), "amount", amount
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
