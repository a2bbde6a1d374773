/*
 * Orders sdGameItem objects by ascending templateID for IComparer sorts such as ArrayList.Sort;
 * equal templates compare as 0.
 */
using System.Collections;

public class MergerSort : IComparer {
    public int Compare(object item1, object item2)
    {
        sdGameItem goodsItem1 = item1 as sdGameItem;
        sdGameItem goodsItem2 = item2 as sdGameItem;
        if (goodsItem1.templateID > goodsItem2.templateID)
        {
            return 1;
        }
        else if (goodsItem1.templateID < goodsItem2.templateID)
        {
            return -1;
        }
        else
        {
            return 0;
        }
    }
}
