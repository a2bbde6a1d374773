/*
 * Orders sdGameItem objects for sorting. Compare ranks items ascending by iRealSpell, then
 * quility, equipPos, upLevel, iSpellGrow and finally score. It moves to the next key only on a tie
 * and returns 0 when all six keys match.
 */
using System.Collections;
public class saleSpellSort : IComparer
{
    public int Compare(object item1, object item2)
    {
        // Both arguments must be sdGameItem instances; any other object, or null, leaves sp1 or
        // sp2 null and the first field read throws.
        sdGameItem sp1 = item1 as sdGameItem;
        sdGameItem sp2 = item2 as sdGameItem;

        if (sp2.iRealSpell < sp1.iRealSpell)
        {
            return 1;
        }

        if (sp2.iRealSpell > sp1.iRealSpell)
        {
            return -1;
        }

        if (sp2.quility < sp1.quility)
        {
            return 1;
        }

        if (sp2.quility > sp1.quility)
        {
            return -1;
        }

        if (sp2.equipPos < sp1.equipPos)
        {
            return 1;
        }

        if (sp2.equipPos > sp1.equipPos)
        {
            return -1;
        }

        if (sp2.upLevel < sp1.upLevel)
        {
            return 1;
        }

        if (sp2.upLevel > sp1.upLevel)
        {
            return -1;
        }

        if (sp2.iSpellGrow < sp1.iSpellGrow)
        {
            return 1;
        }

        if (sp2.iSpellGrow > sp1.iSpellGrow)
        {
            return -1;
        }
        
        if (sp2.score < sp1.score)
        {
            return 1;
        }

        if (sp2.score > sp1.score)
        {
            return -1;
        }

        return 0;
    }
}
