/*
 * Holds help text for the divine equipment windows as string arrays, one paragraph per entry, with
 * inline [RRGGBB] color tags marking highlighted terms.
 */
using UnityEngine;

class sdUIDivineEquipDescWnd : MonoBehaviour
{
	/// <summary>
	/// General page: the attribute kinds, the two materials, and where items and materials come
	/// from.
	/// </summary>
	string[] m_DivineEquipMainDescWnd ={
	"[FFE2B9]神器擁有基礎屬性，特性，與隨機屬性三種屬性，其中基礎屬性與神器的部位有關。當神器進階時，會按照百分比提升神器的基礎屬性；對神器洗煉時，將會隨機生成新的屬性；特性則在神器獲得時就已經確定。",
	"[2DFF12]源石[FFE2B9]和[2DFF12]星辰粉[FFE2B9]是提升神器的重要材料，其中[2DFF12]源石[FFE2B9]用於神器進階，[2DFF12]星辰粉[FFE2B9]用於神器洗煉。",
	"[FFE2B9]神器產出來源：[FF8C00]組隊副本，[FF8C00]神秘商店",
	"[2DFF12]源石[FFE2B9]產出來源：[FF8C00]組隊副本，神器材料箱，[FF8C00]公會世界BOSS[FFE2B9]，[FF8C00]神器分解",
	"[2DFF12]星辰粉[FFE2B9]產出來源：[FF8C00]組隊副本，[FF8C00]公會世界BOSS，[FF8C00]公會資源島，[FF8C00]神器分解",};

	/// <summary>
	/// Advancement rules: twelve steps in three stages, and what happens on failure.
	/// </summary>
	string[] m_DivineEquipAdvancedDescWnd ={
	"[FFE2B9]神器一共擁有12個進階段位，分為三個階段，[2DFF12]星辰[FFE2B9]，[2DFF12]皓月[FFE2B9]和[2DFF12]赤陽。",
	"[FFE2B9]進階成功，則會提升一個段位，進階失敗則會退後一個段位。",
	"[FFE2B9]如果勾選了進階保護，那麼在進階失敗後則不會造成段位退後。",
 "[2DFF12]星辰+1[FFE2B9]，[2DFF12]皓月+1[FFE2B9]，和[2DFF12]赤陽+1[FFE2B9]這三個段位即使失敗也不會退階。換言之，一旦從[2DFF12]星辰[FFE2B9]進階到[2DFF12]皓月[FFE2B9]，則永遠不會再退回[2DFF12]星辰[FFE2B9]階段，[2DFF12]赤陽[FFE2B9]階段也類似如此。" };

	/// <summary>
	/// Refining of random attributes, their Lv1 to Lv10 range, and the star dust cost.
	/// </summary>
	string[] m_DivineEquipConciseDescWnd ={
	"[FFE2B9]神器擁有不同的隨機屬性，洗煉則可以改變當前的隨機屬性。",
	"[FFE2B9]隨機屬性的等級分為[2DFF12]Lv1[FFE2B9]至[2DFF12]Lv10[FFE2B9]，[2DFF12]Lv10[FFE2B9]代表當前屬性所能獲得的最高值",
	"[FFE2B9]洗煉有可能會獲得同類更高或者更低的屬性值，也有可能獲得一條完全不同的屬性",
	"[FFE2B9]洗煉時可以鎖定某一條或者多條屬性，具體鎖定的條數與神器的品質有關",
	"[FFE2B9]洗煉需要消耗[2DFF12]星辰粉",};

	/// <summary>
	/// Single paragraph on what breakdown returns.
	/// </summary>
	string[] m_DivineEquipDcpDescWnd ={
"[FFE2B9]神器分解可以獲得[2DFF12]源石[FFE2B9]和[2DFF12]星辰粉[FFE2B9]的資源，高階神器在分解時，會額外返還更多的[2DFF12]源石[FFE2B9]。（[2DFF12]星辰粉[FFE2B9]不會額外返還）"};



}
