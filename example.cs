#:project src/UltrawideUiMod
#:property PublishAot=false
// Plays Valheim's part: loads the plugin, runs a HUD element's frame, unloads the plugin.
using UnityEngine;

var plugin = new UltrawideUiMod.UltrawideUiMod();
plugin.SendMessage("Awake");
var hud = new GuiPixelFix();
var rect = hud.GetComponent<RectTransform>();
hud.SendMessage("LateUpdate");
System.Console.WriteLine($"HUD offsetMin {rect.offsetMin}, offsetMax {rect.offsetMax}");
plugin.SendMessage("OnDestroy");
// Offsets are zeroed before the second frame, so any nonzero value printed after it shows an
// adjustment that outlived unloading.
rect.offsetMin = rect.offsetMax = new Vector2(0, 0);
hud.SendMessage("LateUpdate");
System.Console.WriteLine($"Unloaded: HUD offsetMin {rect.offsetMin}, offsetMax {rect.offsetMax}");
