namespace Alvimex.Devices
{
    /// <summary>
    /// Plate colour codes of HikPlateCamera's results, numbered in the order it lists them.
    /// </summary>
    public enum HKPlateColor : byte
    {
        Blue,
        Yellow,
        White,
        Black,
        Green,
        CIVILAVIATION_BLACK,
        Other
    }

    /// <summary>
    /// Vehicle colour codes of HikPlateCamera's results, numbered in the order it lists them.
    /// </summary>
    public enum VehicleColor : byte
    {
        Other,
        White,
        Silver,
        Gray,
        Black,
        Red,
        DarkBlue,
        Blue,
        Yellow,
        Green,
        Brown,
        Pink,
        Purple,
        DarkGray,
        Cyan,
        UnRecognition
    }

    /// <summary>
    /// Vehicle type codes of HikPlateCamera's results, numbered in the order it lists them.
    /// </summary>
    public enum VehicleType : byte
    {
        Other,
        Motor,
        bigCar,
        person,
        NonMotor,
        Tricycle,
        MotorVehicle
    }
}
