/*
 * A plain holder of one product's fields, all settable; with no change notification, a binding
 * won't see a property changed after it has read it.
 */
using System;

namespace 配音神器.Models
{
    /// <summary>
    /// 会员窗口的一个商品：普通会员、超级会员、升级或字符包
    /// </summary>
    public class VipInfoModel
    {
        /// <summary>
        /// Stores each argument as given, with no checks or conversion; VipViewModel passes strings
        /// taken straight from the service JSON and isSelected false.
        /// </summary>
        public VipInfoModel(int index, String title, String productId, String price, String promotionPrice, String quantity, String textsize, String productType, bool isSelected)
        {
            this.index = index;
            this.title = title;
            this.productId = productId;
            this.price = price;
            this.promotionPrice = promotionPrice;
            this.quantity = quantity;
            this.textsize = textsize;
            this.productType = productType;
            this.isSelected = isSelected;
        }

        /// <summary>
        /// 在列表中的序号：普通会员 0..2，超级会员从 3 起，字符包从 0 起
        /// </summary>
        public int index { get; set; }

        public String title { get; set; }

        public String productId { get; set; }

        /// <summary>
        /// 原价，写作 "原价" 加数字
        /// </summary>
        public String price { get; set; }

        /// <summary>
        /// 优惠价
        /// </summary>
        public String promotionPrice { get; set; }

        /// <summary>
        /// quantity and textsize stay text, so any arithmetic on them needs parsing first.
        /// </summary>
        public String quantity { get; set; }

        public String textsize { get; set; }

        /// <summary>
        /// "2" 普通会员，"3" 超级会员，"4" 升级超级会员，"5" 字符包
        /// </summary>
        public String productType { get; set; }

        public bool isSelected { get; set; }
    }
}
