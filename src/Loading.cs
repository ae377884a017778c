/*
 * Drives the loading screen. It plays a short splash, then updates the hint text, the content
 * text, a progress slider and an update prompt in reply to events sent by the updater. The panel
 * survives scene loads and destroys its parent only once the splash has finished and the
 * GameIntoLogin event has arrived, in either order. The prompt's confirm button sets
 * AutoUpdate.SureUpdate so the updater can continue.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class Loading : Singleton<Loading>
{
    private RawImage Bg;
    private Slider Slider;
    private Text HintText;
    private Text ContentText;
    private Transform UpdateWinTran;//下载提示框

    private Sequence ShowSeq;
    private RawImage ShowBg;
    private GameObject ShowImg;
    private Text ShowText;
    private bool IsOK = false;
    private bool IsComplete = false;

    void Awake()
    {
        GameObject ldContent = transform.Find("Loading").gameObject;
        ldContent.SetActive(true);
        Bg = ldContent.GetComponent<RawImage>();
        Slider = transform.Find("Loading/Panel/Slider").GetComponent<Slider>();
        Slider.gameObject.SetActive(false);
        HintText = GameObjectUtil.FindName(transform, "loadingText").GetComponent<Text>();
        ContentText = GameObjectUtil.FindName(transform, "loadingContent").GetComponent<Text>();
        UpdateWinTran = transform.Find("Loading/SureUpdateWin");
        UpdateWinTran.gameObject.SetActive(false);

        ShowBg = transform.Find("Loading/ShowLogo").GetComponent<RawImage>();
        ShowImg = transform.Find("Loading/ShowLogo/companyImg").gameObject;
        ShowText = transform.Find("Loading/ShowLogo/hintText").GetComponent<Text>();
        ShowText.gameObject.SetActive(false);
        // The parent is kept through the GameScene load and is removed only through
        // CheckToDestroy.
        DontDestroyOnLoad(transform.parent.gameObject);
    }

    void Start()
    {
        print("--LoadingStart--");
        // Timeline: 0.5 s wait, swap to the splash texture and hide the logo image, 1 s wait, 1 s
        // fade to transparent, then CheckToDestroy.
        ShowSeq = DOTween.Sequence();
        ShowSeq.AppendInterval(0.5f);
        ShowSeq.AppendCallback(() =>
        {
            //更换loading图 
            ShowBg.texture = Resources.Load<Texture2D>(@"UI/quick_splash");
            ShowImg.SetActive(false);
        });
        ShowSeq.AppendInterval(1f);
        ShowSeq.Append(ShowBg.DOFade(0, 1f));
        ShowSeq.AppendCallback(CheckToDestroy);
        ShowSeq.Play();
        Bg.texture = Resources.Load("UI/bg_denglu", typeof(Texture)) as Texture;
        #region 判断提示文字 
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            transform.Find("Loading/Panel").gameObject.SetActive(false);
        }
        #endregion
    }

    public void SetSlider(object txt)
    {
        // The value arrives boxed from the dispatcher, so it is parsed from its string form.
        float percent = float.Parse(txt.ToString());
        if(!Slider.gameObject.activeSelf)
        {
            Slider.gameObject.SetActive(true);
        }
        // A value of zero snaps the bar back at once, so a new batch does not animate down from
        // the previous one.
        if(percent == 0)
        {
            Slider.value = percent;
        }
        // Lower percentages animate for longer: 0.25 gives 8 s and 1 gives 0.5 s.
        float time = (1 - percent) * 10 + 0.5f;
        // Stops the running tween without completing it, so the new tween starts from the current
        // value.
        Slider.DOKill(false);
        Slider.DOValue(percent, time, false).OnComplete(delegate()
        {
            // The bar hides only once it reaches full; the Slider check covers the object having
            // been destroyed meanwhile.
            if (percent > 0.999f && Slider)
            {
                Slider.gameObject.SetActive(false);
            }
        });
    }
    public void SetHint(object txt)
    {
        HintText.text = txt.ToString();
    }
    public void SetContent(object txt)
    {
        ContentText.text = txt.ToString();
    }
    public void ShowUpdateWin(object hint)
    {
        UpdateWinTran.gameObject.SetActive(true);
        UpdateWinTran.Find("bg/midText").GetComponent<Text>().text = hint.ToString();
        // Button1 releases the updater's wait in SelectToDownLoad; Button2 quits the app.
        UpdateWinTran.Find("bg/down/BtnPanel/Button1").GetComponent<Button>().onClick.AddListener(delegate ()
        {
            AutoUpdate.SureUpdate = true;
            UpdateWinTran.gameObject.SetActive(false);
        });
        UpdateWinTran.Find("bg/down/BtnPanel/Button2").GetComponent<Button>().onClick.AddListener(delegate ()
        {
            Application.Quit();
        });
    }

    private void CheckToDestroy()
    {
        // Runs when the splash ends. Together with IntoLogin it forms a two-flag handshake, so
        // destruction waits for whichever of the two comes last.
        IsComplete = true;
        if(IsOK)
        {
            Destroy(transform.parent.gameObject);
        }
    }

    public void IntoLogin(object info)
    {
        IsOK = true;
        if(IsComplete)
        {
            CheckToDestroy();
        }
    }

    void OnEnable()
    {
        if (!EventDispatcher.Instance) return;
        // These event names match the ones AutoUpdate dispatches; without a dispatcher the panel
        // receives no updates.
        EventDispatcher.Instance.AddListener("DownLoadSlider", SetSlider);
        EventDispatcher.Instance.AddListener("DownLoadText", SetHint);
        EventDispatcher.Instance.AddListener("DownLoadContent", SetContent);
        EventDispatcher.Instance.AddListener("ShowSureUpdateWin", ShowUpdateWin);
        EventDispatcher.Instance.AddListener("GameIntoLogin", IntoLogin);
    }

    void OnDisable()
    {
        if (ShowSeq != null)
        {
            ShowSeq.Kill(false);
        }
        if (!EventDispatcher.Instance) return;
        EventDispatcher.Instance.RemoveListener("DownLoadSlider", SetSlider);
        EventDispatcher.Instance.RemoveListener("DownLoadText", SetHint);
        EventDispatcher.Instance.RemoveListener("DownLoadContent", SetContent);
        EventDispatcher.Instance.RemoveListener("ShowSureUpdateWin", ShowUpdateWin);
        EventDispatcher.Instance.RemoveListener("GameIntoLogin", IntoLogin);
    }
}
