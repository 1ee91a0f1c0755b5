/*
 * On its first collision with a Player-tagged object, vibrates the device and adds 0.2 to the
 * HealthBar image's fill. Once the fill equals 1, each frame sets the static ShowGameOver flag and
 * hides the rccpre object. Awake clears the flag, since a static value outlives scene reloads.
 */
using UnityEngine;
using UnityEngine.UI;
public class TouchDetect : MonoBehaviour
{
    public Image Health;
    public static bool ShowGameOver;
    /// <summary>
    /// Set in Start and cleared after the first Player hit, so each instance damages health only
    /// once.
    /// </summary>
    bool Once;
    public GameObject RccCanvas;

    private void Awake()
    {
        ShowGameOver = false;
    }
    // Start is called before the first frame update
    void Start()
    {
        Once = true;
        RccCanvas = GameObject.Find("rccpre");
       Health = GameObject.Find("HealthBar").GetComponent<Image>();
    }

  
    void Update()
    {
        if(Health.fillAmount == 1)
        {
            ShowGameOver = true;
            RccCanvas.SetActive(false);
        }
    }
    private void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "Player" && Once)
        {
            Handheld.Vibrate();
            Health.fillAmount += 0.2f;
            Once = false;
        }
    }

}
