using System.Collections.Generic;
using Shared.Connect.ApiCore;
using Shared.Connect.Constant;
using Shared.Connect.Controller.BaseRequest;

namespace Shared.Connect.Controller.Card
{
    /// <summary>One page of a card's transactions, newest first.</summary>
    public class GetCardHistoryController : BaseController<GetCardHistoryRequest, GetCardHistoryResponse>
    {
    }

    public class GetCardHistoryRequest : BaseCardRequest
    {
        public int CompanyId { get; set; }
        public string Serial { get; set; }

        /// <summary>From 1.</summary>
        public int PageNumber { get; set; }

        public int PageSize { get; set; }
    }

    public class GetCardHistoryResponse
    {
        public List<HistoryPaymentCardV4> Models { get; set; }
    }

    /// <summary>A card transaction. Money is in VND, CreatedDate in Unix seconds.</summary>
    public class HistoryPaymentCardV4
    {
        public TransactionTypeApp Status { get; set; }

        /// <summary>How the server wants the row shown; null leaves it to the app.</summary>
        public HistoryStatusDisplay StatusDisplay { get; set; }

        /// <summary>The amount of the transaction.</summary>
        public int Money { get; set; }

        /// <summary>The part of a payment taken from the promotion account.</summary>
        public int Discount { get; set; }

        /// <summary>The main account after the transaction.</summary>
        public int NewMoney { get; set; }

        /// <summary>The promotion account after the transaction.</summary>
        public int PromotionAccount { get; set; }

        public long CreatedDate { get; set; }
        public string Note { get; set; }
        public string DriverName { get; set; }
        public string VehiclePlate { get; set; }
        public string PrivateCode { get; set; }
    }

    public class HistoryStatusDisplay
    {
        public string Text { get; set; }

        /// <summary>A hex colour, e.g. "#1565C0".</summary>
        public string BackgroundColor { get; set; }

        /// <summary>A FontAwesome glyph.</summary>
        public string Icon { get; set; }
    }
}
