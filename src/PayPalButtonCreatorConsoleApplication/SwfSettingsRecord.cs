using System;
using NCTSWFProducer;

/// <summary>Holds the buyer's billing details that PayPal fills in for the buyer.</summary>
[global::ProtoBuf.ProtoContract()]
public sealed class SwfSettingsRecord : IComparable<SwfSettingsRecord>
{
    /// <summary>
    /// These numbers key the fields in saved data; keep each number with its field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1)]
    private string firstName = string.Empty;
    [global::ProtoBuf.ProtoMember(2)]
    private string lastName = string.Empty;
    [global::ProtoBuf.ProtoMember(3)]
    private bool billingLandingPage;
    [global::ProtoBuf.ProtoMember(4)]
    private string address = string.Empty;
    [global::ProtoBuf.ProtoMember(5)]
    private string city = string.Empty;
    [global::ProtoBuf.ProtoMember(6)]
    private string zip = string.Empty;
    [global::ProtoBuf.ProtoMember(7)]
    private string country = string.Empty;

    /// <summary>Creates empty billing details.</summary>
    public SwfSettingsRecord()
    {
    }

    /// <summary>Creates billing details with the given values.</summary>
    public SwfSettingsRecord(string firstName, string lastName, bool billingLandingPage, string address, string city, string zip, string country)
    {
        // Null arguments are kept and replace the empty-string defaults; see CompareTo for what a
        // null field does.
        this.firstName = firstName;
        this.lastName = lastName;
        this.billingLandingPage = billingLandingPage;
        this.address = address;
        this.city = city;
        this.zip = zip;
        this.country = country;
    }

    /// <summary>Compares the values of these details with other ones.</summary>
    /// <param name="other">The details to compare with this instance.</param>
    public int CompareTo(SwfSettingsRecord other)
    {
        // The first differing field decides, in declaration order. Strings are ordered by the
        // current culture and bools false before true. A null other, or a null field here when the
        // other's differs, throws NullReferenceException.
        if (firstName != other.GetFirstName())
        {
            return (firstName.CompareTo(other.GetFirstName()));
        }
        if (lastName != other.GetLastName())
        {
            return (lastName.CompareTo(other.GetLastName()));
        }
        if (billingLandingPage != other.GetBillingLandingPage())
        {
            return (billingLandingPage.CompareTo(other.GetBillingLandingPage()));
        }
        if (address != other.GetAddress())
        {
            return (address.CompareTo(other.GetAddress()));
        }
        if (city != other.GetCity())
        {
            return (city.CompareTo(other.GetCity()));
        }
        if (zip != other.GetZip())
        {
            return (zip.CompareTo(other.GetZip()));
        }
        if (country != other.GetCountry())
        {
            return (country.CompareTo(other.GetCountry()));
        }
        return (0);
    }

    public string GetFirstName()
    {
        return firstName;
    }

    public string GetLastName()
    {
        return lastName;
    }

    public bool GetBillingLandingPage()
    {
        return billingLandingPage;
    }

    public string GetAddress()
    {
        return address;
    }

    public string GetCity()
    {
        return city;
    }

    public string GetZip()
    {
        return zip;
    }

    public string GetCountry()
    {
        return country;
    }

    public void SetFirstName(string a)
    {
        firstName = a;
    }

    public void SetLastName(string a)
    {
        lastName = a;
    }

    public void SetBillingLandingPage(bool a)
    {
        billingLandingPage = a;
    }

    public void SetAddress(string a)
    {
        address = a;
    }

    public void SetCity(string a)
    {
        city = a;
    }

    public void SetZip(string a)
    {
        zip = a;
    }

    public void SetCountry(string a)
    {
        country = a;
    }

    /// <summary>Returns the names and values of the billing PayPal variables.</summary>
    private string[] Variables()
    {
        // landing_page gets the text billing only when the flag is set and an empty value
        // otherwise, unlike the other flags, which go through PayPalVariable.Text. Names and
        // values alternate, so add a variable as a pair.
        return new string[]
        {
            "first_name", firstName, "last_name", lastName, "landing_page", billingLandingPage ? "billing" : string.Empty,
            "address1", address, "city", city, "zip", zip, "country", country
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
