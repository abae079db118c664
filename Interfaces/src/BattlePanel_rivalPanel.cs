/*
 * Shows the rival's coin state through two objects, a spinning coin driven by CoinRotation and a
 * separate unknown-coin marker, both set by BattlePanelMediator.
 */
using UnityEngine;

public class BattlePanel_rivalPanel : MonoBehaviour
{
    public CoinRotation RotationCoin;
    public GameObject UnKnowCoin;
    void Start()
    {
        
    }
    public void ShowOrHideRotationCoin(bool isShow, int rotationNum = 2)
    {
        Debug.Log(isShow);
        if (!isShow)
        {
            // Hiding always passes -1, whatever value the caller gave.
            rotationNum = -1;
        }
        RotationCoin.gameObject.SetActive(isShow);
        RotationCoin.SetRotationTime(rotationNum);
    }

    public void ShowOrHideUnKnowCoin(bool isShow)
    {
        UnKnowCoin.SetActive(isShow);
    }
}
