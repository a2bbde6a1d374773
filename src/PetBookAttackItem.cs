/// <summary>
/// Links a pet book id to an attack value and its item cost.
/// </summary>
public class PetBookAttackItem
{
	public int	iBookID;
	public int	iAttack;
	public int	iCostItemID;
	public int	iCostItemCount;
};
