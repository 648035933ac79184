/*
 * Input for the book-for-other page: the user to prefill, accept and cancel callbacks, and flags
 * that default to true.
 */
using System;
using Shared.Business.Storage.Bo;

namespace Shared.Business.PartnerComponents.RalreRio.Confirm.BookForOther
{
    public class BookForOtherParamG7
    {
        public User Model { get; set; }

        public Action<User> AcceptAction { get; set; }

        public Action CancelAction { get; set; }

        public bool IsEditable { get; set; } = true;

        public bool IsChecked { get; set; } = true;
    }
}
