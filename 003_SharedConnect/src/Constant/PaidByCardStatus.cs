namespace Shared.Connect.Constant
{
    /// <summary>The outcome of paying a trip with a card; a refusal comes back as an error.</summary>
    public enum PaidByCardStatus
    {
        Success = 1
    }
}
