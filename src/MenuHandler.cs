/*
 * Runs the main menu, loading a scene for each piano mode and hiding the video prompt of modes
 * already unlocked in PlayerPrefs. Locked modes first play a video through the ad manager, whose
 * callback loads the scene and saves the unlock. The static isClassic flag keeps the chosen style
 * across scene loads.
 */
using UnityEngine;

public class MenuHandler : MonoBehaviour
{
    // 是否经典模式
    public static bool isClassic = true;
    public static bool isPlayMore = false;

    public GameObject menuPanel;
    public GameObject piaonModes;

    public GameObject video_1;
    public GameObject video_2;
    // Use this for initialization
    void Start()
    {
        if (IsUnlockMode("电子琴"))
        {
            video_1.SetActive(false);
        }
        if (IsUnlockMode("工作室"))
        {
            video_2.SetActive(false);
        }
        if(isPlayMore)
        {
            PlayPianoModes();
        }
    }

    void Awake() {
        
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// A missing key reads as an empty string, so a mode is unlocked only after its unlock marker
    /// has been stored.
    /// </summary>
    bool IsUnlockMode(string s)
    {
        if (PlayerPrefs.GetString(s) == "已解锁")
        {
            return true;
        }

        return false;
    }
    public void Play()
    {
        Application.LoadLevel(1);
        isClassic = true;
    }

    public void PlayPianoModes()
    {
        piaonModes.SetActive(true);
        menuPanel.SetActive(false);
    }


    public void ClassicPiano()
    {
        Application.LoadLevel(1);
        isClassic = true;
    }

    public void ModernPiano()
    {
        if(!IsUnlockMode("电子琴"))
        {
            // The unlock is written only inside the callback passed to showVideo, so the mode
            // stays locked unless that callback runs.
            ADManager._instance.showVideo(()=> {
                Application.LoadLevel(2);
                isClassic = true;
                PlayerPrefs.SetString("电子琴", "已解锁");
            },null);
        }
        else {
            Application.LoadLevel(2);
            isClassic = true;
        }
    }

    /// <summary>
    /// Studio mode loads scene 1, the same as classic, and differs only by setting isClassic to
    /// false.
    /// </summary>
    public void StudioPiano()
    {
        if (!IsUnlockMode("工作室"))
        {
            ADManager._instance.showVideo(() => {
                Application.LoadLevel(1);
                isClassic = false;
                PlayerPrefs.SetString("工作室", "已解锁");
            }, null);
        }
        else
        {
            Application.LoadLevel(1);
            isClassic = false;
        }
    }


    public void MoreApps()
    {
    }

}
