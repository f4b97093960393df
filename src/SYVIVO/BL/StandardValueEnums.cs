namespace SYVIVO.BL
{
    public class StandardValueEnums
    {
    }
}
