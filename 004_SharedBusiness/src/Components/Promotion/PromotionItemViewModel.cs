/*
 * Builds the display state for one promotion list item from either a V4 or a V5 promotion record.
 * Each constructor copies the raw fields and then derives the strings the item shows: the
 * formatted amount, the maximum-discount text, the remaining-use count and the expiry date. It
 * compares the item's code with the promotion stored on the session's active booking to pick the
 * button label and text colour. The tap command then either cancels that stored promotion or
 * leaves it, and always passes the item to the caller's callback.
 */
using System;
using System.Collections.Generic;
using Shared.Connect.Constant;
using Shared.Connect.Controller;
using Shared.Connect.Http;
using Shared.Connect.Model;
using Shared.Core.MVVM;
using Shared.Core.Resources;
using Shared.Core.Utilities;
using Shared.Business.Resources;
using Shared.Business.Storage;
using Shared.Business.Utilities;
using Xamarin.Forms;
using Strings = Shared.Business.Resources.Strings;
using Colors = Shared.Business.Resources.Colors;

namespace Shared.Business.Components.Promotion
{
	public partial class PromotionItemViewModel
	{
		/// <summary>
		/// Leaves every property at its default, including a null TapPromotionCommand.
		/// </summary>
		public PromotionItemViewModel() { }

		public PromotionItemViewModel(PromotionCodeV4 promotion, Action<PromotionItemViewModel> selectPromotion = null)
		{
			Name = promotion.Name;
			// The V4 record carries its code, type and banner in an encoded payload that must be
			// converted first.
			var promotionModel = promotion.ConvertJsonCode();
			Code = promotionModel.Code;
			PromoteType = promotionModel.PromoteType;
			Banner = promotionModel.Banner;
			Money = promotion.Money;
			TimeEnd = promotion.TimeEnd;
			IsUsed = promotion.IsUsed;
			TimeLimited = promotion.TimeLimited;
			PromoteForCompanyIds = promotion.PromoteForCompanyIds;
			TimeUsed = promotion.TimeUsed;
			Image = promotion.Image.GetImageValid("");
			Highlight = promotion.Highlight;
			LinkWebView = promotion.LinkWebView;
			IsDisplay = promotion.IsDisplay;
			MaxMoney = promotion.MaxMoney;
			// Only the V4 path computes applicability from the record's state; the V5 constructor
			// always sets it true.
			IsApplicable = promotion.GetStateItem() == StateDiscount.Applicable;
			MoneyStr = UiUtils.FormatMoneyByType(Money, PromoteType);
			MaxMoneyStr = string.Format(Strings.MaxMoneyStr, Utils.FormatVndMoney(MaxMoney));
			HasMaxMoney = MaxMoney > 0;
			// Not clamped: a limit of 5 with 2 uses gives "x3", and 7 uses would give "x-2".
			RemainUser =
				"x" + (TimeLimited - TimeUsed);
			ExpDate = Strings.ExpiredDate +
					  Utils.ConvertLongToDay(TimeEnd, "dd/MM/yyyy");
			// ExpDate is built even when TimeEnd is zero; this flag is what tells the view whether
			// to show it.
			HaveExpireDate = TimeEnd > 0;

			// With no stored promotion the left side is null, so the item counts as selected only
			// when its own code is also null.
			StrPromotion = SessionStore.ActiveBooked.PromotionStore?.Code == promotionModel.Code
				? Strings.SUsePromotionAfter
				: Strings.SUsePromotion;

			TextColorPromotion = SessionStore.ActiveBooked.PromotionStore?.Code == promotionModel.Code
				? Colors.Primary
				: Color.Red;

			// The callback passed to the constructor is captured here; 500 goes to DelegateCommand
			// as its second argument.
			TapPromotionCommand = new DelegateCommand(() => { SelectPromotion(selectPromotion); }, 500);
		}

