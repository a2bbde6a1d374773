/*
 * Refreshes both pet team displays together by forwarding UpdatePet to the two assigned
 * ChangePetTeam components.
 */
using UnityEngine;

public class DoUpdatePet : MonoBehaviour
{
    public ChangePetTeam petTeam1;
    public ChangePetTeam petTeam2;

    void Start()
    {
    }

    void Update()
    {
    }
    //修改宠物对话框里的显示
    public void UpdatePet()
    {
        petTeam1.UpdatePet();
        petTeam2.UpdatePet();
    }
}
