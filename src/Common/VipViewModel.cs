/*
 * Fills three bindable product lists from two service calls started by the constructor; each JSON
 * item becomes an unselected VipInfoModel through ToModel.
 */
using Newtonsoft.Json.Linq;
using System.Collections.ObjectModel;
using 配音神器.Api;
using 配音神器.Models;

namespace 配音神器.Common
{
    /// <summary>
    /// 会员窗口（VipView）的商品：普通会员、超级会员（升级项在最后）和字符包
    /// </summary>
    public class VipViewModel
    {
        public ObservableCollection<VipInfoModel> VipInfoModels { get; } = new ObservableCollection<VipInfoModel>();
        public ObservableCollection<VipInfoModel> SVipInfoModels { get; } = new ObservableCollection<VipInfoModel>();
        public ObservableCollection<VipInfoModel> CharacterPackInfoModels { get; } = new ObservableCollection<VipInfoModel>();

        public VipViewModel()
        {
            LoadProducts();
        }

        /// <summary>
        /// Because this is async void, the constructor returns before any item arrives, and a
        /// failed request or a missing data key throws on the captured context instead of to the
        /// caller.
        /// </summary>
        private async void LoadProducts()
        {
            // The product list holds the vip items (type "2") first, then the svip ones with the
            // upgrade entry last, so the running index gives vip 0..2 and svip 3..6.
            JObject products = await RequestApi.queryProductInfo(null);
            int index = 0;
            foreach (JToken product in products["data"])
            {
                (product["productType"].ToString() == "2" ? VipInfoModels : SVipInfoModels).Add(ToModel(index++, product));
            }
            JObject packages = await RequestApi.queryTextPackage(null);
            index = 0;
            foreach (JToken package in packages["data"])
            {
                CharacterPackInfoModels.Add(ToModel(index++, package));
            }
        }

        private static VipInfoModel ToModel(int index, JToken product)
        {
            // A missing title, productId, promotionPrice, quantity, textsize or productType throws
            // on ToString, while a missing price only leaves "原价".
            return new VipInfoModel(index, product["title"].ToString(), product["productId"].ToString(), "原价" + product["price"], product["promotionPrice"].ToString(), product["quantity"].ToString(), product["textsize"].ToString(), product["productType"].ToString(), false);
        }
    }
}
