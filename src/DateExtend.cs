using System;

 
using System.Data.SqlTypes;

/// <summary>
/// Keeps .NET DateTime values within the range SQL Server datetime can store.
/// </summary>
public static class DateExtend
{
    #region SafeSqlDate
    /// <summary>
    /// Receive a date and check if it is a valid sql-datetime for sql server. (Min date = 1753-01-01 00:00:00.000, Max = 9999-12-31 23:59:59.997)
    /// Otherwise change the date to the one closest min/max between the dates
    /// </summary>
    /// <param name="date"></param>
    /// <returns></returns>
    public static DateTime SafeSqlDate(this DateTime date)
    {

        if (date > SqlDateTime.MaxValue.Value)
        {
            return SqlDateTime.MaxValue.Value;
        }
        if (date < SqlDateTime.MinValue.Value)
        {
            return SqlDateTime.MinValue.Value;

        }

        return date;
    }
    #endregion
}
