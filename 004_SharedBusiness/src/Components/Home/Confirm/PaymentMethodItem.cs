namespace Shared.Business.Components.Home.Confirm
{
    /// <summary>A payment method offered: its name and icon, the method (Model), and whether it is the one chosen.</summary>
    public class PaymentMethodItem<T>
    {
        public T Model { get; set; }

        public int Key { get; set; }

        public string Name { get; set; }

        public string Icon { get; set; }

        public bool Checked { get; set; }
    }
}
