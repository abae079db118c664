using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The coin. SetRotationTime(n) turns it from heads n half-turns at a steady pace, so it rests on
/// heads for an even n (2) and on tails for an odd n (1); a large n spins on while waiting and -1
/// stops it. It stays hidden until it is shown.
/// </summary>
public class CoinRotation : MonoBehaviour
{
    public Image ImgCoin;
    public Sprite SpriteUp;
    public Sprite SpriteDown;
    public float HalfTurnTime = 0.1f;

    private int rotationTime = 0;
    private bool isUp = true;
    private float timer = 0;

    void Awake()
    {
        HideGameObject();
    }

    public void SetRotationTime(int num)
    {
        rotationTime = num;
        isUp = true;
        timer = 0;
        ImgCoin.sprite = SpriteUp;
    }

    void Update()
    {
        timer += Time.deltaTime;
        while (rotationTime > 0 && timer >= HalfTurnTime)
        {
            timer -= HalfTurnTime;
            rotationTime--;
            isUp = !isUp;
        }
        ImgCoin.sprite = isUp ? SpriteUp : SpriteDown;
    }

    public void HideGameObject()
    {
        gameObject.SetActive(false);
    }
}
