using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MainFrame : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    private void OnEnable()
    {
        // The banner stays hidden while this frame is active and is shown again when it is
        // disabled.
        AdMobShowed.HideAdsStatic(Ads.AdsType.Banner);
    }

    private void OnDisable()
    {
        AdMobShowed.ShowAds(Ads.AdsType.Banner, null);
    }
}
