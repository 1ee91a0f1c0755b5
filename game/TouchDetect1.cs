/*
 * Does the same as TouchDetect, but adds 0.5 per first Player hit. It sets TouchDetect's static
 * ShowGameOver flag rather than its own, and clears that flag in both Awake and Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class TouchDetect1 : MonoBehaviour
{
    public Image Health;
    bool Once;
    public GameObject RccCanvas;
    void Awake()
    {
        TouchDetect.ShowGameOver = false;
    }
    // Start is called before the first frame update
    void Start()
    {
        Once = true;
        RccCanvas = GameObject.Find("rccpre");
        Health = GameObject.Find("HealthBar").GetComponent<Image>();
        TouchDetect.ShowGameOver = false;
    }

    void Update()
    {
        if (Health.fillAmount == 1)
        {
            TouchDetect.ShowGameOver = true;
            RccCanvas.SetActive(false);
        }
    }
    private void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "Player" && Once)
        {
            Handheld.Vibrate();
            // Two such hits, from separate instances, take an empty bar to exactly 1. That trips
            // the game-over check in Update.
            Health.fillAmount += 0.5f;
            Once = false;
        }
    }
}
