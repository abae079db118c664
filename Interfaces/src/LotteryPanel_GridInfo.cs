using GameProtocol.dto;
using UnityEngine;

/// <summary>
/// The lobby grid: one Toggle_Item row per player, named after the player.
/// </summary>
public class LotteryPanel_GridInfo : MonoBehaviour
{
    public void SetItem(GameObject row, UserDTO user)
    {
        row.transform.SetParent(transform);
        row.name = user.name;
        row.GetComponent<Toggle_Item>().SetTexName(user.name, user.winCount.ToString());
    }

    public void ClearOutUser(UserDTO user)
    {
        Transform row = transform.Find(user.name);
        if (row != null)
        {
            Destroy(row.gameObject);
        }
    }
}
