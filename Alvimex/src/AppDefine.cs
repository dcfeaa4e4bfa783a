/// <summary>
/// Fixed names shared with the cloud platform.
/// </summary>
public static class AppDefine
{
    /// <summary>
    /// First level of the MQTT topics the platform publishes to the stations.
    /// </summary>
    public const string DordadorMqttPublishTopic = "dordador";
}
