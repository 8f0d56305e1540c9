/// <summary>Holds the name of the chosen button image.</summary>
[global::ProtoBuf.ProtoContract()]
public sealed class ValueRecord
{
    /// <summary>
    /// This runs on every construction, deserialization included; a missing id throws
    /// ArgumentException.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1)]
    private string value = ResourceLookup.GetString(913053223);

    /// <summary>Creates a record holding the first button image.</summary>
    public ValueRecord()
    {
    }

    public string GetValue()
    {
        return value;
    }

    public void SetValue(string a)
    {
        value = a;
    }
}
