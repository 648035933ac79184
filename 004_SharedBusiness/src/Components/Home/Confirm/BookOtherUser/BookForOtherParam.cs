using System;
using Shared.Business.Storage.Bo;

namespace Shared.Business.Components.Home.Confirm.BookOtherUser
{
    /// <summary>The person booked for (Model, may be null), whether it may be changed, and where the answer goes.</summary>
    public class BookForOtherParam
    {
        public User Model { get; set; }

        public bool IsEditable { get; set; } = true;

        public Action<User> AcceptAction { get; set; }

        public Action CancelAction { get; set; }
    }
}
