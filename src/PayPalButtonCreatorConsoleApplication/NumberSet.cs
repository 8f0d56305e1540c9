using NCTSWFProducer;

/// <summary>Holds the trial periods of a subscription: how many, and the amount, count and unit of each.</summary>
[global::ProtoBuf.ProtoContract()]
public sealed class NumberSet
{
    /// <summary>
    /// The member numbers identify the fields in saved files and must stay as they are.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1)]
    private int trials;
    [global::ProtoBuf.ProtoMember(2)]
    private double firstAmount;
    [global::ProtoBuf.ProtoMember(3)]
    private int firstCount;
    /// <summary>
    /// A unit never set is '\0'.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4)]
    private char firstUnit;
    [global::ProtoBuf.ProtoMember(5)]
    private double secondAmount;
    [global::ProtoBuf.ProtoMember(6)]
    private int secondCount;
    [global::ProtoBuf.ProtoMember(7)]
    private char secondUnit;

    /// <summary>Creates a set with no trial period.</summary>
    public NumberSet()
    {
    }

    /// <summary>Creates a set with the given trial periods.</summary>
    public NumberSet(int trials, double firstAmount, int firstCount, char firstUnit, double secondAmount, int secondCount, char secondUnit)
    {
        this.trials = trials;
        this.firstAmount = firstAmount;
        this.firstCount = firstCount;
        this.firstUnit = firstUnit;
        this.secondAmount = secondAmount;
        this.secondCount = secondCount;
        this.secondUnit = secondUnit;
    }

    public int GetTrials()
    {
        return trials;
    }

    public double GetFirstAmount()
    {
        return firstAmount;
    }

    public int GetFirstCount()
    {
        return firstCount;
    }

    public char GetFirstUnit()
    {
        return firstUnit;
    }

    public double GetSecondAmount()
    {
        return secondAmount;
    }

    public int GetSecondCount()
    {
        return secondCount;
    }

    public char GetSecondUnit()
    {
        return secondUnit;
    }

    public void SetTrials(int a)
    {
        trials = a;
    }

    public void SetFirstAmount(double a)
    {
        firstAmount = a;
    }

    public void SetFirstCount(int a)
    {
        firstCount = a;
    }

    public void SetFirstUnit(char a)
    {
        firstUnit = a;
    }

    public void SetSecondAmount(double a)
    {
        secondAmount = a;
    }

    public void SetSecondCount(int a)
    {
        secondCount = a;
    }

    public void SetSecondUnit(char a)
    {
        secondUnit = a;
    }

    /// <summary>Returns the names and values of the PayPal variables of the chosen trial periods; a free trial keeps its price, 0.00.</summary>
    private string[] Variables()
    {
        // Both periods are always formatted, but only the chosen ones are returned.
        string[] first = new string[] { "a1", PayPalVariable.Amount(firstAmount), "p1", PayPalVariable.Text(firstCount), "t1", PayPalVariable.Text(firstUnit) };
        string[] second = new string[] { "a2", PayPalVariable.Amount(secondAmount), "p2", PayPalVariable.Text(secondCount), "t2", PayPalVariable.Text(secondUnit) };
        // A trial count of 0 or less gives no variables. 1 gives a1, p1, t1 (six strings). 2 or
        // more gives both periods, twelve strings, and a count above 2 adds nothing further.
        if (trials >= 2)
        {
            string[] both = new string[first.Length + second.Length];
            first.CopyTo(both, 0);
            second.CopyTo(both, first.Length);
            return both;
        }
        return (trials >= 1 ? first : new string[0]);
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
