using NCTSWFProducer;

/// <summary>Holds the merchant's PayPal account and the buyer's e-mail and phone.</summary>
[global::ProtoBuf.ProtoContract()]
public sealed class ContactRecord
{
    /// <summary>
    /// The member numbers identify the fields in saved files and must stay as they are.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1)]
    private string business = string.Empty;
    [global::ProtoBuf.ProtoMember(2)]
    private string email = string.Empty;
    [global::ProtoBuf.ProtoMember(3)]
    private string phone = string.Empty;

    /// <summary>Creates an empty record.</summary>
    public ContactRecord()
    {
    }

    /// <summary>Creates a record with the given values.</summary>
    public ContactRecord(string business, string email, string phone)
    {
        this.business = business;
        this.email = email;
        this.phone = phone;
    }

    public string GetBusiness()
    {
        return business;
    }

    public string GetEmail()
    {
        return email;
    }

    public string GetPhone()
    {
        return phone;
    }

    public void SetBusiness(string a)
    {
        business = a;
    }

    public void SetEmail(string a)
    {
        email = a;
    }

    /// <summary>Returns the names and values of the contact PayPal variables.</summary>
    private string[] Variables()
    {
        // Names and values alternate. The phone is sent as night_phone_b.
        return new string[] { "business", business, "email", email, "night_phone_b", phone };
    }

    /// <summary>Builds a text line for each variable that has a value.</summary>
    /// <param name="form">The format used for each variable line.</param>
    public string BuildVariableString(string form)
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
