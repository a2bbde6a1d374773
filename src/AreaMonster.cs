/*
 * Groups sdGameMonster instances in one public list, created empty.
 */
using System.Collections.Generic;


public class AreaMonster
{
    public List<sdGameMonster> monsters = new List<sdGameMonster>();
}
