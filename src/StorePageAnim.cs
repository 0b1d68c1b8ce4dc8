/*
 * Sets each price label from a PlayerPrefs string keyed by the matching entry of
 * InAppPurchaseManager.allSkus, falling back to "0.00", then starts a looping elastic punch
 * rotation on the matching buy button. BuyPrices, BuyBtns and allSkus share one index, so the
 * other two arrays must be at least as long as BuyPrices.
 */
using UnityEngine;

public class StorePageAnim : MonoBehaviour {

	public GameObject[] BuyBtns = new GameObject[6];
	public GameObject CloseBt;
    string[] pricesToShow;
    public Vector3[] Buyposi = new Vector3[6];

    public TextMesh[] BuyPrices;

    /// <summary>
    /// Set in Awake, so it points to the last instance to wake.
    /// </summary>
    public static StorePageAnim obj;

	void Awake()
	{
		obj = this;
	}
	void Start () 
	{
        if (Application.loadedLevelName == "LevelSelection")
        {
            for (int i = 0; i < BuyPrices.Length; i++)
            {
                BuyPrices[i].text = PlayerPrefs.GetString(InAppPurchaseManager.allSkus[i], "0.00");

                // Offsets scale with the frame time at Start. With deltaTime 0.02 and i = 2, z is
                // -4.8 and delay is 0.74 seconds, so the buttons start one after another.
                iTween.PunchRotation(BuyBtns[i], iTween.Hash(
                             "z", -5 + i * Time.deltaTime * 5,
                             "time", 1f,
                             "delay", 0.5 + (6 * i) * Time.deltaTime,
                        "easetype", iTween.EaseType.easeInElastic,
                        "looptype", iTween.LoopType.loop, "islocal", true));
            }
        }
        else {
            for (int i = 0; i < BuyPrices.Length; i++)
            {
                BuyPrices[i].text = PlayerPrefs.GetString(InAppPurchaseManager.allSkus[i], "0.00");

                iTween.PunchRotation(BuyBtns[i], iTween.Hash(
                             "z", -5 + i * Time.deltaTime * 5,
                             "time", 1f,
                             "delay", 0.5 + (6 * i) * Time.deltaTime,
                        "easetype", iTween.EaseType.easeInElastic,
                        "looptype", iTween.LoopType.loop, "islocal", true));
            }
        }
	}



	public void ShowButtonAnim()
	{
	}
	public void HideButtonAnim()
	{
	}
}
