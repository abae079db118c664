using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A message feed: each message is one more line of the text.
/// </summary>
public class TexContent : MonoBehaviour
{
    public Text TexMsg;

    public void AddMsg(string msg)
    {
        TexMsg.text += msg + "\n";
    }

    public void ClearMsg()
    {
        TexMsg.text = string.Empty;
    }
}
