/// <summary>
/// Lists five banner size choices, from a plain banner to a smart banner.
/// </summary>
public enum BannerType
{
    BANNER,
    MEDIUM_RECTANGLE,
    IAB_BANNER,
    LEADERBOARD,
    SMART_BANNER

}