		public PromotionItemViewModel(PromotionCodeV5 promotion, Action<PromotionItemViewModel> selectPromotion = null)
		{
			Name = promotion.Name;
			// A missing model falls back to a new empty one, so Code, PromoteType and Banner take
			// that model's values instead of throwing.
			var promotionModel = promotion.PromotionModel ?? new PromotionCodeModel();
			Code = promotionModel.Code;
			PromoteType = promotionModel.PromoteType;
			Banner = promotionModel.Banner;
			Money = promotion.Money;
			TimeEnd = promotion.TimeEnd;
			IsUsed = promotion.IsUsed;
			// V5 supplies the usage limit through LinmitTimeUse rather than TimeLimited.
			TimeLimited = promotion.LinmitTimeUse;
			IsApplicable = true;
			PromoteForCompanyIds = promotion.PromoteForCompanyIds;
			TimeUsed = promotion.TimeUsed;
			Image = promotion.Image;
			Highlight = promotion.Highlight;
			LinkWebView = promotion.LinkWebView;
			IsDisplay = promotion.IsDisplay;
			MaxMoney = promotion.MaxMoney;
			MoneyStr = UiUtils.FormatMoneyByType(Money, PromoteType);
			MaxMoneyStr = string.Format(Strings.MaxMoneyStr, Utils.FormatVndMoney(MaxMoney));
			HasMaxMoney = MaxMoney > 0;
			RemainUser =
				"x" + (TimeLimited - TimeUsed);
			ExpDate = Strings.ExpiredDate +
			          Utils.ConvertLongToDay(TimeEnd, "dd/MM/yyyy");
			HaveExpireDate = TimeEnd > 0;

			StrPromotion = SessionStore.ActiveBooked.PromotionStore?.Code == promotionModel.Code
				? Strings.SUsePromotionAfter
				: Strings.SUsePromotion;

			TextColorPromotion = SessionStore.ActiveBooked.PromotionStore?.Code == promotionModel.Code
				? Colors.Primary
				: Color.Red;

			TapPromotionCommand = new DelegateCommand(() => { SelectPromotion(selectPromotion); }, 500);

			// Only V5 records fill BrandList and IsGratitudePromotion; V4 items keep null and
			// false.
			BrandList = promotion.BrandList;

			IsGratitudePromotion = promotion.IsGratitudePromotion;
		}

		/// <summary>
		/// Tapping the item whose code matches the booking's promotion cancels it and blanks Code,
		/// so a second tap won't cancel again. The callback runs in both cases and receives the
		/// blanked code after a cancel.
		/// </summary>
		private void SelectPromotion(Action<PromotionItemViewModel> selectPromotion)
		{
			if (SessionStore.ActiveBooked.PromotionStore?.Code == Code)
			{
				SessionStore.ActiveBooked.CancelPromotion();

				Code = string.Empty;
			}

			selectPromotion?.Invoke(this);
		}

		public DelegateCommand TapPromotionCommand { get; set; }

		public string Name { get; set; }
		public string Code { get; set; }
		public string Banner { get; set; }
		public string MoneyStr { get; set; }
		public string RemainUser { get; set; }
		public string MaxMoneyStr { get; set; }
		public bool HasMaxMoney { get; set; }
		public string ExpDate { get; set; }
		public bool HaveExpireDate { get; set; }
		public string StrPromotion { get; set; }
		public PromoteType PromoteType { get; set; }
		public int Money { get; set; }
		public long TimeEnd { get; set; }
		public bool IsUsed { get; set; }
		public int TimeLimited { get; set; }
		public string PromoteForCompanyIds { get; set; }
		public int TimeUsed { get; set; }
		public string Image { get; set; }
		public bool Highlight { get; set; }
		public string LinkWebView { get; set; }
		public bool IsDisplay { get; set; }
		public int MaxMoney { get; set; }
		/// <summary>
		/// Neither constructor assigns BrandName or BrandId.
		/// </summary>
		public string BrandName { get; set; }
		public int BrandId { get; set; }
		public bool IsApplicable { get; set; }
		public List<string> BrandList { get; set; }
		public bool IsGratitudePromotion { get; set; }
	}
}
