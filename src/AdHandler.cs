using UnityEngine;
using GoogleMobileAds.Api;

public class AdHandler : Singleton<AdHandler>
{
    
    public AdHandler(){ }
    public static AdHandler Instance { get; set; }
    public RewardBasedVideoAd rewardBasedVideo;
    public bool reward;
    public string rSource;
    float retryDelay;

    /// <summary>
    /// Awake sets Instance before any Start runs, so other scripts can reach this object.
    /// </summary>
    private void Awake()
    {
        Instance = this;     
    }

    void Start()
    {
        string App_ID = "YOUR_ADMOB_APP_ID";
        MobileAds.Initialize(App_ID);

        rewardBasedVideo = RewardBasedVideoAd.Instance;
        rewardBasedVideo.OnAdFailedToLoad += HandlerRewardFailed;
        rewardBasedVideo.OnAdRewarded += HandleRewardComplete;
        rewardBasedVideo.OnAdClosed += HandleAdClosed;
        RequestRewardBasedVideo();
    }

    // Update is called once per frame
    void Update()
    {
        // A failed load is retried here once its delay has run out.
        if (retryDelay > 0)
        {
            retryDelay -= Time.deltaTime;
            if (retryDelay <= 0)
            {
                RequestRewardBasedVideo();
            }
        }
    }

    private void RequestRewardBasedVideo()
    {
        string App_ID = "YOUR_REWARDED_AD_UNIT_ID";
        // The request registers the current device as a test device.
        AdRequest request = new AdRequest.Builder().AddTestDevice(SystemInfo.deviceUniqueIdentifier).Build();
        rewardBasedVideo.LoadAd(request, App_ID);
    }

    /// <summary>
    /// Other scripts check and clear the reward flag. The next video is requested at once, so an ad
    /// is ready for the next show.
    /// </summary>
    void HandleRewardComplete(object sender, Reward e){
        reward = true;
        Debug.Log("Sucesso");
        RequestRewardBasedVideo();
    }

    /// <summary>
    /// A video closed before its reward also requests the next one.
    /// </summary>
    void HandleAdClosed(object sender, System.EventArgs e){
        RequestRewardBasedVideo();
    }

    /// <summary>
    /// A failed load clears the flag and retries after 30 seconds, so an offline device does not
    /// ask again and again.
    /// </summary>
    void HandlerRewardFailed(object sender, AdFailedToLoadEventArgs e){
        reward = false;
        retryDelay = 30f;
    }
}
