// The start: does Unity's part for the menu scene; each argument is a button press.
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static MenuHandler menu;
    public static InstrumentsManager instruments;

    public static void StartMenuScene()
    {
        menu = new GameObject("Menu").AddComponent<MenuHandler>();
        menu.menuPanel = new GameObject("menuPanel");
        menu.piaonModes = new GameObject("piaonModes");
        menu.piaonModes.SetActive(false);
        menu.video_1 = new GameObject("video_1");
        menu.video_2 = new GameObject("video_2");
        var panel = new GameObject("instrumentsPanel");
        panel.SetActive(false);
        instruments = panel.AddComponent<InstrumentsManager>();
        // Parenting follows this order, so GetChild(0) is closeBtn and GetChild(2) is okBtn. Only
        // those two get a Button and start hidden.
        foreach (var name in new[] { "closeBtn", "instruments", "okBtn" })
        {
            var child = new GameObject(name);
            child.transform.SetParent(panel.transform);
            if (name == "instruments") continue;
            child.AddComponent<Button>();
            child.SetActive(false);
        }
        // Start is sent only after every field and the panel are in place, so the menu's
        // components find them set.
        menu.gameObject.SendMessage("Start");
    }

    public static void Main(string[] args)
    {
        StartMenuScene();
        foreach (var press in args)
        {
            // WakeUp and Close act on the panel. Any other press is sent by name to every menu
            // component, and the stub ignores a name that no component defines.
            if (press == "WakeUp") instruments.WakeUp();
            else if (press == "Close") instruments.gameObject.SetActive(false);
            else menu.gameObject.SendMessage(press);
            // The pause lets calls scheduled by Invoke with a shorter delay run before the next
            // press.
            Thread.Sleep(2500);
        }
        Console.WriteLine($"isClassic: {MenuHandler.isClassic}");
    }
}
