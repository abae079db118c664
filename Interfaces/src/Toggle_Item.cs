/*
 * One player entry in the hall list. It shows a name and a coin text, and its battle button sends
 * a battle request naming that player and plays a sound.
 */
using GameProtocol;
using GameProtocol.dto;
using UnityEngine;
using UnityEngine.UI;

public class Toggle_Item : MonoBehaviour
{
    public string ItemName;
    public string ItemCoin;

    public Button BtnBattle;

    public Text TexName;
    public Text TexCoin;

    private void OnEnable()
    {
        BtnBattle.onClick.AddListener(OnBtnBattleClick);
    }
    private void OnDisable()
    {
        BtnBattle.onClick.RemoveListener(OnBtnBattleClick);
    }

    public void SetTexName(string itemName,string itemCoin)
    {
        ItemName = itemName; ItemCoin = itemCoin;
        TexName.text = ItemName;
        TexCoin.text = itemCoin;
    }
    private void OnBtnBattleClick()
    {
        // ItemName holds the value from the last SetTexName call; before that call it holds
        // whatever the inspector set.
        NetIO.Instance.write(Protocol.TYPE_HALL, 0, HallProtocol.BATTLE_CREQ, ItemName);
        SoundManager.Instance.PlaySound("Ding");
    }

}
