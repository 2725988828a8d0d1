namespace Garvevio.Common
{
    public enum PriceTickDirection
    {
        /// <summary>
        /// Listed first, so UP is the value of a default-initialized PriceTickDirection.
        /// </summary>
        UP,
        DOWN,
        NONE,
        TICKUP,
        TICKDOWN
    }

    public enum enumPriceColorStyle
    {
        TwoColors,
        ThreeColors
    }

}
