/*
 * Orders spell items for an IComparer-based sort. Higher quility comes first, then lower equipPos,
 * then higher upLevel, higher iSpellGrow and higher score. It returns 0 only when all five keys
 * tie.
 */
using System.Collections;

//法术排序器
public class bagSpellSort : IComparer {
    #region IComparer 成员

    public int Compare(object item1, object item2) {
        sdGameItem x = item1 as sdGameItem;
        sdGameItem y = item2 as sdGameItem;
        if (y.quility > x.quility)	//前面的颜色比后面的好	1
        {
            return 1;
        }
        else if (y.quility < x.quility) {
            return -1;
        }
        // equipPos is the only key sorted ascending. When y's equipPos is smaller, 1 puts x after
        // y.
        if (y.equipPos < x.equipPos) {
            return 1;
        }
        else if (y.equipPos > x.equipPos) {
            return -1;
        }
        if (y.upLevel > x.upLevel) {
            return 1;
        }
        else if (y.upLevel < x.upLevel) {
            return -1;
        }
        if (y.iSpellGrow > x.iSpellGrow) {
            return 1;
        }
        else if (y.iSpellGrow < x.iSpellGrow) {
            return -1;
        }
        if (y.score > x.score) {
            return 1;
        }
        else if (y.score < x.score) {
            return -1;
        }
        return 0;

    }

    #endregion



}
