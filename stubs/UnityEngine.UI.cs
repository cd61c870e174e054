// Stand-in for Unity's UI module: a Button is a component, nothing more.
namespace UnityEngine.UI;

public class Button : Component { }
