/*
 * Shows Google Mobile Ads banner and interstitial ads from a component that is kept alive across
 * scene loads. Start requests a banner at the configured position and begins loading an
 * interstitial. showInterstitial displays the interstitial only once it has finished loading.
 * Closing an interstitial destroys it and starts loading the next one, so one is always being
 * prepared. Both requests use the Android unit IDs.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class AdMob : SingletonMonoBehaviour<AdMob> {
    /// <summary>
    /// This is static, so it counts Awake calls of every instance across scenes, including
    /// duplicates that then remove themselves.
    /// </summary>
    public static int playCount = 0;

    /// <summary>
    /// Position is cast to AdPosition by its integer value, so renumbering or reordering these
    /// members changes where the banner appears.
    /// </summary>
    public enum Position {
        TOP = 0,
        BOTTOM = 1,
        TOP_LEFT = 2,
        TOP_RIGHT = 3,
        BOTTOM_LEFT = 4,
        BOTTOM_RIGHT = 5
    }

    public BannerView bannerView;
    InterstitialAd interStitialView;

    [SerializeField]
    public string iPhoneAdmobID; //iPhone
    [SerializeField]
    public string iPhoneInterstitialAdmobID; //iPhone

    [SerializeField]
    public string iPadAdmobID  ; //iPad

    [SerializeField]
    public string androidAdmobID; //Android
    [SerializeField]
    public string androidInterstitialAdmobID; //Android

    [SerializeField]
    public Position position = Position.TOP;


    public void Awake() //初回だけ実行
    {
        playCount++;

        // A second copy that arrives with a reloaded scene removes this component and skips
        // DontDestroyOnLoad, leaving the existing instance to serve ads.
        if (this != SingletonMonoBehaviour<AdMob>.Instance) {
            Destroy (this);
            return;
        }

        DontDestroyOnLoad (this.gameObject);
    }


    // Use this for initialization
    void Start () {
        RequestBanner ();
        RequestInterStitial ();
    }


    private void RequestBanner() {
        string adUnitId = androidAdmobID;

        //バナーのサイズと位置を宣言
        bannerView = new BannerView(adUnitId, AdSize.Banner, (GoogleMobileAds.Api.AdPosition)position);
        AdRequest adRequest = (new AdRequest.Builder()).Build();

        bannerView.LoadAd (adRequest);
    }


    private void RequestInterStitial() {
        string adUnitId = androidInterstitialAdmobID;

        interStitialView = new InterstitialAd(adUnitId);
        // The handler calls RequestInterStitial again, which replaces interStitialView with a new
        // ad and subscribes again, so each close queues exactly one fresh load.
        interStitialView.OnAdClosed += (sender, args) => {
            if (interStitialView != null) {
                interStitialView.Destroy();
            }
            RequestInterStitial();
        };
        AdRequest adRequest = (new AdRequest.Builder()).Build();
        interStitialView.LoadAd(adRequest);
    }


    /// <summary>
    /// Admobにインタースティシャルを表示させます。
    /// </summary>
    public void showInterstitial() {
        // A call made before the load finishes, or before Start has run, does nothing and does not
        // wait.
        if (interStitialView != null && interStitialView.IsLoaded ()) {
            interStitialView.Show ();
        }
    }


}
