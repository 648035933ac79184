namespace Shared.Connect.Model
{
    /// <summary>A fare of a vehicle type: Price alone, or the range Price to MaxPrice.</summary>
    public class PriceCarTypeItem
    {
        public int Price { get; set; }

        public int MaxPrice { get; set; }
    }
}
