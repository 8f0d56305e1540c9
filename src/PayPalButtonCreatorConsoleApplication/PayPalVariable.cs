using System.Globalization;
using NCTSWFProducer;

/// <summary>Writes single PayPal variables for the records of a project, leaving out empty values.</summary>
internal static class PayPalVariable
{
    /// <summary>Returns "1" for a true flag and an empty string for a false one.</summary>
    public static string Text(bool value)
    {
        return (value ? "1" : string.Empty);
    }

    /// <summary>Returns the number, or an empty string for zero.</summary>
    public static string Text(int value)
    {
        return (value == 0 ? string.Empty : value.ToString(CultureInfo.InvariantCulture));
    }

    /// <summary>Returns the amount with two decimals, or an empty string for zero.</summary>
    public static string Text(double value)
    {
        return (value == 0d ? string.Empty : Amount(value));
    }

    /// <summary>Returns the amount with two decimals, zero included.</summary>
    public static string Amount(double value)
    {
        return value.ToString("0.00", CultureInfo.InvariantCulture);
    }

    /// <summary>Returns the character, or an empty string when none is set.</summary>
    public static string Text(char value)
    {
        return (value == '\0' ? string.Empty : value.ToString());
    }

    /// <summary>Formats a line for each variable that has a value.</summary>
    /// <param name="form">This is the format of the line.</param>
    /// <param name="variables">The names and values of the variables, one after the other.</param>
    public static string Format(string form, string[] variables)
    {
        string cLine = string.Empty;
        for (int i = 0; i < variables.Length; i += 2)
        {
            if (!string.IsNullOrEmpty(variables[i + 1]))
            {
                cLine += string.Format(form, variables[i], variables[i + 1]);
            }
        }
        return cLine;
    }

    /// <summary>Sets each variable that has a value in an SWFAction object.</summary>
    /// <param name="action">The action that is to be returned with the variables added.</param>
    /// <param name="variables">The names and values of the variables, one after the other.</param>
    public static SWFAction Set(SWFAction action, string[] variables)
    {
        for (int i = 0; i < variables.Length; i += 2)
        {
            if (!string.IsNullOrEmpty(variables[i + 1]))
            {
                action.SetVariable(variables[i], variables[i + 1]);
            }
        }
        return (action);
    }
}
