/*
 * Opens purchase dialogs in two steps. First the channel is asked for payment information for
 * provider "yahoo"; then a "buy" portal dialog is shown, built from that information. The dialog
 * result goes to the success callback unless it holds an "error" key, in which case it becomes a
 * GeneralError for the error callback. The public class adds overloads that have a null error
 * callback.
 */
using System.Collections.Generic;

namespace PlayerIOClient
{
    public abstract class YahooPayments
    {
        public void ShowBuyCoinsDialog(int coinamount, Dictionary<string, string> purchaseArguments, Callback<Dictionary<string, string>> successCallback)
        {
            ShowBuyCoinsDialog(coinamount, purchaseArguments, successCallback, null);
        }

        public abstract void ShowBuyCoinsDialog(int coinamount, Dictionary<string, string> purchaseArguments, Callback<Dictionary<string, string>> successCallback, Callback<PlayerIOError> errorCallback);

        public void ShowBuyItemsDialog(BuyItemInfo[] items, Dictionary<string, string> purchaseArguments, Callback<Dictionary<string, string>> successCallback)
        {
            ShowBuyItemsDialog(items, purchaseArguments, successCallback, null);
        }

        public abstract void ShowBuyItemsDialog(BuyItemInfo[] items, Dictionary<string, string> purchaseArguments, Callback<Dictionary<string, string>> successCallback, Callback<PlayerIOError> errorCallback);
    }
}

namespace PlayerIOClient.Internal
{
    internal class YahooPaymentsImpl : YahooPayments
    {
        internal PlayerIOChannel Channel;
        private YahooImpl yahoo;

        public YahooPaymentsImpl(PlayerIOChannel channel, YahooImpl yahoo)
        {
            this.Channel = channel;
            this.yahoo = yahoo;
        }

        public override void ShowBuyCoinsDialog(int coinamount, Dictionary<string, string> purchaseArguments, Callback<Dictionary<string, string>> successCallback, Callback<PlayerIOError> errorCallback)
        {
            // Null arguments become a new dictionary so the coin amount can be added. A caller's
            // dictionary is changed in place and keeps the coinamount entry afterwards. For
            // example, a coinamount of 500 adds the entry coinamount "500" beside the caller's
            // entries.
            if (purchaseArguments == null)
            {
                purchaseArguments = new Dictionary<string, string>();
            }
            purchaseArguments["coinamount"] = coinamount.ToString();
            // Coin purchases send no items. If the payment-info request fails, the error goes
            // straight to errorCallback and no dialog opens.
            Channel.PayVaultPaymentInfo("yahoo", purchaseArguments, null, delegate(Dictionary<string, string> info)
            {
                YahooImpl.ShowDialog("buy", info, Channel, delegate(Dictionary<string, string> result)
                {
                    // A result with an error never reaches the success callback; with no error
                    // callback it is dropped, as the channel drops other errors.
                    if (result.ContainsKey("error"))
                    {
                        if (errorCallback != null)
                            errorCallback(new PlayerIOError(ErrorCode.GeneralError, result["error"]));
                    }
                    else if (successCallback != null)
                    {
                        successCallback(result);
                    }
                });
            }, errorCallback);
        }

        public override void ShowBuyItemsDialog(BuyItemInfo[] items, Dictionary<string, string> purchaseArguments, Callback<Dictionary<string, string>> successCallback, Callback<PlayerIOError> errorCallback)
        {
            // Unlike coin purchases, purchaseArguments is passed on as given, possibly null,
            // together with the converted items.
            Channel.PayVaultPaymentInfo("yahoo", purchaseArguments, convert(items), delegate(Dictionary<string, string> info)
            {
                YahooImpl.ShowDialog("buy", info, Channel, delegate(Dictionary<string, string> result)
                {
                    // As with coins, an error result never reaches the success callback.
                    if (result.ContainsKey("error"))
                    {
                        if (errorCallback != null)
                            errorCallback(new PlayerIOError(ErrorCode.GeneralError, result["error"]));
                    }
                    else if (successCallback != null)
                    {
                        successCallback(result);
                    }
                });
            }, errorCallback);
        }

        private List<PlayerIOChannel.Item> convert(BuyItemInfo[] items)
        {
            // Each item becomes its key plus a payload that BigDBImpl.GetProperties builds from
            // the item itself.
            return Conversions.ConvertAll<BuyItemInfo, PlayerIOChannel.Item>(items, delegate(BuyItemInfo i) { return new PlayerIOChannel.Item { ItemKey = i.ItemKey, Payload = BigDBImpl.GetProperties(i) }; });
        }
    }
}
