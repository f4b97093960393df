namespace BL.BetterControls
{
    public enum _ZurbGridType { Row, Col1, Col2, Col3, Col4, Col5, Col6, Col7, Col8, Col9, Col10, Col11, Col12 }

    public enum NavMenuType { TopBar }

    /// <summary>
    /// The value types of the controls' _Type: System.Web's ValidationDataType with DateTime added.
    /// </summary>
    public enum ValidationDataType { String, Integer, Double, Date, Currency, DateTime }
}
