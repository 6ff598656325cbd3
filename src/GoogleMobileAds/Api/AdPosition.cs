/*
 * Lists seven screen anchors for placing an ad, numbered 0 through 6.
 */
namespace GoogleMobileAds.Api
{
    public enum AdPosition
    {
        Top = 0x0,
        Bottom = 0x1,
        TopLeft = 0x2,
        TopRight = 0x3,
        BottomLeft = 0x4,
        BottomRight = 0x5,
        Center = 0x6,
    }
}
