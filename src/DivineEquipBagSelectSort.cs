/*
 * Orders divine equipment items for a selection list by four keys in turn: quality descending,
 * equip position ascending, upgrade level descending, then score descending. Items equal on all
 * four keys compare as 0. Both arguments are expected to be sdGameItem.
 */
using System.Collections;

public class DivineEquipBagSelectSort : IComparer
{
    public int Compare(object item1, object item2)
    {
        sdGameItem equip1 = item1 as sdGameItem;
        sdGameItem equip2 = item2 as sdGameItem;

        int quity1 = equip1.quility;
        int quity2 = equip2.quility;
        // Returning 1 when the second item's value is larger puts larger values first.
        if (quity2 > quity1)
        {
            return 1;
        }
        else if (quity2 < quity1)
        {
            return -1;
        }
        else
        {
            int pos1 = equip1.equipPos;
            int pos2 = equip2.equipPos;

            // This key is reversed: the smaller equipPos comes first, e.g. slot 71 sorts before
            // 74.
            if (pos2 < pos1)
            {
                return 1;
            }
            else if (pos2 > pos1)
            {
                return -1;
            }
            else
            {
                int level1 = equip1.upLevel;
                int level2 = equip2.upLevel;

                if (level2 > level1)
                {
                    return 1;
                }
                else if (level2 < level1)
                {
                    return -1;
                }
                else
                {
                    int score1 = equip1.score;
                    int score2 = equip2.score;

                    if (score2 > score1)
                    {
                        return 1;
                    }
                    else if (score2 < score1)
                    {
                        return -1;
                    }

                    return 0;


                }

            }
        }
    }
}
