/*
 * Shop entry: item info, whether payment is enabled, cost type, template id.
 */
using UnityEngine;

    public struct stShopItemInfo
    {
        public CliProto.SCommonItemInfo itemInfo;
        public bool bPayEnable;
        public HeaderProto.ECostType costType;
        public int templateID;
    }
