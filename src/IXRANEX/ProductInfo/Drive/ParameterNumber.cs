namespace IXRANEX.ProductInfo.Drive
{
    /// <summary>
    /// Parameter numbers of a drive. Only named by the alias "pn" in ServoLib's ParametersForm,
    /// where a local variable hides it; no member is used.
    /// </summary>
    public static class ParameterNumber
    {
    }
}
