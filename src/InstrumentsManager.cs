/*
 * Shows a panel that asks the ad manager for an insert after one second and reveals its close and
 * OK buttons after two seconds, hiding them again on disable.
 */
using UnityEngine;
using UnityEngine.UI;

public class InstrumentsManager : MonoBehaviour
{
    private int clickCount;
    private Button closeBtn;
    private Button okBtn;

    private void OnEnable()
    {
        ADManager._instance.Invoke("showInsert", 1f);
        Invoke("DelayActivateBtn", 2f);
    }

    private void OnDisable()
    {
        CancelInvoke();
        closeBtn.gameObject.SetActive(false);
        okBtn.gameObject.SetActive(false);
    }
    private void DelayActivateBtn()
    {
        closeBtn.gameObject.SetActive(true);
        okBtn.gameObject.SetActive(true);
    }

    /// <summary>
    /// Buttons are found before activation, because activating runs OnEnable, whose delayed call
    /// uses them.
    /// </summary>
    public void WakeUp()
    {
        closeBtn = transform.GetChild(0).GetComponent<Button>();
        okBtn = transform.GetChild(2).GetComponent<Button>();
        gameObject.SetActive(true);
    }
}
