/// <summary>
/// Holds fixed settings: a registry path, two version strings and two static flags selecting the
/// product variant.
/// </summary>
internal class ProductAttributes
{
    public const string sRegistrySettingLocation = "Software\\Belnelia\\Aspen Utilities\\";

    public static bool bProductIsECM = false;

    public static bool bProductIsAUP = true;

    public const string sProductVersion = "38.0";

    public const string ExternalVersion = "V12";
}
