// The engine's part of starting the game's scripts on the stand-in engine: it puts them on objects,
// runs frames and gives them the clicks a player gives. The levels print as they load.
using UnityEngine;

new GameObject("Splash").AddComponent<Intro>();
while (Application.loadedLevelName != "MainMenu")
    Engine.Run(Engine.frameTime);
Engine.Run(Engine.frameTime);

new GameObject("Level select").AddComponent<LevelSelect>().gameObject.SendMessage("OnMouseDown");
new GameObject("Level 1").AddComponent<Level1Buttn>().gameObject.SendMessage("OnMouseUp");

new GameObject("Level 1 intro").AddComponent<Intro2>();
while (Application.loadedLevelName != "Level1")
    Engine.Run(Engine.frameTime);
