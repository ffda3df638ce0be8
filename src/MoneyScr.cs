using UnityEngine;
using UnityEngine.UI;

public class MoneyScr : MonoBehaviour
{
    public Text txt;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Rewritten every frame, so score changes appear without any event.
        txt.text = GameManager.Inst.PlayerScores.ToString();
    }
}
