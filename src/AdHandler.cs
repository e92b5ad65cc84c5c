using UnityEngine;
using GoogleMobileAds.Api;

public class AdHandler : Singleton<AdHandler>
{
    
    public AdHandler(){ }
    public static AdHandler Instance { get; set; }
    public RewardBasedVideoAd rewardBasedVideo;
    public bool reward;
    public string rSource;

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
        RequestRewardBasedVideo();
    }

    // Update is called once per frame
    void Update()
    {
        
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
    /// A failed load clears the flag and retries straight away, with no delay or limit on attempts.
    /// </summary>
    void HandlerRewardFailed(object sender, AdFailedToLoadEventArgs e){
        reward = false;
        RequestRewardBasedVideo();
    }
}
