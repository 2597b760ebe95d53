/*
 * Counts fuel down each frame, showing it as text and as an image fill, and at zero pauses the
 * game and mutes audio. The first zero shows an interstitial through AdmobAds_Custom when an
 * instance exists, then reveals Continuee after 1.5 real seconds. Resettimer sets 120, unpauses
 * and requests a new ad.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class timerScript : MonoBehaviour
{
    
        public float timer;
        Text timerSecond;
       
        public GameObject Continuee;
        public Image fuelimage;

        public float maxfuel = 120f;

        private bool first_time_only = true;

    

        void Start()
        {
            
            timerSecond = GetComponent<Text>();
            
            Debug.Log("requesting for intestricial");
        if(AdmobAds_Custom.instance)
            {
            AdmobAds_Custom.instance.RequestInterstitial(false);
        }
        Debug.Log("requested for intestricial");
    }

      
       


        void Update()
        {
        UpdateUI();

            timer -= Time.deltaTime;
            timerSecond.text = timer.ToString("f0");
            if (timer <= 0f)
            {
            // Update keeps running at zero, so this flag limits the ad coroutine to one start
            // until Resettimer clears it.
            if (first_time_only)
                {
                    StartCoroutine(WaitAndLoadAd());
                    first_time_only = false;
                Debug.Log("first_time_only:"+first_time_only);

                
            }
           
                timer = 0;
            AudioListener.volume = 0;
            Time.timeScale = 0;
            }
       
        
    }
        IEnumerator WaitAndLoadAd()
        {
            
            Debug.Log("i am here will show add after this");
                if (AdmobAds_Custom.instance)
                {
                    AdmobAds_Custom.instance.ShowInterstitial();
                }
           Debug.Log("showing intestricail");
                // A realtime wait is needed because timeScale is zero here, and a scaled wait
                // would never end.
                yield return new WaitForSecondsRealtime(1.5f);
            
            Continuee.SetActive(true);

        }
    public void Resettimer()
    {
        timer = 120;
        Continuee.SetActive(false);
        first_time_only = true;
        Time.timeScale = 1;
        AudioListener.volume = 1;
        if (AdmobAds_Custom.instance)
        {
            AdmobAds_Custom.instance.RequestInterstitial(false);
        }
        Ads.Instance.ResetMainBanners();
        Debug.Log("requested for intestricial");

    }

    void UpdateUI()
    {
        // With maxfuel 120 and timer 30, the fill is 0.25.
        fuelimage.fillAmount = timer / maxfuel;
        timerSecond.text = "fuel"+timer.ToString();
    }
    }
