using Alvimex.Comm;
using Alvimex.Devices;

/// <summary>
/// Recognises the plate text a camera gives for a vehicle without a plate (无牌车).
/// </summary>
public static class KeywordChecker
{
    public static bool MatchesKnownValue(string plate)
    {
        return plate?.Contains(LangWords.UnknownVehicle.GetDescription()) == true;
    }
}
